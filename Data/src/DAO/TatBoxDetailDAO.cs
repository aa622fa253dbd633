/*
 * Data access for TatBoxDetail records, forwarding each call to a mapped statement in the
 * TatBoxDetail namespace through the SqlMapper that BaseIBatisDao builds from SqlMap.config.
 * Unlike the sibling DAOs, the single-row lookup takes a second ProcessId input and so packs both
 * values into a Hashtable. The existence check and the info query share a five-key map, one
 * returning a count and the other the rows. A barcode query returns its own
 * GetTatBoxDetailBarcodeInfo result type. There is no delete method.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class TatBoxDetailDAO : BaseIBatisDao
    {
        public TatBoxDetailDAO() : base("SqlMap.config")
        {
         }

/// <summary>
/// Id and ProcessId go into a map because this statement takes two inputs. A caller that leaves out
/// ProcessId sends -1 to the statement as it stands, so that value must be one the statement
/// expects.
/// </summary>
public TatBoxDetail SearchSingleTatBoxDetail(long Id,long ProcessId=-1)
         {
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("ProcessId", ProcessId);
              TatBoxDetail _o_TatBoxDetail= SqlMapper.QueryForObject<TatBoxDetail>("TatBoxDetail.SearchSingleTatBoxDetail",hashTable);
              return _o_TatBoxDetail;
          }	
         
        public IList<PageKey> SearchTatBoxDetailByWhere(TatBoxDetail _TatBoxDetail)
        {
            // The TatBoxDetail argument is the filter object, and rows map to PageKey rather than
            // to details.
            IList<PageKey> _TatBoxDetails = SqlMapper.QueryForList<PageKey>("TatBoxDetail.SearchTatBoxDetailByWhere", _TatBoxDetail);
            return _TatBoxDetails;
        }	
        
        public IList<TatBoxDetail> SearchTatBoxDetailByContent(IList <long> Ids)
        {
            IList<TatBoxDetail> _TatBoxDetails = SqlMapper.QueryForList<TatBoxDetail>("TatBoxDetail.SearchTatBoxDetailByContent", Ids);
            return _TatBoxDetails;
        }
					    
			       
              public int UpdateTatBoxDetail(TatBoxDetail _TatBoxDetail)
        {
            // Returns the number of rows the update affected, so 0 means nothing matched.
            return SqlMapper.Update("TatBoxDetail.UpdateTatBoxDetail", _TatBoxDetail);
        }

        public void InsertTatBoxDetail(TatBoxDetail _TatBoxDetail)
        {
            // Nothing from SqlMapper.Insert is returned to the caller.
            SqlMapper.Insert("TatBoxDetail.InsertTatBoxDetail", _TatBoxDetail);

        }

        public int SearchTatBoxDetailCount(IList<long> Ids)
        {
            // The id list is the parameter object, and the single scalar result is read as an int.
            return SqlMapper.QueryForObject<int>("TatBoxDetail.SearchTatBoxDetailCount", Ids);
        }

     
        public IList<TatBoxDetail> SearchTatBoxDetailById(IList <long> Ids )
        {
            IList<TatBoxDetail> _TatBoxDetails = SqlMapper.QueryForList<TatBoxDetail>("TatBoxDetail.SearchTatBoxDetailById", Ids);
            return _TatBoxDetails;
        }

        
        //根据信息检查是否存在

        public int CheckTatBoxDetailExists(long Id, long BoxId, IList<short> RowNumber, IList<short> ColumnNumber, long ProcessId)
        {
            // Id, BoxId and ProcessId are single longs, while RowNumber and ColumnNumber are lists
            // passed unchanged. All five are keyed by the names the statement reads.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("BoxId", BoxId);
            hashTable.Add("RowNumber", RowNumber);
            hashTable.Add("ColumnNumber", ColumnNumber);
            hashTable.Add("ProcessId", ProcessId);
            return SqlMapper.QueryForObject<int>("TatBoxDetail.CheckTatBoxDetailExists", hashTable);
        }
        
        /// <summary>
        /// Same five-key map as CheckTatBoxDetailExists but returns the rows, so a new filter has
        /// to be added to both methods.
        /// </summary>
        public IList<TatBoxDetail> GetTatBoxDetailInfo(long Id, long BoxId, IList<short> RowNumber, IList<short> ColumnNumber, long ProcessId)
        {
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("BoxId", BoxId);
            hashTable.Add("RowNumber", RowNumber);
            hashTable.Add("ColumnNumber", ColumnNumber);
            hashTable.Add("ProcessId", ProcessId);
            IList<TatBoxDetail> _TatBoxDetails = SqlMapper.QueryForList<TatBoxDetail>("TatBoxDetail.GetTatBoxDetailInfo", hashTable);
            return _TatBoxDetails;
        }		
        //获取标本信息
        public IList<GetTatBoxDetailBarcodeInfo> GetTatBoxDetailBarcodeInfo(long BarcodeId)
        {
            // BarcodeId is the bare parameter object, and rows map to GetTatBoxDetailBarcodeInfo
            // rather than TatBoxDetail.
            IList<GetTatBoxDetailBarcodeInfo> list = SqlMapper.QueryForList<GetTatBoxDetailBarcodeInfo>("TatBoxDetail.GetTatBoxDetailBarcodeInfo", BarcodeId);
            return list;
        }
    }
}
