/*
 * Reads and writes the instrument type dictionary through statements in the DictMachineType
 * namespace. The list queries take null, a model object used as a filter, an id list, or a
 * Hashtable of filters. SearchDictMachineTypeByWhere returns PageKey rows only, while
 * SearchDictMachineTypeByContent loads DictMachineTypeInfo rows for a list of ids. The update and
 * insert methods pass the model straight through, with no string trimming step.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using IBatisNet.DataMapper;
using Data.Model;

namespace Data.DAO
{
    public class DictMachineTypeDAO:BaseIBatisDao
    {
        public DictMachineTypeDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// <para>查询所有检验机器.</para>
        /// </summary>
        /// <returns>IList<DictMachineType></returns>
        public IList<Data.Model.DictMachineType> SearchDictMachineType()
        {
            IList<Data.Model.DictMachineType> _IList_DictMachineType;
            // A null parameter means the statement takes no filter and returns its whole result as
            // DictMachineType rows.
            _IList_DictMachineType = SqlMapper.QueryForList<Data.Model.DictMachineType>("DictMachineType.SearchDictMachineType", null);
            return _IList_DictMachineType;
        }

        /// <summary>
        /// <para>查询国际器械分类.</para>
        /// </summary>
        /// <param name="_DictMachineType">DictMachineType</param>
        /// <returns>IList<PageIds></returns>
        public IList<PageKey> SearchDictMachineTypeByWhere(Data.Model.DictMachineType _DictMachineType)
        {
            // The model instance acts as the filter object, and only PageKey rows are returned.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DictMachineType.SearchDictMachineTypeByWhere", _DictMachineType);
            return list;
        }

        /// <summary>
        /// <para>查询国际器械分类.</para>
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>IList<DictMachineTypeInfo></returns>
        public IList<Data.Model.DictMachineTypeInfo> SearchDictMachineTypeByContent(IList<long> Ids)
        {
            IList<Data.Model.DictMachineTypeInfo> _IList_DictMachineTypeInfo;
            // Rows are mapped to DictMachineTypeInfo, a different model from the DictMachineType
            // used by the other queries.
            _IList_DictMachineTypeInfo = SqlMapper.QueryForList<Data.Model.DictMachineTypeInfo>("DictMachineType.SearchDictMachineTypeByContent", Ids);
            return _IList_DictMachineTypeInfo;
        }

        /// <summary>
        /// <para>修改DictMachineType（根据主键）.</para>
        /// </summary>
        /// <param name="_DictMachineType">DictMachineType</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictMachineType(Data.Model.DictMachineType _DictMachineType)
        {
            // Returns the affected row count from the mapper; 0 means nothing matched.
            int result = SqlMapper.Update("DictMachineType.UpdateDictMachineType", _DictMachineType);
            return result;
        }

        /// <summary>
        /// <para>新增DictMachineType.</para>
        /// </summary>
        /// <param name="_DictMachineType">DictMachineType</param>
        public void InsertDictMachineType(Data.Model.DictMachineType _DictMachineType)
        {
            // No value is returned, and exceptions from the insert propagate to the caller.
            SqlMapper.Insert("DictMachineType.InsertDictMachineType", _DictMachineType);
        }

        /// <summary>
        /// 查询仪器集合,根据仪器是否启用
        /// </summary>
        /// <param name="Status">仪器状态</param>
        /// <returns>仪器集合</returns>
        public IList<DictMachineType> SearchMachineType(short Status)
        {
            // Status is wrapped in a Hashtable under the key "Status", so the statement reads it
            // by name. This differs from DictItemDAO.SearchDictItem, which passes its short
            // directly.
            Hashtable paraHt = new Hashtable();
            paraHt.Add("Status", Status);
            IList<DictMachineType> list = SqlMapper.QueryForList<DictMachineType>("DictMachineType.SearchMachineType", paraHt);
            return list;
        }

        /// <summary>
        /// 获取仪器
        /// </summary>
        /// <param name="Id">仪器类型</param>
        /// <param name="Status">仪器状态</param>
        /// <param name="Type">仪器分类</param>
        /// <param name="Validity">是否在设备有效时间</param>
        /// <returns>仪器信息列表</returns>
        public IList<DictMachineType> GetDictMachineTypeInfo(IList<int> Id,IList<short> Status,IList<short> Type,IList<int> Validity)
        {
            // All four filters are lists, Validity included as a list of ints. Each reaches the
            // statement as an IList, so the SQL decides how several values or an empty list are
            // matched.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("Status", Status);
            paraDic.Add("Type", Type);
            paraDic.Add("Validity", Validity);
            IList<DictMachineType> list = SqlMapper.QueryForList<DictMachineType>("DictMachineType.GetDictMachineTypeInfo", paraDic);
            return list;
        }


        /// <summary>
        /// <para>根据Id,查询一条DictMachineType记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictMachineType</returns>
        public Data.Model.DictMachineType SearchSingleDictMachineType(long Id)
        {
            // Single-row lookup by a long key, typed as DictMachineType.
            Data.Model.DictMachineType _DictMachineType = SqlMapper.QueryForObject<Data.Model.DictMachineType>("DictMachineType.SearchSingleDictMachineType", Id);
            return _DictMachineType;
        }

        /// <summary>
        /// <para>根据医院查询检测的仪器.</para>
        /// </summary>
        /// <param name="HspId">医院Id</param>
        /// <returns>DictMachineType</returns>
        public IList<DictMachineType> GetDictMachineTypeByHspId(int HspId)
        {
            // HspId is passed as the bare parameter object; the statement's matching rows come
            // back as DictMachineType.
            IList<DictMachineType> _DictMachineType = SqlMapper.QueryForList<DictMachineType>("DictMachineType.GetDictMachineTypeByHspId", HspId);
            return _DictMachineType;
        }
    }
}
