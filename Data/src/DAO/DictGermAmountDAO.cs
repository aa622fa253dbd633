/*
 * Reads and writes DictGermAmount rows through iBATIS statements in the DictGermAmount namespace.
 * Unlike the sibling DAOs in this namespace, it has no single-row fetch or existence check. Two
 * queries take no filter at all, and one returns plain strings for a germ id. Each method makes
 * one mapper call and keeps no state.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class DictGermAmountDAO : BaseIBatisDao
    {
        public DictGermAmountDAO() : base("SqlMap.config") { }

        public IList<DictGermAmount> SearchDictGermAmount()
        {
            // Passes null as the parameter, so the statement runs unfiltered and returns every row
            // it selects.
            IList<DictGermAmount> lstObj = SqlMapper.QueryForList<DictGermAmount>("DictGermAmount.SearchDictGermAmount", null);
            return lstObj;
        }

        public IList<PageKey> SearchDictGermAmountByWhere(DictGermAmount _DictGermAmount)
        {
            // Returns PageKey rows chosen by the fields of the given entity.
            IList<PageKey> lstObj = SqlMapper.QueryForList<PageKey>("DictGermAmount.SearchDictGermAmountByWhere", _DictGermAmount);
            return lstObj;
        }

        public IList<DictGermAmount> SearchDictGermAmountByContent(IList<long> Ids)
        {
            IList<DictGermAmount> lstObj = SqlMapper.QueryForList<DictGermAmount>("DictGermAmount.SearchDictGermAmountByContent", Ids );
            return lstObj;
        }

        public int UpdateDictGermAmount(DictGermAmount _DictGermAmount)
        {
            // Returns the affected-row count from Update.
            return SqlMapper.Update("DictGermAmount.UpdateDictGermAmount", _DictGermAmount);
        }
        public void InsertDictGermAmount(DictGermAmount _DictGermAmount)
        {
            SqlMapper.Insert("DictGermAmount.InsertDictGermAmount", _DictGermAmount);
        }

        public int SearchDictGermAmountCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("DictGermAmount.SearchDictGermAmountCount", Ids);
        }

        public IList<DictGermAmount> SearchDictGermAmountById(IList<long> Ids)
        {
            IList<DictGermAmount> list = this.SqlMapper.QueryForList<DictGermAmount>("DictGermAmount.SearchDictGermAmountById", Ids );
            return list;
        }

        public IList<GetDictGermAmountInfo> GetDictGermAmountInfo()
        {
            // Also runs with a null parameter, but maps rows into GetDictGermAmountInfo rather
            // than the entity.
            IList<GetDictGermAmountInfo> list = this.SqlMapper.QueryForList<GetDictGermAmountInfo>("DictGermAmount.GetDictGermAmountInfo", null);
            return list;
        }

        public IList<string> GetAmountByGermId(int GermId)
        {
            // Each returned row becomes one string in the list; a germ id with no rows gives an
            // empty list.
            IList<string> list = this.SqlMapper.QueryForList<string>("DictGermAmount.GetAmountByGermId", GermId);
            return list;
        }
    }
}
