/*
 * Reads and writes rows of the ProcessSmear table through named iBatis.NET mapped statements, with
 * each method passing its arguments to one statement by id and returning the mapper's result
 * unchanged. Lookups by a single key send a long. Lookups by a set of keys send an IList<long>.
 * Lookups on two criteria pack them into a Hashtable, whose keys must match the parameter names
 * the mapped SQL uses. The overloaded UpdateProcessSmear with an OldId runs a multi-table save in
 * one transaction and reports the outcome as a status code instead of throwing.
 */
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
    /// 表名:ProcessSmear
    /// 中文名: 细菌形态学报告涂片镜检结果
    /// <para>创建时间：2016-05-18 05:46:30</para>
    /// </summary>
    public class ProcessSmearDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every query goes through the SqlMapper built from the SqlMap.config named here, so
        /// statement ids such as "ProcessSmear.X" must exist in the maps that config loads.
        /// </summary>
        public ProcessSmearDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键查询数据 ( ProcessSmear )
        /// </summary>
        /// <param name="Id">编号</param>
        /// <returns> ProcessSmear <see cref="Data.Model.ProcessSmear"/></returns>
        public ProcessSmear SearchSingleProcessSmear(long Id)
        {
            // With iBatis.NET QueryForObject, a key that matches no row gives null here instead of
            // an exception.
            Model.ProcessSmear model =
                SqlMapper.QueryForObject<Model.ProcessSmear>("ProcessSmear.SearchSingleProcessSmear", Id);
            return model;
        }

        /// <summary>
        /// 根据条件查询数据分页数据 ( ProcessSmear )
        /// </summary>
        /// <param name="_ProcessSmear"><see cref="Data.Model.ProcessSmear"/></param>
        /// <returns> ProcessSmear IList<PageKey></returns>
        public IList<PageKey> SearchProcessSmearByWhere(Model.ProcessSmear _ProcessSmear)
        {
            // Passes the whole model as the parameter object, so whatever filter the mapped
            // statement applies is read from the model's properties.
            IList<PageKey> iListResult =
                SqlMapper.QueryForList<PageKey>("ProcessSmear.SearchProcessSmearByWhere", _ProcessSmear);
            return iListResult;
        }

        /// <summary>
        /// 根据父键查询子表数据 （ProcessSmear）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessSmear IList<ProcessSmear></returns>
        public IList<ProcessSmear> SearchProcessSmearByContent(IList<long> Ids)
        {
            // The list of keys is handed to the mapped statement as is, so how an empty list
            // behaves depends on that statement's SQL.
            IList<Model.ProcessSmear> listProcessSmear =
                SqlMapper.QueryForList<Model.ProcessSmear>("ProcessSmear.SearchProcessSmearByContent", Ids);
            return listProcessSmear;
        }

        /// <summary>
        /// 根据条件修改数据 （ProcessSmear）
        /// </summary>
        /// <param name="_ProcessSmear"><see cref="Data.Model.ProcessSmear"/></param>
        /// <returns>int</returns>
        public int UpdateProcessSmear(Model.ProcessSmear _ProcessSmear)
        {
            // Returns the affected row count from the mapper, so 0 means no row matched.
            int result = SqlMapper.Update("ProcessSmear.UpdateProcessSmear", _ProcessSmear);
            return result;
        }

        /// <summary>
        /// 根据实体添加数据 （ ProcessSmear）
        /// </summary>
        /// <param name="_ProcessSmear"><see cref="Data.Model.ProcessSmear"/></param>
        public void InsertProcessSmear(Model.ProcessSmear _ProcessSmear)
        {
            // Nothing is returned. Whether an Id is written back onto the model depends on the
            // mapped insert.
            SqlMapper.Insert("ProcessSmear.InsertProcessSmear", _ProcessSmear);
        }

        /// <summary>
        /// 根据父键查询子表数据数量（ProcessSmear）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> Int </returns>
        public int SearchProcessSmearCount(IList<long> Ids)
        {
            // Used after inserts to confirm rows exist, for example a count of 1 for a list
            // holding one freshly inserted Id.
            return SqlMapper.QueryForObject<int>("ProcessSmear.SearchProcessSmearCount", Ids);
        }

        /// <summary>
        /// 根据父键查询子表数据（ProcessSmear）
        /// </summary>
        /// <param name="Ids"> 主键 <see cref="System.Collections.IList<long>"/></param>
        /// <returns> ProcessSmear IList<ProcessSmear></returns>
        public IList<ProcessSmear> SearchProcessSmearById(IList<long> Ids)
        {
            IList<Model.ProcessSmear> listProcessSmear =
                SqlMapper.QueryForList<Model.ProcessSmear>("ProcessSmear.SearchProcessSmearById", Ids);
            return listProcessSmear;
        }

        /// <summary>
        /// 检查数据是否存在（ProcessSmear）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="ReportProcessId"> ReportProcessId <see cref="long"/></param>
        /// <returns> Int </returns>
        public int CheckProcessSmearExists(long Id, long ReportProcessId)
        {
            // Hashtable keys "Id" and "ReportProcessId" must match the parameter names referenced
            // in the mapped SQL, and a misspelled key is not caught at compile time.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportProcessId", ReportProcessId);
            return SqlMapper.QueryForObject<int>("ProcessSmear.CheckProcessSmearExists", ht);
        }

        /// <summary>
        /// 获取数据（ProcessSmear）
        /// </summary>
        /// <param name="Id"> Id <see cref="long"/></param>
        /// <param name="ReportProcessId"> ReportProcessId <see cref="long"/></param>
        /// <returns> ProcessSmear IList<ProcessSmear></returns>
        public IList<ProcessSmear> GetProcessSmearInfo(long Id, long ReportProcessId)
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("ReportProcessId", ReportProcessId);
            IList<Model.ProcessSmear> listProcessSmear =
                SqlMapper.QueryForList<Model.ProcessSmear>("ProcessSmear.GetProcessSmearInfo", ht);
            return listProcessSmear;
        }

        /// <summary>
        /// GetProcessSmearAllInfo（ProcessSmear）
        /// </summary>
        /// <param name="TimeLimit"> TimeLimit <see cref="string"/></param>
        /// <param name="ReportProcessId"> ReportProcessId <see cref="long"/></param>
        /// <returns> GetProcessSmearAllInfo IList<GetProcessSmearAllInfo></returns>
        public IList<GetProcessSmearAllInfo> GetProcessSmearAllInfo(string TimeLimit, long ReportProcessId)
        {
            // TimeLimit is passed through unparsed as a string, so its format is whatever the
            // mapped statement expects.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportProcessId", ReportProcessId);
            IList<Model.GetProcessSmearAllInfo> listGetProcessSmearAllInfo =
                SqlMapper.QueryForList<Model.GetProcessSmearAllInfo>("ProcessSmear.GetProcessSmearAllInfo", ht);
            return listGetProcessSmearAllInfo;
        }

        /// <summary>
        /// 修改报告涂片镜检结果信息(ProcessSmear)
        /// </summary>
        /// <param name="OldId"> OldId <see cref="long"/></param>
        /// <param name="_ProcessSmear"> _ProcessSmear<see cref="Model.ProcessSmear"/></param>
        /// <param name="_ProcessSmearLog"> _ProcessSmearLog<see cref="Model.ProcessSmearLog"/></param>
        /// <param name="processSmearImgs"> processSmearImgs<see cref="IList<ProcessSmearImg>"/></param>
        /// <returns> int </returns>
        public int UpdateProcessSmear(long OldId, Model.ProcessSmear _ProcessSmear, Model.ProcessSmearLog _ProcessSmearLog, IList<ProcessSmearImg> processSmearImgs = null)
        {
            // Each write below goes through this same mapper, so all of them run inside the
            // transaction opened here.
            ISqlMapper mapper = this.SqlMapper;
            ISqlMapSession mapSession;
            // If no session is active on this mapper, the transaction is begun with true, which
            // asks iBatis.NET to open a connection. Otherwise it is begun with false.
            if (mapper.LocalSession == null)
            {
                mapSession = mapper.BeginTransaction(true);
            }
            else
            {
                mapSession = mapper.BeginTransaction(false);
            }

            // flag is the returned status code: 1 for success, -1 for an exception, -2 to -5 for
            // the step that failed. Each block runs only while flag is still 1, so the first
            // failure skips every later step and the commit.
            short flag = 1;
            int result = 0;
            try
            {
                if (flag.Equals(1))
                {
                    // An OldId of 0 or -1 means there is no earlier log to retire. For example,
                    // OldId 42 goes through the status update, while OldId 0 goes straight to the
                    // log insert.
                    if (!OldId.Equals(-1) && !OldId.Equals(0))
                    {
                        result = 0;
                        result = mapper.Update("ProcessSmearLog.UpdateProcessSmearLogStatus0", OldId);
                        // The update must touch exactly one row. 0 rows (no such log) or more than
                        // 1 row rolls back and returns -2.
                        if (!result.Equals(1))
                        {
                            mapSession.RollBackTransaction(false);
                            flag = -2;
                        }
                    }
                }
                if (flag.Equals(1))
                {
                    result = 0;
                    // The insert's return value is ignored. Success is instead checked by counting
                    // rows with the log's Id right after.
                    mapper.Insert("ProcessSmearLog.InsertProcessSmearLog", _ProcessSmearLog);

                    var listProcessSmearLog = new List<long>();
                    listProcessSmearLog.Add(_ProcessSmearLog.Id);
                    // This count reads _ProcessSmearLog.Id after the insert, so the Id must
                    // already be set on the object, by the caller or by the mapped insert. A count
                    // other than 1 rolls back and returns -3.
                    result = mapper.QueryForObject<int>("ProcessSmearLog.SearchProcessSmearLogCount", listProcessSmearLog);
                    if (!result.Equals(1))
                    {
                        mapSession.RollBackTransaction(false);
                        flag = -3;
                    }
                }
                if (flag.Equals(1))
                {
                    result = 0;
                    // Same insert-then-count check for the smear row itself. A count other than 1
                    // gives -4.
                    mapper.Insert("ProcessSmear.InsertProcessSmear", _ProcessSmear);

                    var listProcessSmear = new List<long>();
                    listProcessSmear.Add(_ProcessSmear.Id);
                    result = mapper.QueryForObject<int>("ProcessSmear.SearchProcessSmearCount", listProcessSmear);
                    if (!result.Equals(1))
                    {
                        mapSession.RollBackTransaction(false);
                        flag = -4;
                    }
                }
                if (flag.Equals(1))
                {
                    // Images are optional. With null or an empty list this step is skipped and the
                    // save can still succeed.
                    if (processSmearImgs != null && processSmearImgs.Count > 0)
                    {
                        result = 0;
                        // The whole list is sent as one parameter object, so the mapped insert
                        // must iterate it.
                        mapper.Insert("ProcessSmearImg.InsertProcessSmearImg", processSmearImgs);

                        IList<long> Ids = processSmearImgs.Select(o => o.Id).ToList();
                        result = mapper.QueryForObject<int>("ProcessSmearImg.SearchProcessSmearImgCount", Ids);
                        // Every image Id must be found. For example, 3 images with only 2 counted
                        // rolls back and returns -5.
                        if (!result.Equals(Ids.Count))
                        {
                            mapSession.RollBackTransaction(false);
                            flag = -5;
                        }
                    }
                }
                if (flag.Equals(1))
                {
                    // Commit is reached only when every earlier step left flag at 1.
                    mapSession.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception from a mapped statement is swallowed here. The caller sees only -1
                // with no detail.
                mapSession.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Complete runs on every path, including after an explicit rollback or an
                // exception.
                mapSession.Complete();
            }
            // The short flag widens to the int return value: 1 means committed, and any negative
            // value means rolled back.
            return flag;
        }

        /// <summary>
        /// 根据报告Id获取涂片操作Id集合 (ProcessSmear)
        /// </summary>
        /// <param name="ReportBarcodeId"> ReportBarcodeId <see cref="long"/></param>
        /// <returns> List<string> IList<string></returns>
        public IList<string> GetProcessSmearByReportBarcodeId(long ReportBarcodeId)
        {
            // Returns each row's value as a string instead of a model.
            return SqlMapper.QueryForList<string>("ProcessSmear.GetProcessSmearByReportBarcodeId", ReportBarcodeId);
        }

        /// <summary>
        /// 根据报告Id获取涂片镜检结果信息 (ProcessSmear)
        /// </summary>
        /// <param name="TimeLimit"> TimeLimit <see cref="string"/></param>
        /// <param name="ReportBarcodeId"> ReportBarcodeId <see cref="long"/></param>
        /// <returns> GetProcessSmearAllInfo IList<GetProcessSmearAllInfo></returns>
        public IList<GetProcessSmearAllInfo> GetProcessSmearAllInfoByReportBarcodeId(string TimeLimit, long ReportBarcodeId)
        {
            // Same key-packing pattern as GetProcessSmearAllInfo, but filtering by
            // ReportBarcodeId. The key name must match the mapped SQL.
            IDictionary ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("ReportBarcodeId", ReportBarcodeId);
            IList<Model.GetProcessSmearAllInfo> listGetProcessSmearAllInfo =
                SqlMapper.QueryForList<Model.GetProcessSmearAllInfo>("ProcessSmear.GetProcessSmearAllInfoByReportBarcodeId", ht);
            return listGetProcessSmearAllInfo;
        }
    }
}
