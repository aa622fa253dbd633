/*
 * Reads and writes PreRegister rows through the PreRegister statement map, each method forwarding
 * to the inherited SqlMapper. Besides the usual single, list, count and filter lookups,
 * SearchRegisterInfoByWhere returns only Int64 ids for a set of search conditions.
 * SearchRegisterInfoByContent takes an id list with TimeLimit and HspId and returns
 * SearchRegisterInfoByContent rows. TimeLimit travels as a plain string key;
 * SearchSinglePreRegister has no default for it, while CheckPreRegisterExists defaults it to
 * "Cache".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using Data.Model;

namespace Data.DAO
{
    public class PreRegisterDAO : BaseIBatisDao
    {
         public PreRegisterDAO()
            : base("SqlMap.config")
        {

        }

         /// <summary>
         /// TimeLimit has no default here and is stored under its key exactly as given, null
         /// included.
         /// </summary>
         public PreRegister SearchSinglePreRegister(Int64 Id,string TimeLimit)
         {
            Hashtable _ht = new Hashtable();
            _ht.Add("Id",Id);
            _ht.Add("TimeLimit",TimeLimit);

             PreRegister _Result = SqlMapper.QueryForObject<PreRegister>("PreRegister.SearchSinglePreRegister", _ht);
            return _Result;
         }
         /// <summary>
         /// The model object is the filter, and PageKey rows are returned.
         /// </summary>
         public IList<PageKey> SearchPreRegisterByWhere(PreRegister _PreRegister)
         {
             IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("PreRegister.SearchPreRegisterByWhere", _PreRegister);
             return _Result;
         }

         public IList<PreRegister> SearchPreRegisterByContent(IList<Int64> Ids)
         {
             IList<PreRegister> _Result = SqlMapper.QueryForList<PreRegister>("PreRegister.SearchPreRegisterByContent", Ids);
             return _Result;
         }

         /// <summary>
         /// Returns the affected-row count from Update.
         /// </summary>
         public int UpdatePreRegister(PreRegister _PreRegister)
         {
             return SqlMapper.Update("PreRegister.UpdatePreRegister", _PreRegister);
         }

         public void InsertPreRegister(PreRegister _PreRegister)
         {
             SqlMapper.Insert("PreRegister.InsertPreRegister", _PreRegister);
         }

         /// <summary>
         /// Returns one scalar over the id list, which is passed as the only parameter.
         /// </summary>
         public int SearchPreRegisterCount(IList<Int64> Ids)
         {
             return SqlMapper.QueryForObject<int>("PreRegister.SearchPreRegisterCount", Ids); 
         }


         public IList<PreRegister> SearchPreRegisterById(IList<Int64> Ids)
         {
             IList<PreRegister> _Result = SqlMapper.QueryForList<PreRegister>("PreRegister.SearchPreRegisterById", Ids);
             return _Result; 
         }

         /// <summary>
         /// DepId and Status are lists and the other ids are single values. TimeLimit defaults to
         /// "Cache" and is the one key this method adds beyond GetPreRegisterInfo's seven.
         /// </summary>
         public int CheckPreRegisterExists(Int64 Id, Int64 PreId, Int64 OperaId, IList<int> DepId, Int64 BarcodeId, Int64 ApplyId, IList<short> Status, string TimeLimit = "Cache")
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
            _ht.Add("PreId",PreId);
            _ht.Add("OperaId",OperaId);
            _ht.Add("DepId",DepId);
            _ht.Add("BarcodeId",BarcodeId);
            _ht.Add("ApplyId",ApplyId);
            _ht.Add("Status",Status);
            _ht.Add("TimeLimit",TimeLimit);
            
             int _Result = SqlMapper.QueryForObject<int>("PreRegister.CheckPreRegisterExists", _ht);
            return _Result; 
         }


         /// <summary>
         /// Takes no TimeLimit, so its Hashtable holds seven keys, while CheckPreRegisterExists
         /// sends eight.
         /// </summary>
         public IList<PreRegister> GetPreRegisterInfo(Int64 Id, Int64 PreId, Int64 OperaId, IList<int> DepId, Int64 BarcodeId, Int64 ApplyId, IList<short> Status)
         {
            Hashtable _ht = new Hashtable();
            
            _ht.Add("Id",Id);
            _ht.Add("PreId",PreId);
            _ht.Add("OperaId",OperaId);
            _ht.Add("DepId",DepId);
            _ht.Add("BarcodeId",BarcodeId);
            _ht.Add("ApplyId",ApplyId);
            _ht.Add("Status",Status);;

             IList<PreRegister> _Result = SqlMapper.QueryForList<PreRegister>("PreRegister.GetPreRegisterInfo", _ht);
            return _Result;
         }

        
        /// <summary>
        /// Ten search values go into the Hashtable. TimeLimit is the first parameter but its key is
        /// added partway through, which has no effect because a Hashtable is read by key, not by
        /// order. DepId and GroupId are single ints here, unlike the DepId list in
        /// CheckPreRegisterExists.
        /// </summary>
        public IList<Int64> SearchRegisterInfoByWhere(string TimeLimit, string BeginTime, string EndTime, string PatientName, string Barcode, int HspId, short SearchSelf, Int64 OperaId, int DepId, int GroupId)
        {
            Hashtable _ht = new Hashtable();
            _ht.Add("BeginTime", BeginTime);
            _ht.Add("EndTime", EndTime);
            _ht.Add("PatientName", PatientName);
            _ht.Add("Barcode", Barcode);
            _ht.Add("HspId", HspId);
            _ht.Add("SearchSelf", SearchSelf);
            _ht.Add("OperaId", OperaId);
            _ht.Add("TimeLimit", TimeLimit);
            _ht.Add("DepId", DepId);
            _ht.Add("GroupId", GroupId);

            // Only Int64 ids come back, one per row the statement selects.
            IList<Int64> _Result = SqlMapper.QueryForList<Int64>("PreRegister.SearchRegisterInfoByWhere", _ht);
            return _Result;
        }

        /// <summary>
        /// 返回登记信息
        /// </summary>
        /// <param name="TimeLimit"></param>
        /// <param name="Ids"></param>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<SearchRegisterInfoByContent> SearchRegisterInfoByContent(string TimeLimit,IList<Int64> Ids,int HspId)
        {
            // The id list is sent under Ids, alongside TimeLimit and HspId.
            Hashtable ht = new Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Ids", Ids);
            ht.Add("HspId", HspId);

            // The statement id is SearchRegisterGroupInfoByContent rather than the method's name,
            // so a rename in the map must be matched in this string.
            IList<SearchRegisterInfoByContent> _Result = SqlMapper.QueryForList<SearchRegisterInfoByContent>("PreRegister.SearchRegisterGroupInfoByContent", ht);
            return _Result;
        }
    }
}
