/*
 * Reads and writes exam photo rows through iBATIS mapped statements named under the
 * CenterRegisterImge prefix. It uses the mapper that the base DAO builds from SqlMap.config. Each
 * method does one of two things: it passes its argument straight through as the statement
 * parameter, or it packs several filter values into a Hashtable whose keys are the parameter names
 * the statement reads. The class adds no fields of its own, so its methods share only the
 * inherited mapper and need no call order. The statements themselves decide what each filter value
 * means.
 */
using System;
using System.Collections.Generic;
using IBatisNet;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;


namespace Data.DAO
{
    public class CenterRegisterImgeDAO : Data.Common.BaseIBatisDao
    {
        /// <summary>
        /// Names the iBATIS configuration file the base DAO reads; every statement id used below
        /// must be defined in the maps that file loads.
        /// </summary>
        public CenterRegisterImgeDAO() : base("SqlMap.config") { }

        /// <summary>
        /// 根据主键查找体检照片
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>体检照片</returns>

		    public Data.Model.CenterRegisterImge SearchSingleCenterRegisterImge(long Id,string TimeLimit = "Cache")
        {
            // Keys must match the parameter names in the mapped statement exactly, because a
            // misspelled key is a plain string and is not caught at compile time.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			// TimeLimit falls back to "Cache" when the caller omits it and is passed on unchanged.
			ht.Add("TimeLimit",TimeLimit);

            Data.Model.CenterRegisterImge _CenterRegisterImge = SqlMapper.QueryForObject<Data.Model.CenterRegisterImge>("CenterRegisterImge.SearchSingleCenterRegisterImge", ht);
            return _CenterRegisterImge;
        }

        /// <summary>
        /// 根据查询条件查找体检照片,分页
        /// </summary>
        /// <param name="_CenterRegisterImge">体检照片</param>
        /// <returns>体检照片列表</returns>
        public IList<PageKey> SearchCenterRegisterImgeByWhere(Data.Model.CenterRegisterImge _CenterRegisterImge)
        {
            // The model object itself is the parameter, so its property values act as the search
            // and paging filters; rows come back as PageKey entries rather than full models.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("CenterRegisterImge.SearchCenterRegisterImgeByWhere", _CenterRegisterImge);
            return List;
		}

        /// <summary>
        /// 根据Id集查找体检照片
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检照片列表</returns>
        public IList<Data.Model.CenterRegisterImge> SearchCenterRegisterImgeByContent(IList<long> Ids)
        {
            // The Id list is the whole parameter object, so the statement must iterate it itself;
            // SearchCenterRegisterImgeById sends the same kind of list to a different statement.
            IList<Data.Model.CenterRegisterImge> List = SqlMapper.QueryForList<Data.Model.CenterRegisterImge>("CenterRegisterImge.SearchCenterRegisterImgeByContent", Ids);
            return List;
        }

		 /// <summary>
        /// 修改体检照片
        /// </summary>
        /// <param name="_CenterRegisterImge">体检照片</param>
        /// <returns>-1:更新异常;1:更新正常</returns>
        public int UpdateCenterRegisterImge(Data.Model.CenterRegisterImge _CenterRegisterImge)
        {
            // Returns the affected-row count that Update reports, so 0 means the statement changed
            // nothing.
            int i = SqlMapper.Update("CenterRegisterImge.UpdateCenterRegisterImge", _CenterRegisterImge);
            return i;
        }

        /// <summary>
        /// 添加体检照片
        /// </summary>
        /// <param name="_CenterRegisterImge">体检照片</param>
        public void InsertCenterRegisterImge(Data.Model.CenterRegisterImge _CenterRegisterImge)
        {
            // No value is returned; a failed insert surfaces only as an exception from the mapper.
            SqlMapper.Insert("CenterRegisterImge.InsertCenterRegisterImge", _CenterRegisterImge);
        }

	    /// <summary>
        /// 根据Id集查找体检照片的数量
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检照片数量</returns>
        public Int32 SearchCenterRegisterImgeCount(IList<long> Ids)
        {
            // Scalar count over an Id list; when the Ids are distinct, comparing it with the list
            // length shows whether every Id has a row.
            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterRegisterImge.SearchCenterRegisterImgeCount", Ids);
            return _result;
        }
		/// <summary>
        /// 根据Id集查找体检照片
        /// </summary>
        /// <param name="Ids">主键Id集</param>
        /// <returns>体检照片列表</returns>
        public IList<Data.Model.CenterRegisterImge> SearchCenterRegisterImgeById(IList<long> Ids)
        {
            IList<Data.Model.CenterRegisterImge> List = SqlMapper.QueryForList<Data.Model.CenterRegisterImge>("CenterRegisterImge.SearchCenterRegisterImgeById", Ids);
            return List;
        }

