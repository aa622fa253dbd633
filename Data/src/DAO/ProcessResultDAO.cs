using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 表名:ProcessResult
    /// 中文名: 细菌形态学报告结果记录
    /// <para>创建时间：2016-03-23 11:23:50</para>
    /// </summary>
    public class ProcessResultDAO : BaseIBatisDao
    {
        public ProcessResultDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键查询数据 ( ProcessResult )
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns> ProcessResult <see cref="Data.Model.ProcessResult"/></returns>
        public ProcessResult SearchSingleProcessResult(long Id)
        {
            Model.ProcessResult model =
                SqlMapper.QueryForObject<Model.ProcessResult>("ProcessResult.SearchSingleProcessResult", Id);
            return model;
        }

        /// <summary>
        /// 根据条件查询数据分页数据 ( ProcessResult )
        /// </summary>
        /// <param name="_ProcessResult"><see cref="Data.Model.ProcessResult"/></param>
        /// <returns> ProcessResult IList<PageKey></returns>
        public IList<PageKey> SearchProcessResultByWhere(Model.ProcessResult _ProcessResult)
        {
            IList<PageKey> iListResult =
                SqlMapper.QueryForList<PageKey>("ProcessResult.SearchProcessResultByWhere", _ProcessResult);
            return iListResult;
        }

        /// <summary>
        /// 根据父键查询子表数据 （ProcessResult）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessResult IList<ProcessResult></returns>
        public IList<ProcessResult> SearchProcessResultByContent(IList<long> Ids)
        {
            IList<Model.ProcessResult> listProcessResult =
                SqlMapper.QueryForList<Model.ProcessResult>("ProcessResult.SearchProcessResultByContent", Ids);
            return listProcessResult;
        }

        /// <summary>
        /// 根据条件修改数据 （ProcessResult）
        /// </summary>
        /// <param name="_ProcessResult"><see cref="Data.Model.ProcessResult"/></param>
        /// <returns>int</returns>
        public int UpdateProcessResult(Model.ProcessResult _ProcessResult)
        {
            int result = SqlMapper.Update("ProcessResult.UpdateProcessResult", _ProcessResult);
            return result;
        }

        /// <summary>
        /// 根据实体添加数据 （ ProcessResult）
        /// </summary>
        /// <param name="_ProcessResult"><see cref="Data.Model.ProcessResult"/></param>
        public void InsertProcessResult(Model.ProcessResult _ProcessResult)
        {
            SqlMapper.Insert("ProcessResult.InsertProcessResult", _ProcessResult);
        }

        /// <summary>
        /// 根据父键查询子表数据数量（ProcessResult）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> Int </returns>
        public int SearchProcessResultCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ProcessResult.SearchProcessResultCount", Ids);
        }

        /// <summary>
        /// 根据父键查询子表数据（ProcessResult）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessResult IList<ProcessResult></returns>
        public IList<ProcessResult> SearchProcessResultById(IList<long> Ids)
        {
            IList<Model.ProcessResult> listProcessResult =
                SqlMapper.QueryForList<Model.ProcessResult>("ProcessResult.SearchProcessResultById", Ids);
            return listProcessResult;
        }

        /// <summary>
        /// 检查数据是否存在（ProcessResult）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="ReportProcessId"> ReportProcessId <see cref="long"/></param>
        /// <param name="Status"> Status <see cref="System.Collections.IList<short>"/></param>
        /// <param name="OperaId"> OperaId <see cref="long"/></param>
        /// <param name="OperaDepId"> OperaDepId <see cref="System.Collections.IList<int>"/></param>
        /// <param name="Type"> Type <see cref="System.Collections.IList<short>"/></param>
        /// <returns> Int </returns>
        public int CheckProcessResultExists(long Id, long ReportProcessId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportProcessId", ReportProcessId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ProcessResult.CheckProcessResultExists", ht);
        }

        /// <summary>
        /// 根据ReportProcessId = 0修改Status（ProcessResult）
        /// </summary>
        /// <param name="ReportProcessId"><see cref="System.Collections.IList<long>"/></param>
        /// <returns>int</returns>
        public int UpdateProcessResultStatus0(IList<long> ReportProcessId)
        {
            int result = SqlMapper.Update("ProcessResult.UpdateProcessResultStatus0", ReportProcessId);
            return result;
        }
    }
}
