/*
 * Reads and writes the barcode-to-batch link table through an IBatisNet SqlMapper. Each method
 * passes its arguments to a mapped statement in the "InspBatchBarcode" namespace and returns the
 * mapper's result unchanged, so any filtering, status matching or paging happens in the mapping,
 * not here. Lookups that need several values first pack them into a Hashtable whose keys are the
 * names the statement refers to. The class keeps no state of its own beyond the mapper it uses.
 */
using System.Collections.Generic;
using System.Collections;
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 条码批号关联表
    /// </summary>
	public class InspBatchBarcodeDAO:BaseIBatisDao
	{
        /// <summary>
        /// Hands the mapper configuration file name to the base class; the SqlMapper used by every
        /// method below is not built in this class.
        /// </summary>
        public InspBatchBarcodeDAO()
            : base("SqlMap.config")
        {

        }
        /// <summary>
        /// 根据InspBatchBarcode主键信息查询
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public InspBatchBarcode SearchSingleInspBatchBarcode(long Id)
        {
            // In IBatisNet, QueryForObject gives null when no row matches, so callers must check
            // for null.
            InspBatchBarcode one_InspBatchBarcode = SqlMapper.QueryForObject<InspBatchBarcode>("InspBatchBarcode.SearchSingleInspBatchBarcode", Id);
            return one_InspBatchBarcode;
        }

        /// <summary>
        ///条码批号关联表查询
        /// </summary>
        /// <param name="_InspBatchBarcode"></param>
        /// <returns></returns>
        public IList<PageKey> SearchInspBatchBarcodeByWhere(InspBatchBarcode _InspBatchBarcode)
        {
            // Returns PageKey objects rather than full rows; the id-list lookups below are the
            // methods here that return full InspBatchBarcode rows.
            IList<PageKey> list_InspBatchBarcode = SqlMapper.QueryForList<PageKey>("InspBatchBarcode.SearchInspBatchBarcodeByWhere", _InspBatchBarcode);
            return list_InspBatchBarcode;
        }

        /// <summary>
        /// 根据InspBatchBarcode主键查询表内容
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<InspBatchBarcode> SearchInspBatchBarcodeByContent(IList<long> Ids)
        {
            // The whole id list is the single parameter object, so the mapped statement itself
            // must iterate it.
            IList<InspBatchBarcode> list_InspBatchBarcode = SqlMapper.QueryForList<InspBatchBarcode>("InspBatchBarcode.SearchInspBatchBarcodeByContent", Ids);
            return list_InspBatchBarcode;
        }
        /// <summary>
		///更新条码批号关联表 
        /// </summary>
        /// <param name="_InspBatchBarcode"></param>
        public int UpdateInspBatchBarcode(InspBatchBarcode _InspBatchBarcode)
        {
            // Passes on the affected-row count from the update, so 0 means no row matched the
            // entity's key.
            return SqlMapper.Update("InspBatchBarcode.UpdateInspBatchBarcode", _InspBatchBarcode);
        }

        /// <summary>
        ///新增条码批号关联表
        /// </summary>
        /// <param name="_InspBatchBarcode"></param>
        public void InsertInspBatchBarcode(InspBatchBarcode _InspBatchBarcode)
        {
            // Whatever value Insert returns is dropped, so a key generated by the database does
            // not come back through this method.
            SqlMapper.Insert("InspBatchBarcode.InsertInspBatchBarcode", _InspBatchBarcode);
        }

		/// <summary>
        ///查询条码批号关联表数量
        /// </summary>
        /// <param name="Ids"></param>
        public int SearchInspBatchBarcodeCount(IList<long> Ids)
        {
            // Uses the same id-list parameter shape as the content and id lookups, so the count is
            // taken over that id list.
            return SqlMapper.QueryForObject<int>("InspBatchBarcode.SearchInspBatchBarcodeCount", Ids);
        }

        /// <summary>
        /// 根据InspBatchBarcode主键查询表内容
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<InspBatchBarcode> SearchInspBatchBarcodeById(IList<long> Ids)
        {
            IList<InspBatchBarcode> list_InspBatchBarcode = SqlMapper.QueryForList<InspBatchBarcode>("InspBatchBarcode.SearchInspBatchBarcodeById", Ids);
            return list_InspBatchBarcode;
        }

        /// <summary>
        /// 检测表中是否存在该条新的不重复数据
        /// </summary>
        /// <returns></returns>
        public int CheckInspBatchBarcodeExists(long Id, long BatchId, long BarcodeId, IList<short> Status)
        {
            // The key strings must match the parameter names used in the mapped statement exactly;
            // Status goes in as a list, not a single value.
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Id", Id);
            param.Add("BatchId", BatchId);
            param.Add("BarcodeId", BarcodeId);
            param.Add("Status", Status);
            // Returns the count computed by the statement from all four values, so the result is a
            // number, not a yes-or-no flag.
            return SqlMapper.QueryForObject<int>("InspBatchBarcode.CheckInspBatchBarcodeExists", param);
        }

        /// <summary>
        /// Takes a single batch id and returns only barcode ids, not full rows.
        /// </summary>
        public IList<long> GetBarcodeIdByBatchId(long BatchId)
        {
            return SqlMapper.QueryForList<long>("InspBatchBarcode.GetBarcodeIdByBatchId", BatchId);
        }

        /// <summary>
        /// Both arguments are lists, so one call covers several batches and several statuses.
        /// </summary>
        public IList<long> GetBarcodeIdByBatchIdStatus(IList<long> BatchId, IList<short> Status)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("BatchId", BatchId);
            param.Add("Status", Status);
            return SqlMapper.QueryForList<long>("InspBatchBarcode.GetBarcodeIdByBatchIdStatus", param);
        }

        /// <summary>
        /// TimeLimit is passed through as text without parsing, so its format must suit the
        /// statement.
        /// </summary>
        public IList<long> GetBatchIdBySignBack(long BatchId, string TimeLimit)
        {

            IDictionary param = new System.Collections.Hashtable();
            param.Add("BatchId", BatchId);
            param.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<long>("InspBatchBarcode.GetBatchIdBySignBack", param);
        }


        /// <summary>
        /// Builds the same four keys as CheckInspBatchBarcodeExists but returns the matching rows
        /// instead of a count.
        /// </summary>
        public IList<InspBatchBarcode> GetInspBatchBarcodeInfo(long Id, long BatchId, long BarcodeId, IList<short> Status)
        {
            IDictionary param = new System.Collections.Hashtable();
            param.Add("Id", Id);
            param.Add("BatchId", BatchId);
            param.Add("BarcodeId", BarcodeId);
            param.Add("Status", Status);
            IList<InspBatchBarcode> _listInspBatchBarcode = SqlMapper.QueryForList<InspBatchBarcode>("InspBatchBarcode.GetInspBatchBarcodeInfo", param);
            return _listInspBatchBarcode;
        }
	}
}
