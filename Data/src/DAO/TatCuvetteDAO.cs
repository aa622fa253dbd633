/*
 * Reads and writes cuvette records by running named iBATIS statements ("TatCuvette.*") through the
 * SqlMapper this class inherits from BaseIBatisDao; the SQL itself lives in the maps that the
 * configuration names. Each method passes one parameter object (a scalar, an entity, an id list or
 * a Hashtable) and returns the mapper's result without changing it. Hashtable keys become the
 * parameter names the mapped statement reads, so a key renamed here must be renamed in the map
 * too. The class holds no state of its own, and its methods can be called in any order.
 */
namespace Data.DAO
{
    #region 

    using System.Collections;
    using System.Collections.Generic;

    using Newtonsoft.Json;
    using IBatisNet.DataMapper;

    using Data.Common;
    using Data.Model;

    #endregion 

    /// <summary>
    /// TTatCuvetteDao : TatCuvette
    /// </summary>
	public class TatCuvetteDAO : BaseIBatisDao
	{
		/// <summary>
		/// Passing "SqlMap.config" to the base chooses the iBATIS configuration, so every statement
		/// id used below must be defined in the maps that file loads.
		/// </summary>
		public TatCuvetteDAO()
            : base("SqlMap.config") {
        }

        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette</returns>
        public TatCuvette SearchSingleTatCuvette(long Id)
        {
            // The non-generic QueryForObject returns object, and the cast turns a null result into
            // a null TatCuvette without throwing, so callers must be ready for null when no row
            // matches.
            TatCuvette _TatCuvette = (TatCuvette)SqlMapper.QueryForObject("TatCuvette.SearchSingleTatCuvette", Id);
            return _TatCuvette;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<PageKey> SearchTatCuvetteByWhere(TatCuvette _TatCuvette)
        {
            // The entity works only as a filter object whose properties the mapped statement
            // reads, and the rows come back as PageKey rather than TatCuvette.
            IList<PageKey> _TatCuvetteList = SqlMapper.QueryForList<PageKey>("TatCuvette.SearchTatCuvetteByWhere", _TatCuvette);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<TatCuvette> SearchTatCuvetteByContent(IList<long> Ids)
        {
            // The whole id list is the parameter object, so the mapped statement has to iterate it
            // itself; nothing here checks for an empty list.
            IList<TatCuvette> _TatCuvetteList = SqlMapper.QueryForList<TatCuvette>("TatCuvette.SearchTatCuvetteByContent", Ids);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，修改TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int UpdateTatCuvette(TatCuvette _TatCuvette)
        {
            // Update returns the number of rows changed, so 0 means no row matched the entity's
            // key.
            int iCount = SqlMapper.Update("TatCuvette.UpdateTatCuvette", _TatCuvette);
            return iCount;
        }
        
        /// <summary>
        /// 根据参数，添加TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        public void InsertTatCuvette(TatCuvette _TatCuvette)
        {
            // Whatever Insert returns is discarded, so the caller gets no generated key or row
            // count from this method.
            SqlMapper.Insert("TatCuvette.InsertTatCuvette", _TatCuvette);
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int SearchTatCuvetteCount(IList<long> Ids)
        {
            // The generic QueryForObject<int> converts the single scalar the statement selects
            // into an int.
            int count = SqlMapper.QueryForObject<int>("TatCuvette.SearchTatCuvetteCount", Ids);
            return count;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<TatCuvette> SearchTatCuvetteById(IList<long> Ids)
        {
            IList<TatCuvette> _TatCuvetteList = SqlMapper.QueryForList<TatCuvette>("TatCuvette.SearchTatCuvetteById", Ids);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int CheckTatCuvetteExists(long Id, IList<short> LineNum, IList<short> ColumnNum, IList<int> IceboxId, IList<int> ProfId, IList<short> Status, IList<short> RelationStatus)
        {
            // The scalar Id and six lists go into one Hashtable under the names the statement
            // uses; a Hashtable accepts null values, so a null list is passed through as null
            // rather than rejected.
            IDictionary _TatCuvette = new Hashtable();
			_TatCuvette.Add("Id", Id);
			_TatCuvette.Add("LineNum", LineNum);
			_TatCuvette.Add("ColumnNum", ColumnNum);
			_TatCuvette.Add("IceboxId", IceboxId);
			_TatCuvette.Add("ProfId", ProfId);
			_TatCuvette.Add("Status", Status);
			_TatCuvette.Add("RelationStatus", RelationStatus);
            // The caller gets a count rather than a bool and decides what counts as existing.
            int count = SqlMapper.QueryForObject<int>("TatCuvette.CheckTatCuvetteExists", _TatCuvette);
            return count;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<TatCuvette> SearchTatCuvetteByProfId(int ProfId)
        {
            // The bare ProfId int is the whole parameter object, so the map refers to it as a
            // single value.
            IList<TatCuvette> _TatCuvetteList = SqlMapper.QueryForList<TatCuvette>("TatCuvette.SearchTatCuvetteByProfId", ProfId);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<TatCuvette> SearchCuvetteListByIceboxId(int IceboxId)
        {
            // Same single-int pattern as SearchTatCuvetteByProfId, with the icebox id as the
            // parameter.
            IList<TatCuvette> _TatCuvetteList = SqlMapper.QueryForList<TatCuvette>("TatCuvette.SearchCuvetteListByIceboxId", IceboxId);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<TatCuvette> SearchAllCuvetteList(int ProfId)
        {
            // Takes ProfId like SearchTatCuvetteByProfId but runs a different mapped statement, so
            // the two can return different rows.
            IList<TatCuvette> _TatCuvetteList = SqlMapper.QueryForList<TatCuvette>("TatCuvette.SearchAllCuvetteList", ProfId);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>TatCuvette[]</returns>
        public IList<TatCuvette> SearchUnRelationCuvetteList(int ProfId)
        {
            // Another ProfId-only query; which rows count as unrelated is decided in the mapped
            // statement.
            IList<TatCuvette> _TatCuvetteList = SqlMapper.QueryForList<TatCuvette>("TatCuvette.SearchUnRelationCuvetteList", ProfId);
            return _TatCuvetteList;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>ComparerM[]</returns>
        public IList<ComparerM> CuvetteIceboxComparer(int IceboxId)
        {
            // The rows map to ComparerM instead of the cuvette entity.
            IList<ComparerM> Comparer = SqlMapper.QueryForList<ComparerM>("TatCuvette.CuvetteIceboxComparer", IceboxId);
            return Comparer;
        }
        
        /// <summary>
        /// 根据参数，批量修改
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int UpdateTatCuvetteList(IList<TatCuvette> UpdateTatCuvette, IList<TatCuvette> UpdateRelationStatus)
        {
            // Both lists go through the same UpdateTatCuvette statement one row at a time, this
            // list first and then the second; the method opens no transaction itself, and it
            // ignores each row count.
            foreach (TatCuvette data in UpdateTatCuvette)
			{
			    SqlMapper.Update("TatCuvette.UpdateTatCuvette", data);
			}
			
			foreach (TatCuvette data in UpdateRelationStatus)
			{
			    SqlMapper.Update("TatCuvette.UpdateTatCuvette", data);
            }
            
            // The result is 1 whatever happened, so two empty lists or updates that match no row
            // still return 1.
            return 1;
        }
        
        /// <summary>
        /// 根据参数，检索
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>GetSampleCount[]</returns>
        public IList<GetSampleCount> GetSampleCount(int ProfId, IList<int> IceboxId = null, int OnlyExpire = 0)
        {
            // The defaulted arguments are stored too, so GetSampleCount(5) sends {ProfId: 5,
            // IceboxId: null, OnlyExpire: 0} and the statement must cope with a null IceboxId.
            IDictionary _TatCuvette = new Hashtable();
            _TatCuvette.Add("ProfId", ProfId);
			_TatCuvette.Add("IceboxId", IceboxId);
			_TatCuvette.Add("OnlyExpire", OnlyExpire);
            IList<GetSampleCount> CountList = SqlMapper.QueryForList<GetSampleCount>("TatCuvette.GetSampleCount", _TatCuvette);
            return CountList;
        }
        
        /// <summary>
        /// 根据参数，把多个样本放到一个冰箱冰箱
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int SaveIceboxById(IList<long> Id, int IceboxId)
        {
            // The id list and the single target IceboxId go into one map, so every listed id gets
            // the same icebox in one Update call.
            IDictionary _TatKitMachineCalibrate = new Hashtable();
            _TatKitMachineCalibrate.Add("Id", Id);
            _TatKitMachineCalibrate.Add("IceboxId", IceboxId);
            // The returned number of rows changed can be smaller than Id.Count when some ids match
            // no row.
            int num = SqlMapper.Update("TatCuvette.SaveIceboxById", _TatKitMachineCalibrate);
            return num;
        }
        
        /// <summary>
        /// 根据参数，检索TatCuvette
        /// </summary>
        /// <param name="value">参数实体</param>
        /// <returns>int</returns>
        public int CheckNumberExists(long Id, string Number)
        {
            // Number and Id go into the map together, so the count statement can use both values.
            IDictionary _TatCuvette = new Hashtable();
			_TatCuvette.Add("Number", Number);
			_TatCuvette.Add("Id", Id);
            int count = SqlMapper.QueryForObject<int>("TatCuvette.CheckNumberExists", _TatCuvette);
            return count;
        }
	}
}
