/*
 * Reads and writes the purpose records attached to method groups through the inherited iBATIS.NET
 * SqlMapper. Each method is a single statement call, with no parameter, an entity, an id list or a
 * rule id as the parameter object. The rows map to DictGroupPurpose, PageKey or dedicated result
 * types depending on the statement. Writes send the entity unchanged and open no transaction.
 */
namespace Data.DAO
{
    using Data.Common;
    using Data.Model;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data.Common;

    public class DictGroupPurposeDAO : BaseIBatisDao
    {
        #region DictGroupPurposeDAO

        /// <summary>
        /// The base constructor binds the DAO to the "SqlMap.config" configuration.
        /// </summary>
        public DictGroupPurposeDAO() : base("SqlMap.config") { }
        #endregion

        #region SearchDictGroupPurpose
        /// <summary>
        /// 按条件从数据库查询检验项目方法组用途记录
        /// </summary>
        /// <returns>实体类列表</returns>
        public IList<DictGroupPurpose> SearchDictGroupPurpose()
        {
            // This takes no parameter and returns every row as DictGroupPurpose.
            IList<DictGroupPurpose> _DictGroupPurposeList = SqlMapper.QueryForList<DictGroupPurpose>("DictGroupPurpose.SearchDictGroupPurpose", null);

            return _DictGroupPurposeList;
        }
        #endregion SearchDictGroupPurpose
        #region SearchDictGroupPurposeByWhere

        /// <summary>
        /// 按条件从数据库查询检验项目方法组用途记录
        /// </summary>
        /// <param name="_DictGroupPurpose">检验项目方法组用途实体类</param>
        /// <returns>实体类列表</returns>
        public IList<PageKey> SearchDictGroupPurposeByWhere(DictGroupPurpose _DictGroupPurpose)
        {
            // The entity is the filter parameter, and the rows are mapped to PageKey.
            IList<PageKey> _DictGroupPurposeList = SqlMapper.QueryForList<PageKey>("DictGroupPurpose.SearchDictGroupPurposeByWhere", _DictGroupPurpose);

            return _DictGroupPurposeList;
        }
        #endregion SearchDictGroupPurposeByWhere
        #region SearchDictGroupPurposeByContent
        /// <summary>
        /// 按条件从数据库查询检验项目方法组用途记录
        /// </summary>
        /// <param name="Ids">编号列表</param>
        /// <returns>实体类列表</returns>
        public IList<SearchDictGroupPurposeByContent> SearchDictGroupPurposeByContent(IList<long> Ids)
        {
            // The whole id list is the parameter, and the rows are mapped to the
            // SearchDictGroupPurposeByContent result type.
            IList<SearchDictGroupPurposeByContent> _DictGroupPurposeList = SqlMapper.QueryForList<SearchDictGroupPurposeByContent>("DictGroupPurpose.SearchDictGroupPurposeByContent", Ids);

            return _DictGroupPurposeList;
        }
        #endregion SearchDictGroupPurposeByContent
        #region UpdateDictGroupPurpose
        /// <summary>
        /// 更新检验项目方法组用途记录
        /// </summary>
        /// <param name="_DictGroupPurpose">检验项目方法组用途实体类</param>
        /// <returns>更新的条数</returns>
        public int UpdateDictGroupPurpose(DictGroupPurpose _DictGroupPurpose)
        {
            // The entity is sent untrimmed, and the count of changed rows is returned.
            return SqlMapper.Update("DictGroupPurpose.UpdateDictGroupPurpose", _DictGroupPurpose);
        }
        #endregion UpdateDictGroupPurpose
        #region InsertDictGroupPurpose

        /// <summary>
        /// 插入检验项目方法组用途记录
        /// </summary>
        /// <param name="_DictGroupPurpose">检验项目方法组用途实体类</param>
        public void InsertDictGroupPurpose(DictGroupPurpose _DictGroupPurpose)
        {
            // Insert's return value is not passed back to the caller.
            SqlMapper.Insert("DictGroupPurpose.InsertDictGroupPurpose", _DictGroupPurpose);
        }
        #endregion InsertDictGroupPurpose

        #region SearchGroupPurpose

        /// <summary>
        /// 显示方法组对应用途信息
        /// </summary>
        /// <returns>方法组对应用途列表</returns>
        public IList<SearchGroupPurpose> SearchGroupPurpose()
        {
            // This takes no parameter, and the rows are mapped to the SearchGroupPurpose result
            // type.
            IList<SearchGroupPurpose> DtpList = SqlMapper.QueryForList<SearchGroupPurpose>("DictGroupPurpose.SearchGroupPurpose", null);

            return DtpList;
        }
        #endregion SearchGroupPurpose

        #region GetNoBarcodePurpose
        /// <summary>
        /// 获取不需要条码的方法组编码
        /// </summary>
        /// <param name="RuleId">规则编码</param>
        /// <returns>方法组实体集合</returns>
        public IList<DictGroupPurpose> GetNoBarcodePurpose(int RuleId)
        {
            // The rule id is the only parameter, and the matching rows come back as
            // DictGroupPurpose.
            IList<DictGroupPurpose> MsgList = SqlMapper.QueryForList<DictGroupPurpose>("DictGroupPurpose.GetNoBarcodePurpose", RuleId);

            return MsgList;
        }
        #endregion GetNoBarcodePurpose
    }
}
