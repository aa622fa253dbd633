/*
 * Reads and maintains InfoUserContact records by passing each call to a named iBATIS mapped
 * statement and returning the mapper's result unchanged. The where-search returns PageKey rows,
 * while the ByContent and ById lookups take a list of long keys and return full entities. The
 * check and info methods pack their inputs into a Hashtable keyed by the names the statements
 * read. No state is kept here, and calls have no required order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 数据操作的DAO对象
    /// <para>文件名　　：[InfoUserContact]DAO.cs</para>
    /// <para>创建时间　：2015/8/26 14:36:00</para>
    /// </summary>
    public class InfoUserContactDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public InfoUserContactDAO() : base("SqlMap.config")
        {
            
        }
 
         /// <summary>
        /// 获取单条信息【InfoUserContact】
        /// </summary>
        /// <param name="Id">参数</param>
        /// <returns>返回一个实体模型,找不到返回null</returns>
        public InfoUserContact SearchSingleInfoUserContact(long Id)
        {
            // The single Id is the whole parameter object.
            InfoUserContact _InfoUserContact=SqlMapper.QueryForObject<InfoUserContact>("InfoUserContact.SearchSingleInfoUserContact", Id);
            return _InfoUserContact;
        }
 
        /// <summary>
        /// 根据条件查找信息【InfoUserContact】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<PageKey> SearchInfoUserContactByWhere(InfoUserContact _InfoUserContact)
        {
            // The InfoUserContact instance acts as the filter object, and only PageKey rows are
            // returned.
            IList<PageKey>  _InfoUserContacts=SqlMapper.QueryForList<PageKey>("InfoUserContact.SearchInfoUserContactByWhere", _InfoUserContact);
            return _InfoUserContacts;
        }
        
        /// <summary>
        ///  根据主键查找详细信息
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<InfoUserContact> SearchInfoUserContactByContent(IList<long> Ids)
        {
            // The list of long keys is passed as one parameter object.
            IList<InfoUserContact> _InfoUserContacts=SqlMapper.QueryForList<InfoUserContact>("InfoUserContact.SearchInfoUserContactByContent",Ids);
            return _InfoUserContacts;
        }
  
        /// <summary>
        /// 更新数据【InfoUserContact】
        /// </summary>
        /// <param name="InfoUserContact">参数</param>
        /// <returns>返回更新的条数</returns>
        public int UpdateInfoUserContact(InfoUserContact _InfoUserContact)
        {
            // Update returns the count of affected rows, so 0 means nothing matched.
            int i = SqlMapper.Update("InfoUserContact.UpdateInfoUserContact", _InfoUserContact);
            return i;
        }
 
         /// <summary>
        /// 插入数据【InfoUserContact】
        /// </summary>
        /// <param name="InfoUserContact">参数</param>
        public void InsertInfoUserContact(InfoUserContact _InfoUserContact)
        {
            // Insert's return value is discarded.
            SqlMapper.Insert("InfoUserContact.InsertInfoUserContact", _InfoUserContact);
        }

        /// <summary>
        /// 查询用户联系方式主表的数量，用于快速结果报告单中通过指定用户联系方式
        /// 再次出报告
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public int SearchInfoUserContactCount(IList<long> Ids)
        {
            // The key list produces one integer through QueryForObject<int>.
            return SqlMapper.QueryForObject<int>("InfoUserContact.SearchInfoUserContactCount", Ids);
        }

        /// <summary>
        /// 根据Id查询新增联系人
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<InfoUserContact> SearchInfoUserContactById(IList<long> Ids)
        {
            // This is a separate statement from SearchInfoUserContactByContent, although both take
            // and return the same types.
            IList<InfoUserContact> _InfoUserContacts = SqlMapper.QueryForList<InfoUserContact>("InfoUserContact.SearchInfoUserContactById", Ids);
            return _InfoUserContacts;
        }

        /// <summary>
        /// 校验联系人是否已存在(LIS库)
        /// </summary>
        /// <param name="Id">联系人ID</param>
        /// <param name="UserId">用户ID</param>
        /// <returns>联系人数量</returns>
        public int CheckInfoUserContactExists(IList<int> Id, long UserId)
        {
            // Id here is a list of int, while the ByContent and ById lookups use long keys. UserId
            // is a single long value.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id", Id);
            paraMap.Add("UserId", UserId);
            // A single count comes back, and callers compare it to judge whether the contacts
            // exist.
            return SqlMapper.QueryForObject<int>("InfoUserContact.CheckInfoUserContactExists",paraMap);
        }

        /// <summary>
        /// 联系人查询
        /// </summary>
        /// <param name="Id">联系人ID</param>
        /// <param name="UserId">用户ID</param>
        /// <param name="Email">邮箱</param>
        /// <param name="Contact">联系人</param>
        /// <returns>联系人信息</returns>
        public IList<InfoUserContact> GetInfoUserContactInfo(IList<int> Id, IList<long> UserId, string Email = "", string Contact = "")
        {
            // UserId here is a list of long, unlike the single UserId in
            // CheckInfoUserContactExists.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id",Id);
            paraMap.Add("UserId",UserId);
            // When the caller omits Email or Contact, the default is placed in the map unchanged.
            paraMap.Add("Email",Email);
            paraMap.Add("Contact",Contact);
            return SqlMapper.QueryForList<InfoUserContact>("InfoUserContact.GetInfoUserContactInfo",paraMap);
        }
 
    }
}
