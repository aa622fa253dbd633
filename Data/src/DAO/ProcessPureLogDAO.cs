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
    /// 表名:ProcessPureLog
    /// 中文名: 细菌形态学报告纯培养物处理记录
    /// <para>创建时间：2016-04-29 03:33:36</para>
    /// </summary>
    public class ProcessPureLogDAO : BaseIBatisDao
    {
        public ProcessPureLogDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键查询数据 ( ProcessPureLog )
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns> ProcessPureLog <see cref="Data.Model.ProcessPureLog"/></returns>
        public ProcessPureLog SearchSingleProcessPureLog(long Id)
        {
            Model.ProcessPureLog model =
                SqlMapper.QueryForObject<Model.ProcessPureLog>("ProcessPureLog.SearchSingleProcessPureLog", Id);
            return model;
        }

        /// <summary>
        /// 根据条件查询数据分页数据 ( ProcessPureLog )
        /// </summary>
        /// <param name="_ProcessPureLog"><see cref="Data.Model.ProcessPureLog"/></param>
        /// <returns> ProcessPureLog IList<PageKey></returns>
        public IList<PageKey> SearchProcessPureLogByWhere(Model.ProcessPureLog _ProcessPureLog)
        {
            IList<PageKey> iListResult =
                SqlMapper.QueryForList<PageKey>("ProcessPureLog.SearchProcessPureLogByWhere", _ProcessPureLog);
            return iListResult;
        }

        /// <summary>
        /// 根据父键查询子表数据 （ProcessPureLog）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessPureLog IList<ProcessPureLog></returns>
        public IList<ProcessPureLog> SearchProcessPureLogByContent(IList<long> Ids)
        {
            IList<Model.ProcessPureLog> listProcessPureLog =
                SqlMapper.QueryForList<Model.ProcessPureLog>("ProcessPureLog.SearchProcessPureLogByContent", Ids);
            return listProcessPureLog;
        }

        /// <summary>
        /// 根据条件修改数据 （ProcessPureLog）
        /// </summary>
        /// <param name="_ProcessPureLog"><see cref="Data.Model.ProcessPureLog"/></param>
        /// <returns>int</returns>
        public int UpdateProcessPureLog(Model.ProcessPureLog _ProcessPureLog)
        {
            int result = SqlMapper.Update("ProcessPureLog.UpdateProcessPureLog", _ProcessPureLog);
            return result;
        }

        /// <summary>
        /// 根据实体添加数据 （ ProcessPureLog）
        /// </summary>
        /// <param name="_ProcessPureLog"><see cref="Data.Model.ProcessPureLog"/></param>
        public void InsertProcessPureLog(Model.ProcessPureLog _ProcessPureLog)
        {
            SqlMapper.Insert("ProcessPureLog.InsertProcessPureLog", _ProcessPureLog);
        }

        /// <summary>
        /// 根据父键查询子表数据数量（ProcessPureLog）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> Int </returns>
        public int SearchProcessPureLogCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ProcessPureLog.SearchProcessPureLogCount", Ids);
        }

        /// <summary>
        /// 根据父键查询子表数据（ProcessPureLog）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessPureLog IList<ProcessPureLog></returns>
        public IList<ProcessPureLog> SearchProcessPureLogById(IList<long> Ids)
        {
            IList<Model.ProcessPureLog> listProcessPureLog =
                SqlMapper.QueryForList<Model.ProcessPureLog>("ProcessPureLog.SearchProcessPureLogById", Ids);
            return listProcessPureLog;
        }

        /// <summary>
        /// 检查数据是否存在（ProcessPureLog）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="PureId"> PureId <see cref="long"/></param>
        /// <param name="Status"> Status <see cref="System.Collections.IList<short>"/></param>
        /// <param name="OperaId"> OperaId <see cref="long"/></param>
        /// <param name="OperaDepId"> OperaDepId <see cref="System.Collections.IList<int>"/></param>
        /// <param name="Type"> Type <see cref="System.Collections.IList<short>"/></param>
        /// <returns> Int </returns>
        public int CheckProcessPureLogExists(long Id, long PureId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PureId", PureId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            return SqlMapper.QueryForObject<int>("ProcessPureLog.CheckProcessPureLogExists", ht);
        }

        /// <summary>
        /// 获取数据（ProcessPureLog）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="PureId"> PureId <see cref="long"/></param>
        /// <param name="Status"> Status <see cref="System.Collections.IList<short>"/></param>
        /// <param name="OperaId"> OperaId <see cref="long"/></param>
        /// <param name="OperaDepId"> OperaDepId <see cref="System.Collections.IList<int>"/></param>
        /// <param name="Type"> Type <see cref="System.Collections.IList<short>"/></param>
        /// <returns> ProcessPureLog IList<ProcessPureLog></returns>
        public IList<ProcessPureLog> GetProcessPureLogInfo(long Id, long PureId, IList<short> Status, long OperaId, IList<int> OperaDepId, IList<short> Type)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("PureId", PureId);
            ht.Add("Status", Status);
            ht.Add("OperaId", OperaId);
            ht.Add("OperaDepId", OperaDepId);
            ht.Add("Type", Type);
            IList<Model.ProcessPureLog> listProcessPureLog =
                SqlMapper.QueryForList<Model.ProcessPureLog>("ProcessPureLog.GetProcessPureLogInfo", ht);
            return listProcessPureLog;
        }

        /// <summary>
        /// 获取Id(ProcessPureLog)
        /// </summary>
        /// <param name="PureId"> PureId <see cref="long"/></param>
        /// <returns> long </returns>
        public long GetId(long PureId)
        {
            return SqlMapper.QueryForObject<long>("ProcessPureLog.GetId", PureId);
        }

        /// <summary>
        /// 获取图片信息ProcessPureImg
        /// </summary>
        /// <param name="TimeLimit"> TimeLimit <see cref="string"/></param>
        /// <param name="PureLogId"> PureLogId <see cref="long"/></param>
        /// <returns> List<ProcessPureImg> IList<ProcessPureImg></returns>
        public IList<ProcessPureImg> GetProcessPureImg(string TimeLimit, long PureLogId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("PureLogId", PureLogId);
            return SqlMapper.QueryForList<Model.ProcessPureImg>("ProcessPureImg.GetProcessPureImg", ht);
        }

        /// <summary>
        /// 获取图片信息ProcessPureImg
        /// </summary>
        /// <param name="TimeLimit"> TimeLimit <see cref="string"/></param>
        /// <param name="ReportProcessIds"> ReportProcessIds <see cref="List{T}"/></param>
        /// <returns> IList<PureMediumImg> IList<PureMediumImg></returns>
        public IList<PureMediumImg> GetProcessPureImgByProcessIds(string TimeLimit, List<long> ReportProcessIds)
        {
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportProcessId", ReportProcessIds);
            return SqlMapper.QueryForList<Model.PureMediumImg>("ProcessPureImg.GetProcessPureImgByProcessIds", ht);
        }

        /// <summary>
        /// 添加图片（ProcessPureImg）
        /// </summary>
        /// <param name="processPureImg"> processPureImg<see cref="IList<ProcessPureImg>"/></param>
        /// <returns> short </returns>
        public short InsertProcessPureImg(IList<ProcessPureImg> processPureImg)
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
                    if (processPureImg != null && processPureImg.Count > 0)
                    {
                        result = 0;
                        mapper.Insert("ProcessPureImg.InsertProcessPureImg", processPureImg);

                        IList<long> Ids = processPureImg.Select(o => o.Id).ToList();
                        result = mapper.QueryForObject<int>("ProcessPureImg.SearchProcessPureImgCount", Ids);
                        if (!result.Equals(processPureImg.Count))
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
        /// 删除图片信息(ProcessPureImg)
        /// </summary>
        /// <param name="pureLogId"> pureLogId <see cref="long"/></param>
        /// <returns>Int </returns>
        public int DeleteProcessPureImg(long pureLogId)
        {
            return SqlMapper.Delete("ProcessPureImg.DeleteProcessPureImg", pureLogId);
        }

        /// <summary>
        /// 根据条件修改图片信息数据（ProcessPureImg）
        /// </summary>
        /// <param name="processPureImg"><see cref="Data.Model.ProcessPureImg"/></param>
        /// <returns>int</returns>
        public int UpdateProcessPureImg(Model.ProcessPureImg processPureImg)
        {
            int result = SqlMapper.Update("ProcessPureImg.UpdateProcessPureImg", processPureImg);
            return result;
        }
    }
}
