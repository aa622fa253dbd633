using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 表名:ProcessSmearLog
    /// 中文名: 细菌形态学报告涂片镜检结果操作记录
    /// <para>创建时间：2016-04-14 02:10:21</para>
    /// </summary>
    public class ProcessSmearLogDAO : BaseIBatisDao
    {
        public ProcessSmearLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键查询数据 ( ProcessSmearLog )
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns> ProcessSmearLog <see cref="Data.Model.ProcessSmearLog"/></returns>
        public ProcessSmearLog SearchSingleProcessSmearLog(long Id)
        {
            Model.ProcessSmearLog model =
                SqlMapper.QueryForObject<Model.ProcessSmearLog>("ProcessSmearLog.SearchSingleProcessSmearLog", Id);
            return model;
        }

        /// <summary>
        /// 根据条件查询数据分页数据 ( ProcessSmearLog )
        /// </summary>
        /// <param name="_ProcessSmearLog"><see cref="Data.Model.ProcessSmearLog"/></param>
        /// <returns> ProcessSmearLog IList<PageKey></returns>
        public IList<PageKey> SearchProcessSmearLogByWhere(Model.ProcessSmearLog _ProcessSmearLog)
        {
            IList<PageKey> iListResult =
                SqlMapper.QueryForList<PageKey>("ProcessSmearLog.SearchProcessSmearLogByWhere", _ProcessSmearLog);
            return iListResult;
        }

        /// <summary>
        /// 根据父键查询子表数据 （ProcessSmearLog）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessSmearLog IList<ProcessSmearLog></returns>
        public IList<ProcessSmearLog> SearchProcessSmearLogByContent(IList<long> Ids)
        {
            IList<Model.ProcessSmearLog> listProcessSmearLog =
                SqlMapper.QueryForList<Model.ProcessSmearLog>("ProcessSmearLog.SearchProcessSmearLogByContent", Ids);
            return listProcessSmearLog;
        }

        /// <summary>
        /// 根据条件修改数据 （ProcessSmearLog）
        /// </summary>
        /// <param name="_ProcessSmearLog"><see cref="Data.Model.ProcessSmearLog"/></param>
        /// <returns>int</returns>
        public int UpdateProcessSmearLog(Model.ProcessSmearLog _ProcessSmearLog)
        {
            int result = SqlMapper.Update("ProcessSmearLog.UpdateProcessSmearLog", _ProcessSmearLog);
            return result;
        }

        /// <summary>
        /// 根据实体添加数据 （ ProcessSmearLog）
        /// </summary>
        /// <param name="_ProcessSmearLog"><see cref="Data.Model.ProcessSmearLog"/></param>
        public void InsertProcessSmearLog(Model.ProcessSmearLog _ProcessSmearLog)
        {
            SqlMapper.Insert("ProcessSmearLog.InsertProcessSmearLog", _ProcessSmearLog);
        }

        /// <summary>
        /// 根据父键查询子表数据数量（ProcessSmearLog）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> Int </returns>
        public int SearchProcessSmearLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ProcessSmearLog.SearchProcessSmearLogCount", Ids);
        }

        /// <summary>
        /// 根据父键查询子表数据（ProcessSmearLog）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessSmearLog IList<ProcessSmearLog></returns>
        public IList<ProcessSmearLog> SearchProcessSmearLogById(IList<long> Ids)
        {
            IList<Model.ProcessSmearLog> listProcessSmearLog =
                SqlMapper.QueryForList<Model.ProcessSmearLog>("ProcessSmearLog.SearchProcessSmearLogById", Ids);
            return listProcessSmearLog;
        }

        /// <summary>
        /// 检查数据是否存在（ProcessSmearLog）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="SmearId"> SmearId <see cref="long"/></param>
        /// <param name="Status"> Status <see cref="System.Collections.IList<short>"/></param>
        /// <param name="OperaId"> OperaId <see cref="long"/></param>
        /// <param name="OperaDepId"> OperaDepId <see cref="System.Collections.IList<int>"/></param>
        /// <param name="Type"> Type <see cref="System.Collections.IList<short>"/></param>
        /// <returns> Int </returns>
        public int CheckProcessSmearLogExists(long Id, long SmearId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("SmearId", SmearId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ProcessSmearLog.CheckProcessSmearLogExists", ht);
        }

        /// <summary>
        /// 获取数据（ProcessSmearLog）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="SmearId"> SmearId <see cref="long"/></param>
        /// <param name="Status"> Status <see cref="System.Collections.IList<short>"/></param>
        /// <param name="OperaId"> OperaId <see cref="long"/></param>
        /// <param name="OperaDepId"> OperaDepId <see cref="System.Collections.IList<int>"/></param>
        /// <param name="Type"> Type <see cref="System.Collections.IList<short>"/></param>
        /// <returns> ProcessSmearLog IList<ProcessSmearLog></returns>
        public IList<ProcessSmearLog> GetProcessSmearLogInfo(long Id, long SmearId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("SmearId", SmearId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            IList<Model.ProcessSmearLog> listProcessSmearLog =
                SqlMapper.QueryForList<Model.ProcessSmearLog>("ProcessSmearLog.GetProcessSmearLogInfo", ht);
            return listProcessSmearLog;
        }

        /// <summary>
        /// 获取Id(ProcessSmearLog)
        /// </summary>
        /// <param name="ReportProcessId"> ReportProcessId <see cref="long"/></param>
        /// <returns> long </returns>
        public long GetId(long ReportProcessId)
        {
            return SqlMapper.QueryForObject<long>("ProcessSmearLog.GetId", ReportProcessId);
        }

        /// <summary>
        /// 获取图片信息(SmearImg)
        /// </summary>
        /// <param name="TimeLimit"> TimeLimit <see cref="string"/></param>
        /// <param name="ReportProcessId"> ReportProcessId <see cref="long"/></param>
        /// <returns> List<ProcessSmearImg> IList<ProcessSmearImg></returns>
        public IList<ProcessSmearImg> GetProcessSmearImg(string TimeLimit, long ReportProcessId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportProcessId", ReportProcessId);
            return SqlMapper.QueryForList<Model.ProcessSmearImg>("ProcessSmearImg.GetSmearImg", ht);
        }

        /// <summary>
        /// 获取图片信息(SmearImg)
        /// </summary>
        /// <param name="TimeLimit"> TimeLimit <see cref="string"/></param>
        /// <param name="ReportProcessIds"> ReportProcessIds <see cref="List{T}"/></param>
        /// <returns> List<ProcessSmearImg> IList<ProcessSmearImg></returns>
        public IList<ProcessSmearImg> GetSmearImgByProcessIds(string TimeLimit, List<long> ReportProcessIds)
        {
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportProcessId", ReportProcessIds);
            return SqlMapper.QueryForList<Model.ProcessSmearImg>("ProcessSmearImg.GetSmearImgByProcessIds", ht);
        }

        /// <summary>
        /// 添加图片（ProcessSmearImg）
        /// </summary>
        /// <param name="processSmearImgs"> processSmearImgs<see cref="IList<ProcessSmearImg>"/></param>
        /// <returns> short </returns>
        public short InsertProcessSmearImg(IList<ProcessSmearImg> processSmearImgs)
        {
            ISqlMapper mapper = this.SqlMapper;
            ISqlMapSession mapSession;
            if (mapper.LocalSession == null)
            {
                mapSession = mapper.BeginTransaction(true);
            }
            else
            {
                mapSession = mapper.BeginTransaction(false);
            }

            short flag = 1;
            int result = 0;
            try
            {
                if (flag.Equals(1))
                {
                    if (processSmearImgs != null && processSmearImgs.Count > 0)
                    {
                        result = 0;
                        mapper.Insert("ProcessSmearImg.InsertProcessSmearImg", processSmearImgs);

                        IList<long> Ids = processSmearImgs.Select(o => o.Id).ToList();
                        result = mapper.QueryForObject<int>("ProcessSmearImg.SearchProcessSmearImgCount", Ids);
                        if (!result.Equals(processSmearImgs.Count))
                        {
                            mapSession.RollBackTransaction(false);
                            flag = -2;
                        }
                    }
                }
                if (flag.Equals(1))
                {
                    mapSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                mapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                mapSession.Complete();
            }
            return flag;
        }

        /// <summary>
        /// 删除图片信息(ProcessSmearImg)
        /// </summary>
        /// <param name="smearLogId"> smearLogId <see cref="long"/></param>
        /// <returns>Int </returns>
        public int DeleteProcessSmearImg(long smearLogId)
        {
            return SqlMapper.Delete("ProcessSmearImg.DeleteProcessSmearImg", smearLogId);
        }

        /// <summary>
        /// 根据条件修改图片信息数据（ProcessSmearImg）
        /// </summary>
        /// <param name="processSmearImg"><see cref="Data.Model.ProcessSmearImg"/></param>
        /// <returns>int</returns>
        public int UpdateProcessSmearLog(Model.ProcessSmearImg processSmearImg)
        {
            int result = SqlMapper.Update("ProcessSmearImg.UpdateProcessSmearImg", processSmearImg);
            return result;
        }
    }
}
