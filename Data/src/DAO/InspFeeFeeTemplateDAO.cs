/*
 * Maps inspection fee items to templates through the InspFeeFeeTemplate statements of the shared
 * SqlMapper: plain search, insert and update calls, a template comparison, and a batch writer.
 * None of these methods opens a transaction, so each statement stands on its own and an exception
 * propagates to the caller.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspFeeFeeTemplateDAO : BaseIBatisDao
    {
        public InspFeeFeeTemplateDAO()
            : base("SqlMap.config")
        { }

        public IList<InspFeeFeeTemplate> SearchInspFeeFeeTemplate()
        {
            IList<InspFeeFeeTemplate> _InspFeeFeeTemplateList;
            _InspFeeFeeTemplateList = this.SqlMapper.QueryForList<InspFeeFeeTemplate>("InspFeeFeeTemplate.SearchInspFeeFeeTemplate", null);
            return _InspFeeFeeTemplateList;
        }
        public IList<PageKey> SearchInspFeeFeeTemplateByWhere(InspFeeFeeTemplate _InspFeeFeeTemplate)
        {
            IList<PageKey> _InspFeeFeeTemplateList;
            // The result is PageKey rows; full records for chosen ids come from
            // SearchInspFeeFeeTemplateByContent.
            _InspFeeFeeTemplateList = this.SqlMapper.QueryForList<PageKey>("InspFeeFeeTemplate.SearchInspFeeFeeTemplateByWhere", _InspFeeFeeTemplate);
            return _InspFeeFeeTemplateList;
        }
        public IList<InspFeeFeeTemplate> SearchInspFeeFeeTemplateByContent(IList<long> Ids)
        {
            IList<InspFeeFeeTemplate> _InspFeeFeeTemplateList;
            _InspFeeFeeTemplateList = this.SqlMapper.QueryForList<InspFeeFeeTemplate>("InspFeeFeeTemplate.SearchInspFeeFeeTemplateByContent", Ids);
            return _InspFeeFeeTemplateList;
        }
        public int UpdateInspFeeFeeTemplate(InspFeeFeeTemplate _InspFeeFeeTemplate)
        {
            return this.SqlMapper.Update("InspFeeFeeTemplate.UpdateInspFeeFeeTemplate", _InspFeeFeeTemplate);

        }
        public void InsertInspFeeFeeTemplate(InspFeeFeeTemplate _InspFeeFeeTemplate)
        {
            this.SqlMapper.Insert("InspFeeFeeTemplate.InsertInspFeeFeeTemplate", _InspFeeFeeTemplate);
        }

        /// <summary>
        /// 检验项目模板对应比较
        /// </summary>
        public IList<ComparerM> CompareFeeFee(int TemplateId)
        {
            // The method name and the statement id differ.
            return this.SqlMapper.QueryForList<ComparerM>("InspFeeFeeTemplate.CompareFeeFeeTemplate", TemplateId);
        }
        /// <summary>
        /// 修改或者新增检验模板
        /// </summary>
        public int UpdateFeeFeeTemp(IList<InspFeeFeeTemplate> InsertFeeItem, IList<InspFeeFeeTemplate> UpdateFeetem)
        {
            //新增操作
            foreach (InspFeeFeeTemplate item in InsertFeeItem)
            {
                // Inserts run before updates, one statement per item. If one throws, the earlier
                // rows stay written because no transaction is opened here.
                this.SqlMapper.Insert("InspFeeFeeTemplate.InsertInspFeeFeeTemplate", item);
            }
            //修改操作
            foreach (InspFeeFeeTemplate item in UpdateFeetem)
            {
                this.SqlMapper.Update("InspFeeFeeTemplate.UpdateInspFeeFeeTemplate", item);
            }
            // Always returns 1 once both loops finish, since affected row counts are ignored; a
            // null list throws instead.
            return 1;
        }
        /// <summary>
        /// 获取项目模板关系
        /// </summary>
        public IList<InspFeeFeeTemplate> GetInspFeeFeeTemplateInfo(long Id, IList<int> TemplateId, long FeeId, IList<short> Status)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("Id", Id);
            Parameter.Add("TemplateId", TemplateId);
            Parameter.Add("FeeId", FeeId);
            Parameter.Add("Status", Status);
            // Id and FeeId are single values while TemplateId and Status are lists, all keyed by
            // name for the statement.
            return this.SqlMapper.QueryForList<InspFeeFeeTemplate>("InspFeeFeeTemplate.GetInspFeeFeeTemplateInfo", Parameter);
        }
        /// <summary>
        /// 查询该模板没有的检验项目
        /// </summary>
        public IList<string> GetNotInspFeeByTemplate(int TemplateId)
        {
            // Returns one string per row the statement selects for this TemplateId.
            return this.SqlMapper.QueryForList<string>("InspFeeFeeTemplate.GetNotInspFeeByTemplate", TemplateId);
        }
    }
}