		/// <summary>
        /// 判断记录是否存在
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns>0不存在，1存在</returns>
        public Int32 CheckCenterRegisterImgeExists(long Id,long RegisterId,long BarcodeGroupId)
        {
            // All three keys are always added, even when a caller has no real value for one, so
            // the statement sees a uniform map and must itself decide which values to ignore.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id", Id);
			ht.Add("RegisterId", RegisterId);
			ht.Add("BarcodeGroupId", BarcodeGroupId);

            Int32 _result = SqlMapper.QueryForObject<Int32>("CenterRegisterImge.CheckCenterRegisterImgeExists", ht);
            return _result;
        }

		/// <summary>
        /// 根据查询条件查找体检照片
        /// </summary>
        /// <returns>体检照片列表</returns>
        public IList<Data.Model.CenterRegisterImge> GetCenterRegisterImgeInfo(long Id,long RegisterId,string TimeLimit,long BarcodeGroupId = -1)
        {						
			// BarcodeGroupId defaults to -1 when omitted and is sent like any other value;
			// TimeLimit has no default here, unlike in SearchSingleCenterRegisterImge.
			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			ht.Add("RegisterId",RegisterId);
			ht.Add("TimeLimit",TimeLimit);
			ht.Add("BarcodeGroupId",BarcodeGroupId);
						
            IList<Data.Model.CenterRegisterImge> List = SqlMapper.QueryForList<Data.Model.CenterRegisterImge>("CenterRegisterImge.GetCenterRegisterImgeInfo", ht);
            return List;
        }
        /// <summary>
        /// 根据查询条件查询照片列表
        /// </summary>
        /// <returns>照片列表</returns>
        public IList<string> GetCenterRegisterImgeInfoByBarcode(string TimeLimit, string Barcode)
        {
            // Only two keys are sent, and each row the statement returns maps to one plain string
            // instead of a model.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Barcode", Barcode);
            IList<string> List = SqlMapper.QueryForList<string>("CenterRegisterImge.GetCenterRegisterImgeInfoByBarcode", ht);
            return List;
        }


		/// <summary>
		/// 按登记主键删除照片表
		/// </summary>
		/// <param name="Id">登记主键</param>
		/// <returns>删除条数</returns>
	    public Int32 DelCenterRegisterById(long Id)
	    {
            // Passes the bare Id as the parameter and returns the count of deleted rows, so 0
            // means nothing matched.
            return SqlMapper.Delete("CenterRegisterImge.DelCenterRegisterById", Id);
        }
		
		/// <summary>
        /// 根据查询条件查询照片编号集
        /// </summary>
        /// <returns>体检照片编号集</returns>
        public IList<long> GetCenterRegisterImgeIdInfo(long Id,long RegisterId,string TimeLimit,long BarcodeGroupId = -1)
        {						
 			// Takes the same four keys and defaults as GetCenterRegisterImgeInfo, but the
 			// statement maps each row to a long Id, which suits callers that then load or count by
 			// Id list.
 			System.Collections.IDictionary ht = new System.Collections.Hashtable();
			ht.Add("Id",Id);
			ht.Add("RegisterId",RegisterId);
			ht.Add("TimeLimit",TimeLimit);
			ht.Add("BarcodeGroupId",BarcodeGroupId);
						
           IList<long> List = SqlMapper.QueryForList<long>("CenterRegisterImge.GetCenterRegisterImgeIdInfo", ht);
            return List;
        }

        /// <summary>
		/// 根据查询条件查询照片编号集
		/// </summary>
		/// <param name="TimeLimit">时间范围</param>
		/// <param name="Barcode">登记条形码</param>
		/// <returns>体检照片编号集</returns>
        public IList<long> GetCenterRegisterImgeIdInfoByBarcode(string TimeLimit,string Barcode)
        {
            // Id counterpart of GetCenterRegisterImgeInfoByBarcode: it sends the same two keys,
            // but the rows map to long Ids.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Barcode", Barcode);
            IList<long> List = SqlMapper.QueryForList<long>("CenterRegisterImge.GetCenterRegisterImgeIdInfoByBarcode", ht);
            return List;
        }
    }
}
