/*
 * Looks up and maintains InfoProf data and related views through named iBATIS mapped statements,
 * passing each method's input straight to SqlMapper and returning the result unchanged.
 * Single-value inputs go in as the parameter object itself. Multi-value inputs are packed into a
 * Hashtable whose key names the statement reads, and statements that need nothing receive null.
 * Several methods return projection types instead of InfoProf, such as SearchProfM,
 * SearchProfHspByDepId and GetHspDepProfName. There is no shared state beyond the base class and
 * no required call order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 数据操作的DAO对象
    /// <para>文件名　　：[InfoProf]DAO.cs</para>
    /// <para>创建时间　：2015/10/6 9:37:34</para>
    /// </summary>
    public class InfoProfDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public InfoProfDAO() : base("SqlMap.config")
        {
            
        }
 
         /// <summary>
        /// 查询信息【InfoProf】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<InfoProf> SearchInfoProf()
        {
            // Passing null as the parameter object means this statement reads no input.
            IList<InfoProf>  _InfoProfs=SqlMapper.QueryForList<InfoProf>("InfoProf.SearchInfoProf", null);
            return _InfoProfs;
        }
 
        /// <summary>
        /// 根据条件查找信息【InfoProf】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<PageKey> SearchInfoProfByWhere(InfoProf _InfoProf)
        {
            // The InfoProf instance serves as the filter object. Only PageKey rows are returned.
            IList<PageKey>  _InfoProfs=SqlMapper.QueryForList<PageKey>("InfoProf.SearchInfoProfByWhere", _InfoProf);
            return _InfoProfs;
        }
        
        /// <summary>
        ///  根据主键查找详细信息
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<SearchInfoProfByContentM> SearchInfoProfByContent(IList<long> Ids)
        {
            // The key list yields SearchInfoProfByContentM rows rather than InfoProf entities.
            IList<SearchInfoProfByContentM> _InfoProfs=SqlMapper.QueryForList<SearchInfoProfByContentM>("InfoProf.SearchInfoProfByContent",Ids);
            return _InfoProfs;
        }
  
        /// <summary>
        /// 更新数据【InfoProf】
        /// </summary>
        /// <param name="InfoProf">参数</param>
        /// <returns>返回更新的条数</returns>
        public int UpdateInfoProf(InfoProf _InfoProf)
        {
            // Update returns the number of affected rows, so 0 means no row matched.
            int i = SqlMapper.Update("InfoProf.UpdateInfoProf", _InfoProf);
            return i;
        }
 
         /// <summary>
        /// 插入数据【InfoProf】
        /// </summary>
        /// <param name="InfoProf">参数</param>
        public void InsertInfoProf(InfoProf _InfoProf)
        {
            // Insert's return value is discarded.
            SqlMapper.Insert("InfoProf.InsertInfoProf", _InfoProf);
        }
         #region 检验项目分组搜索


        /// <summary>
        /// 查询专业列表
        /// </summary>
        /// <returns></returns>
        public IList<InfoProf> SearchInfoProfList()
        {
            // This is a separate parameterless statement from SearchInfoProf, although both return
            // InfoProf lists.
            IList<InfoProf> _InfoProfs = SqlMapper.QueryForList<InfoProf>("InfoProf.SearchInfoProfList", null);
            return _InfoProfs;
        }

        /// <summary>
        /// 根据DepId查询专业
        /// </summary>
        /// <param name="DepId">查询条件科室Id</param>
        /// <returns></returns>
		public IList<InfoProf> SearchInfoProfListByDepId(int DepId)
        {
            // The department id is the whole parameter object.
            IList<InfoProf> _InfoProfs = SqlMapper.QueryForList<InfoProf>("InfoProf.SearchInfoProfListByDepId", DepId);
            return _InfoProfs;
        }
        /// <summary>
        /// 查找医院下所有的科室下的专业专业（批量查看使用）
        /// </summary>
        /// <returns></returns>
        public IList<SearchProfByHspId> SearchProfByHspId(int HspId)
        {
            // This returns SearchProfByHspId rows for the given hospital id.
            IList<SearchProfByHspId> _InfoProfs = SqlMapper.QueryForList<SearchProfByHspId>("InfoProf.SearchProfByHspId", HspId);
            return _InfoProfs;
        }

        /// <summary>
        /// 根据专业Id查找专业名字
        /// </summary>
        /// <returns></returns>
        public IList<SearchUserByProfId> SearchNameByProfId(IList<int> Id)
        {
            // It takes a list of int ids and returns SearchUserByProfId rows.
            IList<SearchUserByProfId> _InfoProfs = SqlMapper.QueryForList<SearchUserByProfId>("InfoProf.SearchNameByProfId", Id);
            return _InfoProfs;
        }
        #endregion 检验项目分组搜索
        /// <summary>
        /// 查找医院下所有同类型的专业详细信息（用于结果批量查看）
        /// </summary>
        /// <returns></returns>
        public IList<SearchProfByHspId> SearchUserByProfId(int HspId)
        {
            // This runs the same mapped statement, "InfoProf.SearchProfByHspId", with the same
            // argument as SearchProfByHspId, so both methods return identical results. Any change
            // to that statement affects both.
            IList<SearchProfByHspId> _InfoProfs = SqlMapper.QueryForList<SearchProfByHspId>("InfoProf.SearchProfByHspId", HspId);
            return _InfoProfs;
        }
        /// <summary>
        /// 根据仪器Id查找其对应的医院Id
        /// </summary>
        /// <param name="MachineId">仪器Id</param>
        /// <returns></returns>
		public int GetHspByMachineId(int MachineId)
        {
            // The statement's single value is read as an int.
            return SqlMapper.QueryForObject<int>("InfoProf.GetHspByMachineId", MachineId);
        }
        /// <summary>
        /// 返回某医院下的所有专业，调监视信息使用（1和2级）
        /// </summary>
        /// <returns></returns>
        public IList<GetHspDepProfName> GetHspDepProfName(int HspId, int DepId = -1)
        {
            // When the caller omits DepId it defaults to -1, and that value is put in the map as
            // is. What -1 selects is decided inside the mapped statement.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("HspId", HspId);
            paraMap.Add("DepId", DepId);
            IList<GetHspDepProfName> _GetHspDepProfNames
                = SqlMapper.QueryForList<GetHspDepProfName>("InfoProf.GetHspDepProfName", paraMap);
            return _GetHspDepProfNames;
        }

        /// <summary>
        /// 根据用户Id和科室Id查询专业
        /// </summary>
        /// <returns></returns>
		public IList<SearchProfM> SearchProf(long UserId, int DepId)
        {
            // Entry order in the Hashtable does not matter, because the statement looks values up
            // by the key names "DepId" and "UserId".
            IDictionary paraMap = new Hashtable();
            paraMap.Add("DepId", DepId);
            paraMap.Add("UserId", UserId);
            IList<SearchProfM> _SearchProf
                = SqlMapper.QueryForList<SearchProfM>("InfoProf.SearchProf", paraMap);
            return _SearchProf;
        }
        /// <summary>
        /// 获取科室下的专业列表
        /// </summary>
        /// <returns></returns>
		public IList<SearchProfM> SearchAllProfList(int DepId)
        {
            // The department id is passed directly, with no map.
            return SqlMapper.QueryForList<SearchProfM>("InfoProf.SearchAllProfList",DepId);
        }

        /// <summary>
        /// 根据Id查专业名
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
		public string GetNameById(int Id)
        {
            // This reads one string value for the given id.
            return SqlMapper.QueryForObject<string>("InfoProf.GetNameById", Id);
        }
        /// <summary>
        /// 根据Id查专业名
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
		public string GetHspProfNameById(int Id)
        {
            // This runs a different statement from GetNameById, although both take an int id and
            // return a string.
            return SqlMapper.QueryForObject<string>("InfoProf.GetHspProfNameById", Id);
        }

        /// <summary>
        /// 搜索科室下专业的相关ID
        /// </summary>
        /// <returns></returns>
        public IList<SearchProfHspByDepId> SearProfDepList(List<int> DepId)
        {
            // The parameter is typed as the concrete List<int>, not IList<int>, so callers must
            // supply a List.
            return SqlMapper.QueryForList<SearchProfHspByDepId>("InfoProf.SearProfDepList", DepId);
        }


        /// <summary>
        /// 根据仪器ID查找所属科室和医院ID
        /// </summary>
        /// <param name="MachineId">仪器ID</param>
        /// <returns>科室和医院ID</returns>
        public GetDepHspByMachineId GetDepHspByMachineId(int MachineId)
        {
            // The mapper fills one GetDepHspByMachineId object from the statement's result.
            return SqlMapper.QueryForObject<GetDepHspByMachineId>("InfoProf.GetDepHspByMachineId",MachineId);
        }

        /// <summary>
        /// 搜索项目在ward场景涉及到的相关专业（共享自动报告，预约单核收）
        /// </summary>
        /// <param name="HspId">医院ID</param>
        /// <param name="DepId">科室ID</param>
        /// <returns>专业信息</returns>
        public IList<SearchProfHspByDepId> SearWgpHspDepList( int HspId,  List<int> DepId)
        {
             // This combines a single hospital id with a list of department ids in one map.
             IDictionary paraMap = new Hashtable();
            paraMap.Add("HspId", HspId);
            paraMap.Add("DepId", DepId);
            return SqlMapper.QueryForList<SearchProfHspByDepId>("InfoProf.SearWgpHspDepList",paraMap);


        }

        /// <summary>
        /// 根据检验单模板Id，查询专业类型
        /// </summary>
        /// <param name="Id">检验单模板Id</param>
        /// <returns></returns>
        public short GetInspTypeByTemplateId(long Id)
        {
            // The statement's value is read as a short.
            return SqlMapper.QueryForObject<short>("InfoProf.GetInspTypeByTemplateId", Id);
        }

        /// <summary>
        /// 根据DepId 查询专业Id集合
        /// </summary>
        /// <param name="DepId">查询条件科室Id</param>
        /// <returns></returns>
        public IList<int> GetIdByDepId(int DepId)
        {
            // This returns only the int ids, not full entities.
            return SqlMapper.QueryForList<int>("InfoProf.GetIdByDepId", DepId);
        }

        /// <summary>
        /// 专业查询（结果快速申请单）
        /// </summary>
        /// <param name="Id">专业ID</param>
        /// <param name="DepId">科室ID</param>
        /// <param name="HspId">医院ID</param>
        /// <param name="Status">专业状态</param>
        /// <param name="InspType">专业类别</param>
        /// <param name="DepType">科室类别</param>
        /// <returns>专业信息</returns>
        public IList<InfoProf> GetInfoProfInfo(IList<int> Id, IList<int> DepId, IList<int> HspId, IList<short> Status, IList<short> InspType, short DepType)
        {
            // Five of the six entries are lists. DepType is the only single value.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id",Id);
            paraMap.Add("DepId",DepId);
            paraMap.Add("HspId",HspId);
            paraMap.Add("Status",Status);
            paraMap.Add("InspType",InspType);
            // DepType is a plain short, so it always carries a value even when the lists carry
            // none.
            paraMap.Add("DepType", DepType);
            return SqlMapper.QueryForList<InfoProf>("InfoProf.GetInfoProfInfo",paraMap);
        }

        /// <summary>
        /// 根据DepId查询无仪器关联的专业
        /// </summary>
        /// <param name="DepId">查询条件科室Id</param>
        /// <returns></returns>
        public IList<int> GetProfIdByNoMachine(int DepId)
        {
            // This returns int ids for the department through its own mapped statement.
            return SqlMapper.QueryForList<int>("InfoProf.GetProfIdByNoMachine", DepId);
        }
    }
}
