/*
 * Wraps the InfSoft statements of the SQL map set up from SqlMap.config, so each method is one
 * call on the inherited SqlMapper with an id of the form InfSoft.StatementName. Callers pass an
 * InfSoft object, a list of ids, or scalar filters that are packed into a Hashtable. Most methods
 * return mapped rows, ints or PageKey lists straight from the mapper; the rest only run a
 * statement. The class keeps no state of its own, and no method needs another to be called first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InfSoftDAO : BaseIBatisDao
    {
        /// <summary>
        /// The file name given to the base picks the SQL map configuration from which every
        /// statement id below is resolved.
        /// </summary>
        public InfSoftDAO() : base("SqlMap.config") { }
        /// <summary>
        /// 单条查询
        /// </summary>
        /// <returns></returns>
        public InfSoft SearchSingleInfSoft(long Id)
        {
            InfSoft _InfSoft = SqlMapper.QueryForObject<InfSoft>("InfSoft.SearchSingleInfSoft", Id);
            return _InfSoft;
        }

        /// <summary>
        /// 条件查询
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfSoftByWhere(InfSoft _InfSoft)
        {
            // Returns PageKey rows, not InfSoft objects; the methods that load full InfSoft rows
            // take a list of Int64 ids instead.
            IList<PageKey> lst_key = SqlMapper.QueryForList<PageKey>("InfSoft.SearchInfSoftByWhere", _InfSoft);
            return lst_key;
        }

        /// <summary>
        /// 根据Id查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoft> SearchInfSoftByContent(IList<Int64> Ids)
        {
            IList<InfSoft> _InfSoftbyWhere = SqlMapper.QueryForList<InfSoft>("InfSoft.SearchInfSoftByContent", Ids);
            return _InfSoftbyWhere;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="_InfSoft"></param>
        /// <returns></returns>
        public int UpdateInfSoft(InfSoft _InfSoft)
        {
            // The int is the affected-row count the mapper reports, so 0 means no row matched the
            // object's key.
            return SqlMapper.Update("InfSoft.UpdateInfSoft", _InfSoft);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="_InfSoft"></param>
        public void InsertInfSoft(InfSoft _InfSoft)
        {
            // The value Insert returns is dropped, so a generated key only reaches the caller if
            // the mapping writes it back into the passed object.
            SqlMapper.Insert("InfSoft.InsertInfSoft", _InfSoft);
        }

        /// <summary>
        /// 判断多ID情况下有几个记录数
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInfSoftCount(IList<Int64> Ids)
        {
            // The count comes back as a single int read from the statement's result.
            return SqlMapper.QueryForObject<int>("InfSoft.SearchInfSoftCount", Ids);
        }
        /// <summary>
        /// 多条查询
        /// </summary>
        /// <returns></returns>
        public IList<InfSoft> SearchInfSoftById(IList<Int64> Ids)
        {
            IList<InfSoft> _InfSoftbyWhere = SqlMapper.QueryForList<InfSoft>("InfSoft.SearchInfSoftById", Ids);
            return _InfSoftbyWhere;
        }
        //查询软件是否存在
        public int CheckInfSoftExists(IList<int> Id, IList<short> Status)
        {
            // Id here is a list of int and Status a list of short, unlike the Int64 id lists
            // above, so a List<long> cannot be passed.
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("Status", Status);
            // The Hashtable keys are the names the mapped statement binds; renaming a key without
            // changing the statement breaks the binding.
            return SqlMapper.QueryForObject<int>("InfSoft.CheckInfSoftExists", prams);
        }

        //获取配置信息
        public IList<InfSoft> GetInfSoftInfo(IList<int> Id, IList<short> Status)
        {
            IDictionary prams = new Hashtable();
            prams.Add("Id", Id);
            prams.Add("Status", Status);
            IList<InfSoft> _Soft = SqlMapper.QueryForList<InfSoft>("InfSoft.GetInfSoftInfo", prams);
            return _Soft;
        }

        //获取配置信息sample带软技术参数
        public IList<GetSoftRelInfoBySampleSoft> GetSoftRelInfoBySampleSoft(int SoftId, long SampleId)
        {
            IDictionary prams = new Hashtable();
            // SoftId is an int and SampleId a long; both go in as single values, not lists.
            prams.Add("SoftId", SoftId);
            prams.Add("SampleId", SampleId);
            IList<GetSoftRelInfoBySampleSoft> _Soft = SqlMapper.QueryForList<GetSoftRelInfoBySampleSoft>("InfSoft.GetSoftRelInfoBySampleSoft", prams);
            return _Soft;
        }
        #region 检查公司id是否可显示报价
        /// <summary>
        /// 检查公司id是否可显示报价
        /// </summary>
        /// <param name="SoftId">软件ID</param>
        /// <param name="HspId">公司ID</param>
        /// <param name="Type">公司类型</param>
        /// <param name="TypeName">公司类型名称</param>
        /// <returns></returns>
        public int CheckAuthByHspId(int SoftId, int HspId,short Type,string TypeName="")
        {
            // TypeName is optional but is still added, so the statement always receives all four
            // keys.
            IDictionary prams = new Hashtable();
            prams.Add("SoftId", SoftId);
            prams.Add("HspId", HspId);
            prams.Add("Type", Type);
            prams.Add("TypeName", TypeName);
            return SqlMapper.QueryForObject<int>("InfSoft.CheckAuthByHspId", prams);
        }
        #endregion

        #region 获取公司软件的关系
        public IList<GetHspSoftInfo> GetHspSoftInfo(){
            // The statement takes no parameter, so null is passed and every row it selects is
            // returned.
            return SqlMapper.QueryForList<GetHspSoftInfo>("InfSoft.GetHspSoftInfo", null);
        }
        #endregion
    }
}
