/*
 * Reads and writes knowledge-item rows through KnowledgeItem.X statements on the SqlMapper
 * inherited from BaseIBatisDao, each method making one mapper call. Besides the lookups by row Id,
 * SearchSingleKnowledgeItemByItemId and GetContentItem look rows up by item Id. The first takes
 * one value and returns a single object; the second takes a list and returns matching rows.
 */
using Data.Model;
using Data.Common;
using IBatisNet.DataMapper.Exceptions;
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>	
    /// SqlMap implementation of the KnowledgeItemDAO class.	
    /// </summary>	
    public class KnowledgeItemDAO : BaseIBatisDao
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public KnowledgeItemDAO()
            : base("SqlMap.config")
        {
            
        }

        /// <summary>
        /// 查询单条(内部使用)
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public KnowledgeItem SearchSingleKnowledgeItem(Int64 Id)
        {
            // The row Id is passed bare as the statement parameter.
            KnowledgeItem _Result = SqlMapper.QueryForObject<KnowledgeItem>("KnowledgeItem.SearchSingleKnowledgeItem",Id);
            return _Result;
        }


        /// <summary>
        /// 根据条件查询列表(内部使用)
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchKnowledgeItemByWhere(KnowledgeItem _KnowledgeItem)
        {
            // The entity is passed whole as the filter, and PageKey rows are returned.
            IList<PageKey> _Result = SqlMapper.QueryForList<PageKey>("KnowledgeItem.SearchKnowledgeItemByWhere",_KnowledgeItem);
            return _Result;
        }

        /// <summary>
        /// 根据ID查询LIST
        /// </summary>
        /// <returns></returns>
        public IList<KnowledgeItem> SearchKnowledgeItemByContent(IList<Int64> Ids)
        {
            IList<KnowledgeItem> _Result = SqlMapper.QueryForList<KnowledgeItem>("KnowledgeItem.SearchKnowledgeItemByContent",Ids);
            return _Result;
        }

        /// <summary>
        /// 编辑(内部使用)
        /// </summary>
        /// <param name="_KnowledgeItem">实体类</param>
        public int UpdateKnowledgeItem(KnowledgeItem _KnowledgeItem)
        {
            // Returns the rows-affected count from the mapper.
            return SqlMapper.Update("KnowledgeItem.UpdateKnowledgeItem",_KnowledgeItem);
        }

        /// <summary>
        /// 添加(内部使用)
        /// </summary>
        /// <param name="_KnowledgeItem">实体类</param>
        /// <returns></returns>
        public void InsertKnowledgeItem(KnowledgeItem _KnowledgeItem)
        {
            SqlMapper.Insert("KnowledgeItem.InsertKnowledgeItem", _KnowledgeItem);
        }

        /// <summary>
        /// 根据Ids查询总数
        /// </summary>
        /// <param name="Ids">实体类列表</param>
        /// <returns></returns>
        public int SearchKnowledgeItemCount(IList<Int64> Ids)
        {
            // The Id list itself is the parameter object.
            return SqlMapper.QueryForObject<int>("KnowledgeItem.SearchKnowledgeItemCount",Ids);
        }

        /// <summary>
        /// 根据Ids查询LIST(内部使用)
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns></returns>
        public IList<KnowledgeItem> SearchKnowledgeItemById(IList<Int64> Ids)
        {
            IList<KnowledgeItem> _Result = SqlMapper.QueryForList<KnowledgeItem>("KnowledgeItem.SearchKnowledgeItemById",Ids);
            return _Result;
        }
        
        
        /// <summary>
        /// 判断是否存在(内部使用)
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="ItemId">项目ID</param>
        /// <returns></returns>
        public int CheckKnowledgeItemExists(Int64 Id,Int64 ItemId)
        {
            // Id and ItemId are always both sent in the Hashtable; the statement's int is returned
            // unchanged.
            IDictionary _IParam = new Hashtable();
            _IParam.Add("Id",Id);
            _IParam.Add("ItemId",ItemId);
            return SqlMapper.QueryForObject<int>("KnowledgeItem.CheckKnowledgeItemExists",_IParam);
        }

        

        /// <summary>
        /// 查询单条(内部使用)
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public KnowledgeItem SearchSingleKnowledgeItemByItemId(Int64 ItemId)
        {
            // Same shape as SearchSingleKnowledgeItem but keyed by ItemId, which is passed bare as
            // the statement parameter.
            KnowledgeItem _Result = SqlMapper.QueryForObject<KnowledgeItem>("KnowledgeItem.SearchSingleKnowledgeItemByItemId", ItemId);
            return _Result;
        }
        
        /// <summary>
        /// 根据项目ID查询列表(内部使用)
        /// </summary>
        /// <param name="ItemId"></param>
        /// <returns></returns>
        public IList<KnowledgeItem> GetContentItem(IList<int> ItemId)
        {
            // The ItemId list is the whole parameter object and full KnowledgeItem rows come back.
            // The list holds int values, while the single-item methods take ItemId as Int64.
            return SqlMapper.QueryForList<KnowledgeItem>("KnowledgeItem.GetContentItem", ItemId);
        }
    }
}
