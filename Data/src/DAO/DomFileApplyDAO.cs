/*
 * Reads and changes file application records through iBATIS.NET, forwarding each call to the
 * inherited SqlMapper with a statement id of the form "DomFileApply.<method name>". Simple lookups
 * pass an id, an entity or an id list directly as the parameter object. The existence check and
 * the two info queries collect several criteria into a Hashtable keyed by the names the mapped SQL
 * reads. No state is kept between calls.
 */
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DomFileApplyDAO : BaseIBatisDao
    {
        public DomFileApplyDAO() : base("SqlMap.config")
        { }

        #region Search

        /// <summary>
        /// 查询单条文件申请记录
        /// </summary>
        public DomFileApply SearchSingleDomFileApply(long Id)
        {
            var ret = SqlMapper.QueryForObject<DomFileApply>("DomFileApply.SearchSingleDomFileApply", Id);
            return ret;
        }
        /// <summary>
        /// 根据条件获取文件申请表所有记录
        /// </summary>
        public IList<PageKey> SearchDomFileApplyByWhere(DomFileApply _DomFileApply)
        {
            // The entity's property values act as the filter, and the result rows are mapped to
            // PageKey instead of DomFileApply.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DomFileApply.SearchDomFileApplyByWhere", _DomFileApply);
            return list;
        }

        /// <summary>
        /// 根据条件获取文件申请表记录
        /// </summary>
        public IList<DomFileApply> SearchDomFileApplyByContent(IList<long> Ids)
        {
            IList<DomFileApply> list = SqlMapper.QueryForList<DomFileApply>("DomFileApply.SearchDomFileApplyByContent", Ids);
            return list;
        }

        /// <summary>
        /// 修改文件申请表
        /// </summary>
        public int UpdateDomFileApply(DomFileApply _DomFileApply)
        {
            // Returns the number of rows the update changed.
            return SqlMapper.Update("DomFileApply.UpdateDomFileApply", _DomFileApply);
        }

        /// <summary>
        /// 插入文件申请表
        /// </summary>
        public void InsertDomFileApply(DomFileApply _DomFileApply)
        {
            SqlMapper.Insert("DomFileApply.InsertDomFileApply", _DomFileApply);
        }


        /// <summary>
        /// 根据条件获取文件申请表总条数
        /// </summary>
        public int SearchDomFileApplyCount(IList<long> Ids)
        {
            int num = SqlMapper.QueryForObject<int>("DomFileApply.SearchDomFileApplyCount", Ids);
            return num;
        }

        /// <summary>
        /// 根据Id获取文件申请表记录
        /// </summary>
        public IList<DomFileApply> SearchDomFileApplyById(IList<long> Ids)
        {
            IList<DomFileApply> list = SqlMapper.QueryForList<DomFileApply>("DomFileApply.SearchDomFileApplyById", Ids);
            return list;
        }

        /// <summary>
        /// 根据条件获取文件申请表匹配条数
        /// </summary>
        public int CheckDomFileApplyExists(long Id, long FileCode, long ApplyId, IList<short> Status)
        {
            // Keys must match the parameter names the statement reads; zero ids and a null Status
            // list are added as they are.
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("FileCode", FileCode);
            ht.Add("ApplyId", ApplyId);
            ht.Add("Status", Status);
            int num = SqlMapper.QueryForObject<int>("DomFileApply.CheckDomFileApplyExists", ht);

            return num;
        }

        /// <summary>
        /// Returns full records rather than a count; TimeLimit is only forwarded as one more named
        /// parameter, and callers that omit it send "Cache".
        /// </summary>
        public IList<DomFileApply> GetDomFileApplyInfo(long Id, long FileCode, long ApplyId, IList<short> Status, string TimeLimit = "Cache")
        {
            IDictionary ht = new Hashtable();
            ht.Add("Id", Id);
            ht.Add("FileCode", FileCode);
            ht.Add("ApplyId", ApplyId);
            ht.Add("Status", Status);
            ht.Add("TimeLimit", TimeLimit);
            IList<DomFileApply> list = SqlMapper.QueryForList<DomFileApply>("DomFileApply.GetDomFileApplyInfo", ht);

            return list;
        }

        public IList<GetDomFileApplyAllInfo> GetDomFileApplyAllInfo(IList<long> ApplyId, string TimeLimit = "Cache")
        {
            IDictionary ht = new Hashtable();
            // ApplyId is a list of ids here, so the statement receives a collection under this key
            // rather than the single value GetDomFileApplyInfo sends.
            ht.Add("ApplyId", ApplyId);
            ht.Add("TimeLimit", TimeLimit);
            // Rows map to GetDomFileApplyAllInfo, a result type separate from the DomFileApply
            // entity.
            IList<GetDomFileApplyAllInfo> list = SqlMapper.QueryForList<GetDomFileApplyAllInfo>("DomFileApply.GetDomFileApplyAllInfo", ht);

            return list;
        }
        #endregion
    }
}
