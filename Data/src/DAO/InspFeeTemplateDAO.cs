/*
 * Data access for InspFeeTemplate records over iBATIS.NET: every method hands its argument, or a
 * Hashtable built from its arguments, to an "InspFeeTemplate." mapped statement and returns the
 * mapper's result unchanged. Besides the entity itself, results are mapped into PageKey for the
 * filtered search. The owner and content lookups return the SearchInspFeeTemplateByOwnM and
 * SearchInspFeeTemplateByContentM shapes, both keyed by an IList<long>.
 */
using System.Collections;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspFeeTemplateDAO:BaseIBatisDao
    {

        public InspFeeTemplateDAO()
            : base("SqlMap.config")
        {
           
        }

        public InspFeeTemplate SearchSingleInspFeeTemplate(long Id)
        {
            InspFeeTemplate _InspFeeTemplate = SqlMapper.QueryForObject<InspFeeTemplate>("InspFeeTemplate.SearchSingleInspFeeTemplate", Id);
            return _InspFeeTemplate;
        }

        public IList<InspFeeTemplate> SearchInspFeeTemplate()
        {
            // A null parameter object means the statement receives no input, so the list holds
            // every row that statement selects.
            IList<InspFeeTemplate> _InspFeeTemplates = SqlMapper.QueryForList<InspFeeTemplate>("InspFeeTemplate.SearchInspFeeTemplate", null);
            return _InspFeeTemplates;
        }

        public IList<SearchInspFeeTemplateByOwnM> SearchInspFeeTemplateByOwn(IList<long> OwnIds)
        {
            IList<SearchInspFeeTemplateByOwnM> _InspFeeTemplates = SqlMapper.QueryForList<SearchInspFeeTemplateByOwnM>("InspFeeTemplate.SearchInspFeeTemplateByOwn", OwnIds);
            return _InspFeeTemplates;
        }

        public IList<PageKey> SearchInspFeeTemplateByWhere(long UserId, long DepId, int HspId,string Name,short Status,int Level,long OwnId)
        {
            // All seven filters go in unconditionally, with the scalars boxed and Name possibly
            // null. No filtering happens here, so how a zero or empty value is treated is left
            // entirely to the mapped statement.
            IDictionary where = new Hashtable();
            where.Add("UserId", UserId);
            where.Add("DepId", DepId);
            where.Add("HspId", HspId);
            where.Add("Name", Name);
            where.Add("Status", Status);
            where.Add("Level", Level);
            where.Add("OwnId", OwnId);

            IList<PageKey> _PageKeys = SqlMapper.QueryForList<PageKey>("InspFeeTemplate.SearchInspFeeTemplateByWhere", where);
            return _PageKeys;
        }

        public IList<SearchInspFeeTemplateByContentM> SearchInspFeeTemplateByContent(IList<long> Ids)
        {
            // Takes the id list directly as the parameter object and maps rows into
            // SearchInspFeeTemplateByContentM, not into InspFeeTemplate.
            IList<SearchInspFeeTemplateByContentM> _InspFeeTemplates = SqlMapper.QueryForList<SearchInspFeeTemplateByContentM>("InspFeeTemplate.SearchInspFeeTemplateByContent", Ids);
            return _InspFeeTemplates;
        }

        public int UpdateInspFeeTemplate(InspFeeTemplate _InspFeeTemplate)
        {
            return SqlMapper.Update("InspFeeTemplate.UpdateInspFeeTemplate", _InspFeeTemplate);
        }

        public void InsertInspFeeTemplate(InspFeeTemplate _InspFeeTemplate)
        {
            SqlMapper.Insert("InspFeeTemplate.InsertInspFeeTemplate", _InspFeeTemplate);
        }

        /// <summary>
        /// 获取个性化学科设置
        /// </summary>
        /// <param name="Id">空值-忽略、非空-根据Id判断是否存在</param>
        /// <param name="Status">空值-忽略、非空-根据状态判断是否存在</param>
        /// <param name="OwnId">0-忽略、>0-根据所属人员判断是否存在</param>
        /// <param name="Level">空值-忽略、非空-根据级别判断是否存在</param>
        /// <returns></returns>
        public IList<InspFeeTemplate> GetInspFeeTemplateInfo(IList<int> Id, IList<short> Status, long OwnId,IList<int> Level)
        {
            // Id, Status and Level are lists and may be null, which is stored as a null value;
            // OwnId is the only scalar filter.
            IDictionary where = new Hashtable();
            where.Add("Id", Id);
            where.Add("Status", Status);
            where.Add("OwnId", OwnId);
            where.Add("Level", Level);

            return SqlMapper.QueryForList<InspFeeTemplate>("InspFeeTemplate.GetInspFeeTemplateInfo", where);
        }
    }
}
