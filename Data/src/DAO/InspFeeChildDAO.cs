using System.Collections;
using System.Collections.Generic;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// 实体类InspFeeChild（费用明细表）的数据库操作类, 在该类中定义相应的数据层操作方法<br />
    /// </summary>
    public class InspFeeChildDAO : BaseIBatisDao
    {
        /// <summary>
        /// 初始化InspFeeChildDAO实例
        /// </summary>
        public InspFeeChildDAO() : base("SqlMap.config")
        {
        }
        #region 查询数据
        /// <summary>
        /// 描述:根据InspFeeChild取InspFeeChild实例
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Id">编号</param>
        public InspFeeChild SearchSingleInspFeeChild(long Id)
        {
            var _InspFeeChild = SqlMapper.QueryForObject<InspFeeChild>("InspFeeChild.SearchSingleInspFeeChild", Id);
            return _InspFeeChild;
        }

        /// <summary>
        /// 描述:根据InspFeeChild查询实体列表查询InspFeeChild返回列表和数量
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="_InspFeeChild">InspFeeChild实体</param>
        public IList<PageKey> SearchInspFeeChildByWhere(InspFeeChild _InspFeeChild)
        {
            var list = SqlMapper.QueryForList<PageKey>("InspFeeChild.SearchInspFeeChildByWhere", _InspFeeChild);
            return list;
        }
        /// <summary>
        /// 描述:根据实体列表查询InspFeeChild返回列表
        /// 创建时间:2019年07月26日 
        /// </summary>
        /// <param name="Ids">编号</param>
        public IList<InspFeeChild> SearchInspFeeChildByContent(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspFeeChild>("InspFeeChild.SearchInspFeeChildByContent", Ids);
            return list;
        }
        #endregion

        #region 操作数据
        /// <summary>
        /// 描述:修改 InspFeeChild
        /// 创建时间:2019年07月26日 
        /// <param name="_InspFeeChild">实体</param>
        /// </summary>
        public int UpdateInspFeeChild(InspFeeChild _InspFeeChild)
        {
            return SqlMapper.Update("InspFeeChild.UpdateInspFeeChild", _InspFeeChild);
        }

        /// <summary>
        /// 描述:增加 InspFeeChild
        /// 创建时间:2019年07月26日 
        /// <param name="_InspFeeChild">实体</param>
        /// </summary>
        public void InsertInspFeeChild(InspFeeChild _InspFeeChild)
        {
            SqlMapper.Insert("InspFeeChild.InsertInspFeeChild", _InspFeeChild);
        }
        #endregion

        #region patch
        /// <summary>
        /// 描述:批量匹配 InspFeeChild
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public int SearchInspFeeChildCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InspFeeChild.SearchInspFeeChildCount", Ids);
        }
        #endregion

        #region SById
        /// <summary>
        /// 描述:根据条件批量查询 InspFeeChild
        /// 创建时间:2019年07月26日 
        /// <param name="Ids">查询的集合</param>
        /// </summary>
        public IList<InspFeeChild> SearchInspFeeChildById(IList<long> Ids)
        {
            var list = SqlMapper.QueryForList<InspFeeChild>("InspFeeChild.SearchInspFeeChildById", Ids);
            return list;
        }

        #region Exists
        /// <summary>
        /// 描述:根据条件查询 InspFeeChild是否存在
        /// 创建时间:2019年07月26日 
        /// <param name="Id">编号</param>
        /// <param name="MainFee">总费用编号</param>
        /// <param name="ChildFee">子费用编号</param>
        /// <param name="HspId">医院编号</param>
        /// <param name="Status">是否有效</param>
        /// </summary>
        public int CheckInspFeeChildExists(long Id, long MainFee, long ChildFee, IList<int> HspId, IList<short> Status)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("Id", Id);
            _Ids.Add("MainFee", MainFee);
            _Ids.Add("ChildFee", ChildFee);
            _Ids.Add("HspId", HspId);
            _Ids.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("InspFeeChild.CheckInspFeeChildExists", _Ids);
        }
        #endregion
        #region ManyAtt
        /// <summary>
        /// 描述:根据条件查询 InspFeeChild
        /// 创建时间:2019年07月26日 
        /// <param name="Id">编号</param>
        /// <param name="MainFee">总费用编号</param>
        /// <param name="ChildFee">子费用编号</param>
        /// <param name="HspId">医院编号</param>
        /// <param name="Status">是否有效</param>
        /// </summary>
        public IList<InspFeeChild> GetInspFeeChildInfo(long Id, long MainFee, long ChildFee, IList<int> HspId, IList<short> Status)
        {
            IDictionary _Ids = new
                System.Collections.Hashtable();
            _Ids.Add("Id", Id);
            _Ids.Add("MainFee", MainFee);
            _Ids.Add("ChildFee", ChildFee);
            _Ids.Add("HspId", HspId);
            _Ids.Add("Status", Status);
            var list = SqlMapper.QueryForList<InspFeeChild>("InspFeeChild.GetInspFeeChildInfo", _Ids);
            return list;
        }

        /// <summary>
        /// 描述:批量修改或添加 InspFeeChild
        /// <param name="_Insert">新增列表</param>
        /// <param name="_Update">修改列表</param>
        /// 创建时间:2019年07月26日 
        /// </summary>
        public int UpdateInspFeeChild(IList<InspFeeChild> _Insert, IList<InspFeeChild> _Update)
        {
            foreach (var item in _Update)
            {
                SqlMapper.Update("InspFeeChild.UpdateInspFeeChild", item);
            }
            foreach (var item in _Insert)
            {
                SqlMapper.Insert("InspFeeChild.InsertInspFeeChild", item);
            }
            return 1;
        }
        #endregion
        #endregion
    }
}
