/*
 * Wraps mapped SQL statements for attachments of shipment invoices: single and batch reads, an
 * existence count, insert, update and delete. UploadFile inserts a batch of attachments inside one
 * transaction. It then confirms the batch by counting the stored rows and returns a status code
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using IBatisNet.DataMapper;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
	/// <summary>
	/// Every method goes through the SqlMapper inherited from BaseIBatisDao, built from
	/// "SqlMap.config" in the constructor.
	/// </summary>
	public class GdsInvoiceInclosureDAO : BaseIBatisDao
	{
		#region ///构造函数
		public GdsInvoiceInclosureDAO() : base("SqlMap.config")
		{
		}
		#endregion
		
		#region ///GdsInvoiceInclosure数据访问接口
		/// <summary>根据Id查询出货单附件表配置信息</summary>
		/// <param name="Id">Id</param>
		/// <returns>Data.Model.GdsInvoiceInclosure</returns>
		public GdsInvoiceInclosure SearchSingleGdsInvoiceInclosure(long Id)
		{
			GdsInvoiceInclosure _GdsInvoiceInclosure;
			_GdsInvoiceInclosure = SqlMapper.QueryForObject<GdsInvoiceInclosure>("GdsInvoiceInclosure.SearchSingleGdsInvoiceInclosure", Id);
			return _GdsInvoiceInclosure;
		}
		/// <summary>根据条件查询出货单附件表</summary>
		/// <param name="_GdsInvoiceInclosure">_GdsInvoiceInclosure</param>
		/// <returns>List{T} 出货单附件表</returns>
		public IList<PageKey> SearchGdsInvoiceInclosureByWhere(GdsInvoiceInclosure _GdsInvoiceInclosure)
		{
			IList<PageKey> _GdsInvoiceInclosureList2;
			// Returns PageKey rows rather than entities; the filled properties of the argument
			// form the filter read by the mapped statement.
			_GdsInvoiceInclosureList2 = SqlMapper.QueryForList<PageKey>("GdsInvoiceInclosure.SearchGdsInvoiceInclosureByWhere", _GdsInvoiceInclosure);
			return _GdsInvoiceInclosureList2;
		}
		/// <summary>批量查询所需要的出货单附件表</summary>
		/// <param name="Ids">出货单附件表Id</param>
		/// <returns>List{GdsInvoiceInclosure}</returns>
		public IList<GdsInvoiceInclosure> SearchGdsInvoiceInclosureByContent(IList<long> Ids)
		{
			IList<GdsInvoiceInclosure> _GdsInvoiceInclosureList2;
			_GdsInvoiceInclosureList2 = SqlMapper.QueryForList<GdsInvoiceInclosure>("GdsInvoiceInclosure.SearchGdsInvoiceInclosureByContent", Ids);
			return _GdsInvoiceInclosureList2;
		}
		/// <summary>编辑出货单附件表资料</summary>
		/// <param name="_GdsInvoiceInclosure">出货单附件表资料实体</param>
		/// <returns>错误代码</returns>
		public int UpdateGdsInvoiceInclosure(GdsInvoiceInclosure _GdsInvoiceInclosure)
		{
			// Returns the affected-row count as reported for the update, not a separate error
			// code.
			return SqlMapper.Update("GdsInvoiceInclosure.UpdateGdsInvoiceInclosure", _GdsInvoiceInclosure);
		}
		/// <summary>插入出货单附件表资料</summary>
		/// <param name="_GdsInvoiceInclosure">出货单附件表资料实体</param>
		public void InsertGdsInvoiceInclosure(GdsInvoiceInclosure _GdsInvoiceInclosure)
		{
			// Any value returned by Insert is dropped; UploadFile confirms its inserts by counting
			// afterwards instead.
			SqlMapper.Insert("GdsInvoiceInclosure.InsertGdsInvoiceInclosure", _GdsInvoiceInclosure);
		}
		/// <summary>检查符合条件的出货单附件表数量</summary>
		/// <param name="Ids">需要检查的出货单附件表ID集合</param>
		/// <returns>符合更新条件的"出货单附件表"的数量</returns>
		public int SearchGdsInvoiceInclosureCount(IList<long> Ids)
		{
			int _GdsInvoiceInclosureCount;
			// UploadFile relies on this statement to count how many of the given Ids exist as
			// rows.
			_GdsInvoiceInclosureCount = SqlMapper.QueryForObject<int>("GdsInvoiceInclosure.SearchGdsInvoiceInclosureCount", Ids);
			return _GdsInvoiceInclosureCount;
		}
		/// <summary>查询出货单附件表查询基本信息</summary>
		/// <param name="Ids">需要查询的基本信息集合的部门ID</param>
		/// <returns>List{GdsInvoiceInclosure} 出货单附件表集合</returns>
		public IList<GdsInvoiceInclosure> SearchGdsInvoiceInclosureById(IList<long> Ids)
		{
			IList<GdsInvoiceInclosure> _GdsInvoiceInclosureList;
			_GdsInvoiceInclosureList = SqlMapper.QueryForList<GdsInvoiceInclosure>("GdsInvoiceInclosure.SearchGdsInvoiceInclosureById", Ids);
			return _GdsInvoiceInclosureList;
		}

        /// <summary>检查出货单附件表是否存在</summary>
        /// <param name="Id">所需要插入的出货单附件表Id</param>
        /// <param name="InvoiceId">所需要插入的出货单附件表出货单Id</param>
        /// <param name="Type">所需要插入的出货单附件表类型</param>
        /// <returns>符合更新条件的出货单附件表的数量</returns>
        public int CheckGdsInvoiceInclosureExists(long Id, long InvoiceId, IList<short> Type)
        {
            // Type is passed as a list so one call can match several attachment types; Id and
            // InvoiceId are single values.
            IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("InvoiceId", InvoiceId);
            _ht.Add("Type", Type);
            int _CheckGdsInvoiceInclosureExistsCount;
            _CheckGdsInvoiceInclosureExistsCount = SqlMapper.QueryForObject<int>("GdsInvoiceInclosure.CheckGdsInvoiceInclosureExists", _ht);
            return _CheckGdsInvoiceInclosureExistsCount;
        }

        /// <summary>查询出货单附件表基本信息</summary>
        /// <param name="Id">所需要插入的出货单附件表Id</param>
        /// <param name="Type">所需要插入的出货单附件表类型</param>
        /// <param name="InvoiceId">所需要插入的出货单附件表出货单Id</param>
        /// <param name="TimeLimit">是否缓存</param>
        /// <returns>List{GdsInvoiceInclosure} 出货单附件表集合</returns>
        public IList<GdsInvoiceInclosure> GetGdsInvoiceInclosureInfo(long Id, long InvoiceId, IList<short> Type, string TimeLimit = "Cache")
        {
            IDictionary _ht = new Hashtable();
            _ht.Add("Id", Id);
            _ht.Add("InvoiceId", InvoiceId);
            _ht.Add("Type", Type);
            // TimeLimit defaults to "Cache" and reaches the mapped statement as an ordinary
            // parameter.
            _ht.Add("TimeLimit", TimeLimit);
            IList<GdsInvoiceInclosure> _GdsInvoiceInclosureList;
            _GdsInvoiceInclosureList = SqlMapper.QueryForList<GdsInvoiceInclosure>("GdsInvoiceInclosure.GetGdsInvoiceInclosureInfo", _ht);
            return _GdsInvoiceInclosureList;
        }

		/// <summary>删除出货单附件</summary>
		/// <param name="Id">删除ID</param>
		/// <returns>大于0则表示删除成功</returns>
		public int DeleteGdsInvoiceInclosureInfo(long Id)
		{
			// Returns the number of deleted rows, so 0 means no attachment had that Id.
			return SqlMapper.Delete("GdsInvoiceInclosure.DeleteGdsInvoiceInclosureInfo", Id);
		}
        /// <summary>上传文件事物</summary>
        /// <param name="listGdsInvoiceInclosure">实体类集合</param>
        /// <returns>Int32 事物处理结果</returns>
        public Int32 UploadFile(IList<GdsInvoiceInclosure> listGdsInvoiceInclosure)
        {
            // Status codes: 1 after commit, -2 when the count check fails, -1 on any exception.
            ISqlMapper session = this.SqlMapper;
            ISqlMapSession trans;
            Int16 num = 1;
            Int32 returnCount = 0; //默认插入条数
            // The bool tells iBatis whether to open a connection: a new one when no local session
            // exists, otherwise the open session is used.
            if (session.LocalSession == null)
            {
                trans = session.BeginTransaction(true);
            }
            else
            {
                trans = session.BeginTransaction(false);
            }
            try   //对可能发生的异常进行附件处理
            {
                // An empty list skips all inserts and still commits, returning 1. A null list
                // throws on Count inside the try, so the call returns -1.
                if (num.Equals((Int16)1) && listGdsInvoiceInclosure.Count > 0)
                {
                    returnCount = 0;
                    foreach (GdsInvoiceInclosure _GdsInvoiceInclosure in listGdsInvoiceInclosure)
                    {
                        session.Insert("GdsInvoiceInclosure.InsertGdsInvoiceInclosure", _GdsInvoiceInclosure);
                    }

                    // Ids are read after the inserts, so each entity's Id must already be set or
                    // be filled in by the insert statement.
                    var id = listGdsInvoiceInclosure.Select(key => key.Id).ToList();
                    returnCount = session.QueryForObject<int>("GdsInvoiceInclosure.SearchGdsInvoiceInclosureCount", id);
                    // For example, with 3 attachments where the count finds 2 rows, all inserts
                    // are rolled back and -2 is returned.
                    if (!returnCount.Equals(listGdsInvoiceInclosure.Count)) //检核下一步是否可执行
                    {
                        trans.RollBackTransaction(false);
                        num = -2;
                    }
                }

                //如果全部执行成功，再提交commit一次数据库
                if (num.Equals((Int16)1))
                {
                    trans.CommitTransaction(false); //数据提交
                }
            }
            catch (Exception)
            {
                trans.RollBackTransaction(false); //如果有某步失败了，整个rollback回去
                num = -1;
            }
            finally
            {
                // Runs on every path, after commit or rollback, to end the transaction started
                // above.
                trans.Complete();  //关闭连接！
            }
            return num;
        }
		#endregion
	}
}
