/*
 * Data access for TatBox records and related box queries, forwarding to mapped statements in the
 * TatBox namespace through the SqlMapper that BaseIBatisDao sets up from SqlMap.config. Most
 * methods pass their argument straight through. The three filter methods pack the same nine named
 * keys into a Hashtable, returning a count, TatBox rows or GetTatBoxALLInfo rows. Beyond the usual
 * lookups, insert and update, it deletes by id through DelBoxInfo. It also lists boxes by storage
 * and returns bare Int64 ids from GetEmptyBoxId.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class TatBoxDAO : BaseIBatisDao
    {
        public TatBoxDAO() : base("SqlMap.config")
        {
         }

public TatBox SearchSingleTatBox(long Id)
         {
              TatBox _o_TatBox= SqlMapper.QueryForObject<TatBox>("TatBox.SearchSingleTatBox", Id);
              return _o_TatBox;
          }	
         
        public IList<PageKey> SearchTatBoxByWhere(TatBox _TatBox)
        {
            // The TatBox argument is the filter object, and each result row maps to PageKey.
            IList<PageKey> _TatBoxs = SqlMapper.QueryForList<PageKey>("TatBox.SearchTatBoxByWhere", _TatBox);
            return _TatBoxs;
        }	
        
        public IList<TatBox> SearchTatBoxByContent(IList <long> Ids)
        {
            IList<TatBox> _TatBoxs = SqlMapper.QueryForList<TatBox>("TatBox.SearchTatBoxByContent", Ids);
            return _TatBoxs;
        }
					    
			       
              public int UpdateTatBox(TatBox _TatBox)
        {
            // The returned int is the mapper's affected-row count.
            return SqlMapper.Update("TatBox.UpdateTatBox", _TatBox);
        }

        public void InsertTatBox(TatBox _TatBox)
        {
            // The value SqlMapper.Insert returns is not passed on, so the method returns nothing.
            SqlMapper.Insert("TatBox.InsertTatBox", _TatBox);

        }

        public int SearchTatBoxCount(IList<long> Ids)
        {
            // The id list is the parameter object, and the statement's scalar comes back as an
            // int.
            return SqlMapper.QueryForObject<int>("TatBox.SearchTatBoxCount", Ids);
        }

     
        public IList<TatBox> SearchTatBoxById(IList <long> Ids )
        {
            IList<TatBox> _TatBoxs = SqlMapper.QueryForList<TatBox>("TatBox.SearchTatBoxById", Ids);
            return _TatBoxs;
        }

        
        //根据信息检查是否存在

        public int CheckTatBoxExists(long Id, IList<short> Rows, IList<short> Columns, long TagId, IList<short> Status, IList<int> HspId, IList<int> DepId, long RoomId, long IceId)
        {
            // The nine filters are stored under the key names the statement reads. Rows, Columns,
            // Status, HspId and DepId are lists, while Id, TagId, RoomId and IceId are single
            // longs. The lists pass through unchanged, leaving null or empty values to the
            // statement.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("Rows", Rows);
            hashTable.Add("Columns", Columns);
            hashTable.Add("TagId", TagId);
            hashTable.Add("Status", Status);
            hashTable.Add("HspId", HspId);
            hashTable.Add("DepId", DepId);
            hashTable.Add("RoomId", RoomId);
            hashTable.Add("IceId", IceId);
            return SqlMapper.QueryForObject<int>("TatBox.CheckTatBoxExists", hashTable);
        }
        
        /// <summary>
        /// Here TagId is a list of longs, unlike CheckTatBoxExists and GetTatBoxALLInfo where it is
        /// a single long, so the TagId key holds an IList and the statement has to read it in that
        /// shape.
        /// </summary>
        public IList<TatBox> GetTatBoxInfo(long Id, IList<short> Rows, IList<short> Columns, IList<long> TagId, IList<short> Status, IList<int> HspId, IList<int> DepId, long RoomId, long IceId)
        {
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("Rows", Rows);
            hashTable.Add("Columns", Columns);
            hashTable.Add("TagId", TagId);
            hashTable.Add("Status", Status);
            hashTable.Add("HspId", HspId);
            hashTable.Add("DepId", DepId);
            hashTable.Add("RoomId", RoomId);
            hashTable.Add("IceId", IceId);
            IList<TatBox> _TatBoxs = SqlMapper.QueryForList<TatBox>("TatBox.GetTatBoxInfo", hashTable);
            return _TatBoxs;
        }	
        //获取标本架信息
        public IList<GetTatBoxALLInfo> GetTatBoxALLInfo(long  Id, IList<short> Rows, IList<short> Columns, long TagId, IList<short> Status, IList<int> HspId, IList<int> DepId, long RoomId, long IceId)
        {
            // Uses the same nine keys and types as CheckTatBoxExists, but rows map to the separate
            // GetTatBoxALLInfo result type instead of TatBox.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("Rows", Rows);
            hashTable.Add("Columns", Columns);
            hashTable.Add("TagId", TagId);
            hashTable.Add("Status", Status);
            hashTable.Add("HspId", HspId);
            hashTable.Add("DepId", DepId);
            hashTable.Add("RoomId", RoomId);
            hashTable.Add("IceId", IceId);
            IList<GetTatBoxALLInfo> _TatBoxs = SqlMapper.QueryForList<GetTatBoxALLInfo>("TatBox.GetTatBoxALLInfo", hashTable);
            return _TatBoxs;
        }

        public int DelBoxInfo(long Id)
        {
            // Deletes through the DelBoxInfo statement with the bare id and returns the number of
            // rows removed.
            return SqlMapper.Delete("TatBox.DelBoxInfo", Id);
        }

        public IList<TatBox> GetTatBoxByStorage(long StorageId)
        {
            // StorageId is the bare parameter object rather than a map entry.
            return SqlMapper.QueryForList<TatBox>("TatBox.GetTatBoxByStorage", StorageId);
        }

        public IList<Int64> GetEmptyBoxId(long ShareId, Int32 SampleId, Int32 DepId)
        {
            // Each result row is a bare Int64 rather than a TatBox. ShareId is a long while
            // SampleId and DepId are Int32, all stored under the names the statement reads.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("ShareId", ShareId);
            hashTable.Add("SampleId", SampleId);
            hashTable.Add("DepId", DepId);
            return SqlMapper.QueryForList<Int64>("TatBox.GetEmptyBoxId",hashTable);
        }
    }
}
