/*
 * Reads and writes susceptibility templates through statements in the DictMediTemplate namespace.
 * The paging query returns PageKey rows, and the ByContent and ById methods load DictMediTemplate
 * rows for an id list. CheckDictMediTemplateExists and GetDictMediTemplateInfo take the same five
 * filters in the same order and put them under the same keys. Update and insert pass the model
 * through with no trimming or defaulting step.
 */
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using IBatisNet.DataMapper;
using Data.Model;

namespace Data.DAO
{
    public class DictMediTemplateDAO:BaseIBatisDao
    {
        public DictMediTemplateDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// <para>根据Id,查询一条DictMediTemplate记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictMediTemplate</returns>
        public Data.Model.DictMediTemplate SearchSingleDictMediTemplate(long Id)
        {
            // Single-row lookup by a long key, typed as DictMediTemplate.
            Data.Model.DictMediTemplate _DictMediTemplate = SqlMapper.QueryForObject<Data.Model.DictMediTemplate>("DictMediTemplate.SearchSingleDictMediTemplate", Id);
            return _DictMediTemplate;
        }

        /// <summary>
        /// <para>查询药敏模板.</para>
        /// </summary>
        /// <param name="_DictMediTemplate">DictMediTemplate</param>
        /// <returns>IList<PageIds></returns>
        public IList<PageKey> SearchDictMediTemplateByWhere(Data.Model.DictMediTemplate _DictMediTemplate)
        {
            // The model instance is the filter object; only PageKey rows are returned.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DictMediTemplate.SearchDictMediTemplateByWhere", _DictMediTemplate);
            return list;
        }

        /// <summary>
        /// <para>查询药敏模板.</para>
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>IList<DictMediTemplateInfo></returns>
        public IList<Data.Model.DictMediTemplate> SearchDictMediTemplateByContent(IList<long> Ids)
        {
            IList<Data.Model.DictMediTemplate> _IList_DictMediTemplateInfo;
            // The id list is passed whole and the rows come back as DictMediTemplate.
            _IList_DictMediTemplateInfo = SqlMapper.QueryForList<Data.Model.DictMediTemplate>("DictMediTemplate.SearchDictMediTemplateByContent", Ids);
            return _IList_DictMediTemplateInfo;
        }

        /// <summary>
        /// <para>修改DictMediTemplate（根据主键）.</para>
        /// </summary>
        /// <param name="_DictMediTemplate">DictMediTemplate</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictMediTemplate(Data.Model.DictMediTemplate _DictMediTemplate)
        {
            // Returns the affected row count; 0 means no row matched.
            int result = SqlMapper.Update("DictMediTemplate.UpdateDictMediTemplate", _DictMediTemplate);
            return result;
        }

        /// <summary>
        /// <para>新增DictMediTemplate.</para>
        /// </summary>
        /// <param name="_DictMediTemplate">DictMediTemplate</param>
        public void InsertDictMediTemplate(Data.Model.DictMediTemplate _DictMediTemplate)
        {
            // No return value, and insert exceptions propagate to the caller.
            SqlMapper.Insert("DictMediTemplate.InsertDictMediTemplate", _DictMediTemplate);
        }

        /// <summary>
        /// <para>查询DictMediTemplate Count.</para>
        /// </summary>
        /// <param name="Ids">Id集合</param>
        /// <returns>int</returns>
        public int SearchDictMediTemplateCount(IList<long> Ids)
        {
            // Reads a single int for the supplied id list.
            int Count = SqlMapper.QueryForObject<int>("DictMediTemplate.SearchDictMediTemplateCount", Ids);
            return Count;
        }

        /// <summary>
        /// <para>查询DictMediTemplate .</para>
        /// </summary>
        /// <param name="Ids">Id</param>
        /// <returns>IList<DictMediTemplate></returns>
        public IList<Data.Model.DictMediTemplate> SearchDictMediTemplateById(IList<long> Ids)
        {
            IList<Data.Model.DictMediTemplate> _IList_DictMediTemplate;
            // This uses a separate statement id from ByContent, though it takes the same input and
            // returns the same model.
            _IList_DictMediTemplate = SqlMapper.QueryForList<Data.Model.DictMediTemplate>("DictMediTemplate.SearchDictMediTemplateById", Ids);
            return _IList_DictMediTemplate;
        }

        /// <summary>
        /// <para>检查DictMediTemplate是否存在.</para>
        /// </summary>
        /// <param name="Status">状态</param>
        /// <param name="Id">主键</param>
        /// <param name="MycoplasmaFlag">支原体标记</param>
        /// <param name="Method">方法类型</param>
        /// <param name="RangeType">作用域类型</param>
        /// <returns>int</returns>
        public int CheckDictMediTemplateExists(IList<short> Status, long Id, IList<short> MycoplasmaFlag, IList<short> Method, IList<short> RangeType)
        {
            // In this class the Status list comes before Id in the parameter order. Callers must
            // follow that order, because Id is a long and the other four arguments are
            // IList<short>. MycoplasmaFlag, Method and RangeType are lists, so multi-value
            // matching is done in the SQL. The single int result is returned unchanged.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Status", Status);
            paraDic.Add("Id", Id);
            paraDic.Add("MycoplasmaFlag", MycoplasmaFlag);
            paraDic.Add("Method", Method);
            paraDic.Add("RangeType", RangeType);
            return SqlMapper.QueryForObject<int>("DictMediTemplate.CheckDictMediTemplateExists", paraDic);
        }

        /// <summary>
        /// <para>查询药敏模板.</para>
        /// </summary>
        /// <param name="Status">状态</param>
        /// <param name="Id">主键</param>
        /// <param name="MycoplasmaFlag">支原体标记</param>
        /// <param name="Method">方法类型</param>
        /// <param name="RangeType">作用域类型</param>
        /// <returns>DictMediTemplateInfo</returns>
        public IList<Data.Model.DictMediTemplate> GetDictMediTemplateInfo(IList<short> Status, long Id, IList<short> MycoplasmaFlag, IList<short> Method, IList<short> RangeType)
        {
            // These are the same five keys as CheckDictMediTemplateExists, so a set of arguments
            // can be counted with the check and then fetched here unchanged.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Status", Status);
            paraDic.Add("Id", Id);
            paraDic.Add("MycoplasmaFlag", MycoplasmaFlag);
            paraDic.Add("Method", Method);
            paraDic.Add("RangeType", RangeType);
            // Rows are typed as DictMediTemplate, the same model the other reads in this class
            // return.
            return SqlMapper.QueryForList<Data.Model.DictMediTemplate>("DictMediTemplate.GetDictMediTemplateInfo", paraDic);
        }
    }
}
