/*
 * Reads and writes the lab test item dictionary. Each method runs one iBATIS.NET mapped statement
 * in the DictItem namespace and returns what the mapper gives back. AddDictItem and EditDictItem
 * first replace the item with the result of FilterHelper.ObjTrimString. They then copy the same
 * eleven fields into a Hashtable, so both write paths bind identical parameter names. The
 * remaining methods are thin queries that pass a scalar, an id list, a small Hashtable or a
 * StaInfectiousDisease object as the parameter. The class declares no fields, so calls do not
 * depend on one another's order.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// SqlMapper, which every method here calls, is inherited from BaseIBatisDao rather than
    /// declared in this class.
    /// </summary>
    public class DictItemDAO:BaseIBatisDao
    {
        /// <summary>
        /// The constructor only names the SqlMap.config file for the base class; every statement id
        /// used below has to be defined in the maps that configuration loads.
        /// </summary>
        public DictItemDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// 查询院内检验项目字典信息
        /// </summary>
        /// <returns></returns>
        public IList<DictItem> SearchDictItem(short Status = -1)
        {
            // Status is passed as the bare parameter object, so the statement receives the short
            // value itself. When a caller omits it the value is -1, and what -1 selects is decided
            // in the mapped SQL, not here.
            IList<DictItem> listDictItem = SqlMapper.QueryForList<DictItem>("DictItem.SearchDictItem", Status);
            return listDictItem;
        }

        /// <summary>
        /// 编辑检验字典项目
        /// </summary>
        /// <returns>受此语句影响的行数</returns>
        public int EditDictItem(DictItem item)
        {
            // The parameter table uses explicit named keys instead of the DictItem itself, so the
            // statement binds exactly these eleven values, with Id among them.
            Hashtable param = new Hashtable();

            // The argument variable is replaced by whatever ObjTrimString returns, and every value
            // below is read from that returned object rather than from the caller's original
            // reference.
            item = FilterHelper.ObjTrimString(item);

            param.Add("Id", item.Id);
            param.Add("Name", item.Name);
            param.Add("EngName", item.EngName);
            param.Add("WbCode", item.WbCode);
            param.Add("PyCode", item.PyCode);
            param.Add("Unit", item.Unit);
            param.Add("Status", item.Status);
            param.Add("Type", item.Type);
            param.Add("ScopeType", item.ScopeType);
            param.Add("Expression", item.Expression);
            param.Add("MethodId", item.MethodId);

            int result = 0;
            // If Update throws, the empty catch leaves result at 0. A return of 0 therefore covers
            // both a failed statement and an Id that matched no row.
            try
            {
                // Update returns the number of rows the statement affected, so a successful call
                // normally yields 0 or more.
                result = SqlMapper.Update("DictItem.UpdateDictItem", param);
            }
            catch (Exception)
            { }
            return result;
        }

        /// <summary>
        /// 新增字典检验项目
        /// </summary>
        /// <returns>受此语句影响的行数</returns>
        public int AddDictItem(DictItem item)
        {
            // These are the same eleven keys as in EditDictItem, so one DictItem produces the same
            // values on insert and on update. Id is bound here too, so whatever value the caller
            // set on the item reaches the insert statement.
            Hashtable param = new Hashtable();

            item = FilterHelper.ObjTrimString(item);

            param.Add("Id", item.Id);
            param.Add("Name", item.Name);
            param.Add("EngName", item.EngName);
            param.Add("WbCode", item.WbCode);
            param.Add("PyCode", item.PyCode);
            param.Add("Unit", item.Unit);
            param.Add("Status", item.Status);
            param.Add("Type", item.Type);
            param.Add("ScopeType", item.ScopeType);
            param.Add("Expression", item.Expression);
            param.Add("MethodId", item.MethodId);

            // The value Insert returns is discarded, and the method returns 1 once the insert
            // completes. Nothing here catches an exception from the insert, so it propagates to
            // the caller, unlike the edit path.
            SqlMapper.Insert("DictItem.AddDictItem", param);
            return 1;
        }

        /// <summary>
        /// 查询与某种仪器关联的检验项目
        /// </summary>
        /// <returns></returns>
        public IList<SearchDictItem> SearchDictItemWhereGroupId(long GroupId)
        {
            // GroupId is passed unchanged as the parameter object. Rows are mapped to the
            // SearchDictItem model, which is a separate type from DictItem.
            IList<SearchDictItem> listDictItem = SqlMapper.QueryForList<SearchDictItem>("DictItem.SearchDictItemWhereGroupId", GroupId);
            return listDictItem;
        }

        /// <summary>
        /// 查询全部的检验项目
        /// </summary>
        /// <returns></returns>
        public IList<SearchDictItem> SearchAllDictItem()
        {
            // A null parameter object means the statement takes no inputs; the full result comes
            // back in the SearchDictItem shape.
            IList<SearchDictItem> listDictItem = SqlMapper.QueryForList<SearchDictItem>("DictItem.SearchAllDictItem", null);
            return listDictItem;
        }

        /// <summary>
        /// 查询检验项目信息
        /// </summary>
        /// <returns>项目列表</returns>
        public IList<DictItem> SearchItemList()
        {
            // This is the same no-parameter pattern as SearchAllDictItem, but rows are mapped to
            // DictItem instead.
            IList<DictItem> list = SqlMapper.QueryForList<DictItem>("DictItem.SearchItemList", null);
            return list;
        }

        /// <summary>
        /// 获取检验项目的五笔和拼音码的信息
        /// </summary>
        /// <returns></returns>
        public IList<SearchWbAndPyCode> SearchItemWbAndPyCodeList()
        {
            // Rows come back as SearchWbAndPyCode, the same model
            // DictMediDAO.SearchMediWbAndPyCodeList uses for drugs.
            IList<SearchWbAndPyCode> list = SqlMapper.QueryForList<SearchWbAndPyCode>("DictItem.SearchItemWbAndPyCode", null);
            return list;
        }

        /// <summary>
        /// 获取项目信息
        /// </summary>
        /// <param name="itemIds">项目id</param>
        /// <returns>项目信息列表</returns>
        public IList<DictItem> GetItemInfo(IList<long> itemIds)
        {
            // The whole id list is the parameter object, so the mapped SQL must iterate it itself.
            // How an empty list behaves depends on that SQL.
            IList<DictItem> list = SqlMapper.QueryForList<DictItem>("DictItem.GetItemInfo", itemIds);
            return list;
        }

        /// <summary>
        /// 根据仪器id获取检验项目列表
        /// </summary>
        /// <param name="MachineId">仪器id</param>
        /// <returns>检验项目列表</returns>
        public IList<SearchItemByMachineId> SearchItemByMachineId(int MachineId)
        {
            // MachineId is an int here, while the GroupId lookup above takes a long; each is
            // passed through unchanged.
            IList<SearchItemByMachineId> list = SqlMapper.QueryForList<SearchItemByMachineId>("DictItem.SearchItemByMachineId", MachineId);
            return list;
        }

        /// <summary>
        /// 获取一条记录的项目名称
        /// </summary>
        /// <param name="Id">项目ID</param>
        /// <returns>项目名称</returns>
        public String SearchSingleItemNameById(int Id)
        {
            // The untyped QueryForObject result is cast to String. If the statement yields no row
            // the cast gives null, and if it yields a non-string value the cast throws
            // InvalidCastException.
            String ItemName = (String)SqlMapper.QueryForObject("DictItem.SearchSingleItemNameById", Id);
            return ItemName;
        }

        
        /// <summary>
        /// 检查新增项目基本信息是否能够带入
        /// </summary>
        /// <returns></returns>
        public int CheckDictItemExists(String EngName, String Unit, int MethodId, IList<long> NotId , String Name, long Id, IList<short> Status, IList<short> Type, IList<short> ScopeType)
        {
            // Scalar filters (Name, EngName, Unit, Id, MethodId) and list filters (Status, Type,
            // ScopeType, NotId) share one table. The list entries reach the statement as IList
            // objects, so any matching against several values happens in the SQL. The method
            // returns the single int the statement selects.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Name", Name);
            paraDic.Add("EngName", EngName);
            paraDic.Add("Unit", Unit);
            paraDic.Add("Id", Id);
            paraDic.Add("Status", Status);
            paraDic.Add("Type", Type);
            paraDic.Add("ScopeType", ScopeType);
            paraDic.Add("NotId", NotId);
            paraDic.Add("MethodId", MethodId);

            return SqlMapper.QueryForObject<int>("DictItem.CheckDictItemExists", paraDic);
        }
        

        /// <summary>
        /// <para>根据Id,查询一条DictItem记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictItem</returns>
        public Data.Model.DictItem SearchSingleDictItem(long Id)
        {
            // This is a single-row lookup by primary key, typed directly as DictItem through the
            // generic QueryForObject.
            Data.Model.DictItem _DictItem = SqlMapper.QueryForObject<Data.Model.DictItem>("DictItem.SearchSingleDictItem", Id);
            return _DictItem;
        }

        

        /// <summary>
        /// <para>项目的样本要求.</para>
        /// </summary>
        /// <param name="Ids">检验项目Id</param>
        /// <returns>DictItem</returns>
        public IList<GetItemSampleInfo> GetItemSampleInfo(IList<long> Ids)
        {
            // The id list is passed whole; each row is mapped to GetItemSampleInfo rather than to
            // DictItem.
            IList<GetItemSampleInfo> _GetItemSampleInfo = SqlMapper.QueryForList<GetItemSampleInfo>("DictItem.GetItemSampleInfo", Ids);
            return _GetItemSampleInfo;
        }

        /// <summary>
        /// <para>检验项目医嘱显示.</para>
        /// </summary>
        /// <param name="Id">检验项目Id</param>
        /// <param name="HspId">医院Id</param>
        /// <returns>DictItem</returns>
        public IList<GetItemByHspId> GetItemByHspId(IList<int> Id, int HspId)
        {
            // An int list of item ids and a scalar hospital id share one table, so the statement
            // can filter on both in a single query.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("HspId", HspId);
            IList<GetItemByHspId> _GetItemByHspId = SqlMapper.QueryForList<GetItemByHspId>("DictItem.GetItemByHspId", paraDic);
            return _GetItemByHspId;
        }

        
        /// <summary>
        /// <para>自定义查询传染病登记报告表.</para>
        /// </summary>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="PatientType">患者类型</param>
        /// <param name="ApplyDep">录入科室</param>
        /// <param name="HspId">医院id</param>
        /// <returns>IList<Hashtable></returns>
        public IList<Hashtable> PStaInfectiousDisease(String BeginTime, String EndTime, Int16 PatientType, Int64 ApplyDep, int HspId)
        {
            // The filters are packed into a StaInfectiousDisease object, so the statement reads
            // them as properties. BeginTime and EndTime pass through as strings with no parsing,
            // so their format must be one the SQL accepts.
            StaInfectiousDisease oParam = new StaInfectiousDisease();
            oParam.BeginTime = BeginTime;
            oParam.EndTime = EndTime;
            oParam.PatientType = PatientType;
            oParam.ApplyDep = ApplyDep;
            oParam.HspId = HspId;

            // Asking for Hashtable rows yields one dictionary per result row, keyed by column
            // name, so callers read columns by name without a typed model.
            IList<Hashtable> list = SqlMapper.QueryForList<Hashtable>("DictItem.PStaInfectiousDisease", oParam);
            return list;
        }
    }
}
