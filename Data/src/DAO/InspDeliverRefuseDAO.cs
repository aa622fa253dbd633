using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 实体类InspDeliverRefuse（拒收单主表）的数据库操作类, 在该类中定义相应的数据层操作方法<br />
    /// </summary>
    public class InspDeliverRefuseDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化InspDeliverRefuseDAO实例
        /// </summary>
        public InspDeliverRefuseDAO() : base("SqlMap.config")
        {
        }
        #region 查询数据
        /// <summary>
        /// 描述:根据InspDeliverRefuse取InspDeliverRefuse实例
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Id">编号</param>
        public InspDeliverRefuse SearchSingleInspDeliverRefuse(long Id)
        {
            var _InspDeliverRefuse = SqlMapper.QueryForObject<InspDeliverRefuse>("InspDeliverRefuse.SearchSingleInspDeliverRefuse", Id);
            return _InspDeliverRefuse;
        }

        /// <summary>
        /// 描述:根据InspDeliverRefuse查询实体列表查询InspDeliverRefuse返回列表和数量
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="_InspDeliverRefuse">InspDeliverRefuse实体</param>
        public IList<PageKey> SearchInspDeliverRefuseByWhere(InspDeliverRefuse _InspDeliverRefuse)
        {
            var list = SqlMapper.QueryForList<PageKey>("InspDeliverRefuse.SearchInspDeliverRefuseByWhere", _InspDeliverRefuse);
            return list;
        }
        /// <summary>
        /// 描述:根据实体列表查询InspDeliverRefuse返回列表
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Ids">编号</param>
        public IList<InspDeliverRefuse> SearchInspDeliverRefuseByContent(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspDeliverRefuse>("InspDeliverRefuse.SearchInspDeliverRefuseByContent", Ids);
            return list;
        }
        #endregion

        #region 操作数据
        /// <summary>
        /// 描述:修改 InspDeliverRefuse
        /// 创建时间:2019年07月26日 
        /// <param name="_InspDeliverRefuse">实体</param>
        /// </summary>
        public int UpdateInspDeliverRefuse(InspDeliverRefuse _InspDeliverRefuse)
        {
            return SqlMapper.Update("InspDeliverRefuse.UpdateInspDeliverRefuse", _InspDeliverRefuse);
        }

        /// <summary>
        /// 描述:增加 InspDeliverRefuse
        /// 创建时间:2019年07月26日 
        /// <param name="_InspDeliverRefuse">实体</param>
        /// </summary>
        public void InsertInspDeliverRefuse(InspDeliverRefuse _InspDeliverRefuse)
        {
            SqlMapper.Insert("InspDeliverRefuse.InsertInspDeliverRefuse", _InspDeliverRefuse);
        }
        #endregion

        #region patch
        /// <summary>
        /// 描述:批量匹配 InspDeliverRefuse
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public int SearchInspDeliverRefuseCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspDeliverRefuse.SearchInspDeliverRefuseCount", Ids);
        }
        #endregion

        #region SById
        /// <summary>
        /// 描述:根据条件批量查询 InspDeliverRefuse
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public IList<InspDeliverRefuse> SearchInspDeliverRefuseById(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspDeliverRefuse>("InspDeliverRefuse.SearchInspDeliverRefuseById", Ids);
            return list;
        }

        #region Exists
        /// <summary>
        /// 描述:根据条件查询 InspDeliverRefuse是否存在
        /// 创建时间:2019年07月26日 
        /// <param name="Id">编号</param>
        /// <param name="Status">单号状态</param>
        /// </summary>
        public int CheckInspDeliverRefuseExists(IList<int> Id, IList<short> Status)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("Id", Id);
            _Ids.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("InspDeliverRefuse.CheckInspDeliverRefuseExists", _Ids);
        }
        #endregion
        #region Text
        /// <summary>
        /// 描述:获取未处理集合,根据状态
        /// 创建时间:2019年07月26日 
        /// <param name="Status">单号状态</param>
        /// </summary>
        public IList<GetInspDeliverRefuseByStatus> GetInspDeliverRefuseByStatus(short Status)
        {
            var list = SqlMapper.QueryForList<GetInspDeliverRefuseByStatus>("InspDeliverRefuse.GetInspDeliverRefuseByStatus", Status);
            return list;
        }
        #endregion
        #region View
        /// <summary>
        /// 描述:查询哪些样本有拒收记录,同时返回uid
        /// 创建时间:2019年07月26日 
        /// </summary>
        public IList<InspDeliverRefuse> SearchSampleDeliverRefuse()
        {
            var list = SqlMapper.QueryForList<InspDeliverRefuse>("InspDeliverRefuse.SearchSampleDeliverRefuse", null);
            return list;
        }
        #endregion
        #endregion
    }
}
