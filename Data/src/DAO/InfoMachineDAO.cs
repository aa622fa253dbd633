/*
 * Exposes the InfoMachine statements of the SqlMap.config mapping as typed methods, each running
 * one statement id in the InfoMachine namespace through the inherited SqlMapper. Each method packs
 * its arguments into a single parameter object: a bare value, a list of keys, an entity, a
 * Hashtable of named values, or a PBasMachineDataCopyM. Results come back as typed lists, single
 * entities, or scalars, some unboxed by a cast. Insert and update first pass the entity through
 * FilterHelper.ObjTrimString. The methods share no state beyond the mapper and need no call order.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 数据操作的DAO对象
    /// <para>文件名　　：[InfoMachine]DAO.cs</para>
    /// <para>创建时间　：2015/10/6 9:13:09</para>
    /// </summary>
    public class InfoMachineDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造器
        /// </summary>
        public InfoMachineDAO() : base("SqlMap.config")
        {
            
        }
 
         /// <summary>
        /// 获取单条信息【InfoMachine】
        /// </summary>
        /// <param name="Id">参数</param>
        /// <returns>返回一个实体模型,找不到返回null</returns>
        public InfoMachine SearchSingleInfoMachine(long Id)
        {
            // Id is passed as a bare boxed long rather than a map, so the mapped statement must
            // use the whole parameter as the key value instead of reading a named property.
            InfoMachine _InfoMachine=SqlMapper.QueryForObject<InfoMachine>("InfoMachine.SearchSingleInfoMachine", Id);
            return _InfoMachine;
        }
 
         /// <summary>
        /// 查询信息【InfoMachine】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<InfoMachine> SearchInfoMachine()
        {
            // A null parameter object is sent because this statement takes no inputs.
            IList<InfoMachine> _InfoMachines=SqlMapper.QueryForList<InfoMachine>("InfoMachine.SearchInfoMachine", null);
            return _InfoMachines;
        }
 
        /// <summary>
        /// 根据条件查找信息【InfoMachine】
        /// </summary>
        /// <returns>返回列表</returns>
        public IList<PageKey> SearchInfoMachineByWhere(InfoMachine _InfoMachine)
        {
            // The entity itself is the filter, and the statement reads its properties by name.
            // Only PageKey rows come back, not whole entities. Detail rows for a list of long keys
            // come from SearchInfoMachineByContent.
            IList<PageKey> _InfoMachines=SqlMapper.QueryForList<PageKey>("InfoMachine.SearchInfoMachineByWhere", _InfoMachine);
            return _InfoMachines;
        }
 
        /// <summary>
        ///  根据主键查找详细信息
        /// </summary>
        /// <param name="Ids">主键的集合</param>
        /// <returns>返回一个集合</returns>
        public IList<SearchInfoMachine> SearchInfoMachineByContent(IList<long> Ids)
        {
            // The whole key list is the parameter object. An empty list still reaches the
            // statement, and what comes back then depends on the mapped SQL.
            IList<SearchInfoMachine> _InfoMachines=SqlMapper.QueryForList<SearchInfoMachine>("InfoMachine.SearchInfoMachineByContent",Ids);
            return _InfoMachines;
        }
  
        /// <summary>
        /// 更新数据【InfoMachine】
        /// </summary>
        /// <param name="InfoMachine">参数</param>
        /// <returns>返回更新的条数</returns>
        public int UpdateInfoMachine(InfoMachine _InfoMachine)
        {
            // The argument reference is replaced by whatever ObjTrimString returns, so that
            // object, not necessarily the caller's, is what the statement receives.
            // InsertInfoMachine takes the same step.
            _InfoMachine = FilterHelper.ObjTrimString<InfoMachine>(_InfoMachine);
            
            // The int is the affected-row count from the mapper, so 0 means the statement matched
            // no row.
            int i = SqlMapper.Update("InfoMachine.UpdateInfoMachine", _InfoMachine);
            return i;
        }
 
         /// <summary>
        /// 插入数据【InfoMachine】
        /// </summary>
        /// <param name="InfoMachine">参数</param>
        public void InsertInfoMachine(InfoMachine _InfoMachine)
        {
            _InfoMachine = FilterHelper.ObjTrimString<InfoMachine>(_InfoMachine);
            
            // The value returned by Insert is discarded, so this method hands nothing back to the
            // caller.
            SqlMapper.Insert("InfoMachine.InsertInfoMachine", _InfoMachine);
        }
         #region 检验项目分组搜索

        /// <summary>
        /// 根据专业搜索仪器
        /// </summary>
        /// <returns></returns>
        public IList<BasInfoMachineAccordProf> SearchMachineAccordProf(int ProfId)
        {
            // ProfId goes in as a bare int, while SearchMachineNotInProfList builds a named map.
            // Both yield the same BasInfoMachineAccordProf row type.
            return SqlMapper.QueryForList<BasInfoMachineAccordProf>("InfoMachine.SearMachineAccordingProf", ProfId);
            
        }

        /// <summary>
        /// 搜索该专业未关联的仪器
        /// </summary>
        /// <param name="HspId">医院Id</param>
        /// <param name="DepId">科室Id</param>
        /// <returns></returns>
        public IList<BasInfoMachineAccordProf> SearchMachineNotInProfList(int HspId, int DepId)
        {
            // Hashtable keys must match the names the mapped statement references exactly, case
            // included. Add throws on a repeated key, so each key appears once.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("HspId", HspId);
            paraMap.Add("DepId", DepId);
            return SqlMapper.QueryForList<BasInfoMachineAccordProf>("InfoMachine.SearchMachineNotInProfList", paraMap);
        }
        #endregion 检验项目分组搜索

        /// <summary>
        /// 根据Id获取仪器名称
        /// </summary>
        /// <param name="Id">参数</param>
        /// <returns>返回仪器名称</returns>
        public string SearchSingleInfoMachineNameById(int Id)
        {
            // The non-generic result is cast to string, so a null result gives a null name rather
            // than an exception.
            return (string)SqlMapper.QueryForObject("InfoMachine.SearchSingleInfoMachineNameById", Id);
        }

        /// <summary>
        /// 根据Id获取仪器名称
        /// </summary>
        /// <param name="Id">参数</param>
        /// <returns>返回仪器名称</returns>
        public string SearchHspProfMachineNameById(int Id)
        {
            // Only the statement id differs from SearchSingleInfoMachineNameById, so the name
            // comes from whatever SQL this separate statement defines for the same int id.
            return (string)SqlMapper.QueryForObject("InfoMachine.SearchHspProfMachineNameById", Id);
        }
        /// <summary>
        /// 得到有效的仪器集合
        /// </summary>
        /// <returns></returns>
        public IList<GetDepProfMachine> SearValidMachine()
        {
            // This shares the GetDepProfMachine row type with GetDepProfMachine() but runs its own
            // parameterless statement.
            return SqlMapper.QueryForList<GetDepProfMachine>("InfoMachine.SearValidMachine", null);
        }

        /// <summary>
        /// 跟据Id查找仪器信息
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public InfoMachine SearchMachineIdInfo(int Id)
        {
            // The entity type matches SearchSingleInfoMachine, but the key is an int and the
            // statement is separate, so this statement's SQL decides which columns get filled.
            return SqlMapper.QueryForObject<InfoMachine>("InfoMachine.SearchMachineIdInfo", Id);
        }

        /// <summary>
        /// 查找当前科室所有仪器的完整名称
        /// 包括医院--科室--仪器
        /// </summary>
        /// <returns></returns>
        public IList<InfoMachine> SerachProfMachine()
        {
             return SqlMapper.QueryForList<InfoMachine>("InfoMachine.SerachProfMachine", null);
        }

        /// <summary>
        /// 根据用户Id去查用户所在科室下可以使用的仪器集合
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="HspId"></param>
        /// <param name="DepId"></param>
        /// <param name="ProfId">专业Id:-1表示所有</param>
        /// <returns></returns>
        public IList<SearchInfoMachineByUserId> SearchInfoMachineByUserId(long UserId, long HspId, long DepId, long ProfId = -1)
        {
            // ProfId keeps its -1 default unchanged in the map, so the statement itself has to
            // recognise -1. All four ids are boxed as long.
            Hashtable paraMap = new Hashtable();
            paraMap.Add("UserId", UserId);
            paraMap.Add("HspId", HspId);
            paraMap.Add("DepId", DepId);
            paraMap.Add("ProfId", ProfId);

            return SqlMapper.QueryForList<SearchInfoMachineByUserId>("InfoMachine.SearchInfoMachineByUserId", paraMap);
        }
        /// <summary>
        /// 根据科室Id查询可使用仪器列表。
        /// </summary>
        /// <param name="DepId">科室Id</param>
        /// <returns></returns>
        public IList<SearchInfoMachineByUserId> SearchInfoMachineByDepId(long DepId)
        {
            // The statement reads DepId by key name from this one-entry map, unlike the methods
            // that pass a bare value.
            Hashtable paraMap = new Hashtable();
            paraMap.Add("DepId", DepId);
            return SqlMapper.QueryForList<SearchInfoMachineByUserId>("InfoMachine.SearchInfoMachineByDepId", paraMap);
        }

        /// <summary>
        /// 根据类型查询仪器
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="HspId"></param>
        /// <param name="DepId"></param>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public IList<SearchInfoMachineByUserIdType> SearchInfoMachineByUserIdType(long UserId, long HspId, long DepId, int MachineId)
        {
            // MachineId is boxed as int while the other three ids are long, so the value types in
            // the map differ by key.
            Hashtable paraMap = new Hashtable();
            paraMap.Add("UserId", UserId);
            paraMap.Add("HspId", HspId);
            paraMap.Add("DepId", DepId);
            paraMap.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<SearchInfoMachineByUserIdType>("InfoMachine.SearchInfoMachineByUserIdType", paraMap);
        }

        /// <summary>
        /// 搜索仪器配置信息
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public IList<SearchInfoMachineConfig> SearchInfoMachineConfig(int MachineId)
        {
            return SqlMapper.QueryForList<SearchInfoMachineConfig>("InfoMachine.SearchInfoMachineConfig", MachineId);
        }

        /// <summary>
        /// 获取当前科室下所有专业下的仪器信息,带仪器数量
        /// </summary>
        /// <returns></returns>
        public IList<GetDepProfMachine> GetDepProfMachine()
        {
            return SqlMapper.QueryForList<GetDepProfMachine>("InfoMachine.GetDepProfMachine", null);
        }

        /// <summary>
        /// 跟据仪器ID查找仪器类型信息
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
		public IList<GetMachineTypeInfo> GetMachineTypeInfo(int MachineId = -1)
        {
            // With the default of -1, the map still carries a MachineId entry, so -1 reaches the
            // statement as a value to test rather than being left out.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<GetMachineTypeInfo>("InfoMachine.GetMachineTypeInfo", paraMap);
        }

        /// <summary>
        /// 查找专业下可以使用的仪器
        /// </summary>
        /// <param name="ProfId"></param>
        /// <returns></returns>
		public IList<SearchInfoMachineByProfId> SearchMachineByProfId(int ProfId)
        {
            return SqlMapper.QueryForList<SearchInfoMachineByProfId>("InfoMachine.SearchInfoMachineByProfId", ProfId);
        }

        /// <summary>
        /// 专业下的仪器列表，可按状态过滤
        /// </summary>
        /// <param name="ProfId"></param>
        /// <returns></returns>
        public IList<MachineByProfId> MachinelistByProfId(int ProfId, int Status)
        {
            IDictionary paraMap = new Hashtable();
            paraMap.Add("ProfId", ProfId);
            // Status is reduced to two values: 1 stays 1, and any other input, such as 0 or 2, is
            // sent as -1. The key is a lowercase 'status', so the statement must use that
            // spelling.
            paraMap.Add("status", Status == 1 ? 1 : -1);
            return SqlMapper.QueryForList<MachineByProfId>("InfoMachine.MachinelistByProfId", paraMap);
        }

        /// <summary>
        /// 跟据仪器ID查询结果组批量查看数据类型
        /// </summary>
        /// <returns></returns>
        public short SearchGroupReportInfoByMachineId(int MachineId)
        {
            // The object result is unboxed straight to short, so the statement must yield a boxed
            // short. A boxed int throws InvalidCastException, and a null result throws
            // NullReferenceException.
            return (short)SqlMapper.QueryForObject("InfoMachine.SearchGroupReportInfoByMachineId", MachineId);
        }

        /// <summary>
        /// 跟据仪器ID查询对应的标本ID
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public int SearchSampleIdByMachineId(int MachineId)
        {
            IDictionary paraMap = new Hashtable();
            // The map key is 'Id', not 'MachineId', so the statement reads the machine id under
            // that name.
            paraMap.Add("Id", MachineId);
            // This uses the generic QueryForObject<int>, unlike the unboxing cast in
            // SearchGroupIdByMachineId below.
            return SqlMapper.QueryForObject<int>("InfoMachine.SearchSampleIdByMachineId", paraMap);
        }
        /// <summary>
        /// 跟据仪器ID查询对应的GroupId
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public int SearchGroupIdByMachineId(int MachineId)
        {
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id", MachineId);
            // Unboxing to int requires a boxed int result, and a null result throws
            // NullReferenceException.
            return (int)SqlMapper.QueryForObject("InfoMachine.SearchGroupIdByMachineId", paraMap);
        }

        /// <summary>
        /// 批量查看根据DepId查找仪器信息
        /// </summary>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public IList<SearchInfoMachineByDep> SearchMachineByDepId(int DepId)
        {
            return SqlMapper.QueryForList<SearchInfoMachineByDep>("InfoMachine.SearchMachineByDepId", DepId);
        }

        /// <summary>
        /// 批量查看根据仪器类型查找仪器信息
        /// </summary>
        /// <param name="MachineType"></param>
        /// <returns></returns>
        public IList<SearchInfoMachineByMachineType> SearchInfoMachineByMachineType(int MachineType)
        {
            return SqlMapper.QueryForList<SearchInfoMachineByMachineType>("InfoMachine.SearchInfoMachineByMachineType", MachineType);
        }

        /// <summary>
        /// 仪器复制
        /// </summary>
        /// <param name="TargetMachineId"></param>
        /// <param name="SourceMachineId"></param>
        /// <returns></returns>
        public int MachineCopy(int TargetMachineId, int SourceMachineId)
        {

            // The target id goes into MachineId and the source id into MachineRelId. Swapping the
            // two arguments reverses which id lands in which field.
            PBasMachineDataCopyM _PBasMachineDataCopyM = new PBasMachineDataCopyM();
            _PBasMachineDataCopyM.MachineId = TargetMachineId;
            _PBasMachineDataCopyM.MachineRelId = SourceMachineId;

            // The copy runs through QueryForObject, not Insert or Update, so the int returned is
            // the single scalar the statement selects rather than a row count from the mapper.
            return SqlMapper.QueryForObject<int>("InfoMachine.PBasMachineDataCopy", _PBasMachineDataCopyM);

        }

        /// <summary>
        /// 按医院、科室、仪器类型和专业查询仪器的相关信息
        /// </summary>
        /// <returns></returns>
        public IList<GetHspMachineInfo> GetHspMachineInfo(int HspId, int DepId = -1, short MachineType = -1, int ProfId = -1)
        {
            // Each optional argument defaults to -1 and is added every time, so the statement
            // always receives all four keys and must handle -1 itself. MachineType is boxed as
            // short and the rest as int.
            IDictionary verifyParam = new Hashtable();
            verifyParam.Add("HspId", HspId);
            verifyParam.Add("DepId", DepId);
            verifyParam.Add("MachineType", MachineType);
            verifyParam.Add("ProfId", ProfId);
            return SqlMapper.QueryForList<GetHspMachineInfo>("InfoMachine.GetHspMachineInfo", verifyParam);
        }

        /// <summary>
        /// 根据医院ID查找有关联仪器的科室仪器，获取患者仪器科室列表
        /// </summary>
        /// <param name="HspId">光标移定到机构树目标医院时，使用医院Id查询相关数据</param>
        /// <returns></returns>
        public IList<SearchMachineListByHspId> SearchMachineListByHspId(int HspId)
        {
            return SqlMapper.QueryForList<SearchMachineListByHspId>("InfoMachine.SearchMachineListByHspId", HspId);
        }

        /// <summary>
        /// 查询共享申请单可用仪器的状态
        /// </summary>
        /// <param name="Ids">Id集合</param>
        /// <returns></returns>
        public int SearchInfoMachineCount(IList<long> Ids)
        {
            // The key list is the whole parameter and a single int comes back, unlike
            // SearchInfoMachineByContent, which takes the same kind of list but returns rows.
            return SqlMapper.QueryForObject<int>("InfoMachine.SearchInfoMachineCount", Ids);
        }

        /// <summary>
        /// 根据仪器Id查询当前仪器是否含有附加数据
        /// </summary>
        /// <param name="MachineId">仪器ID</param>
        /// <returns>具有附加数据</returns>
        public int SearchPictureByMachineId(int MachineId)
        {
            // Because the result is unboxed to int, a null result throws, so the statement must
            // yield an int for any id passed here.
            return (int)SqlMapper.QueryForObject("InfoMachine.SearchPictureByMachineId", MachineId);
        }

        /// <summary>
        /// 根据视图InfoMachineView获取可用仪器
        /// </summary>
        /// <param name="Id">仪器ID</param>
        /// <param name="MachineType">仪器类型</param>
        /// <param name="Status">仪器状态</param>
        /// <param name="GroupReportId">结果批量查看汇总类型</param>
        /// <param name="AutoSend">自动发送</param>
        /// <param name="ChcekConfirm">双录一致性检查</param>
        /// <param name="SampleId">标本类型</param>
        /// <param name="DangerPhone">危急值手机</param>
        /// <param name="DepId">科室ID</param>
        /// <param name="HspId">医院ID</param>
        /// <param name="GroupId">实验室ID</param>
        /// <param name="AutoPrint">自动打印</param>
        /// <param name="PictureType">结果附加数据类型</param>
        /// <returns>可用仪器集合</returns>
        public IList<InfoMachine> GetInfoMachineInfo(IList<int> Id, IList<short> MachineType, IList<short> Status, IList<short> GroupReportId, IList<short> AutoSend, IList<short> ChcekConfirm, IList<int> SampleId, IList<short> DangerPhone, IList<int> DepId, IList<int> HspId, long GroupId, IList<short> AutoPrint, IList<short> PictureType)
        {
            // Twelve of the filters are lists and GroupId is a single long. A null list is stored
            // as a null value in the Hashtable, and the statement decides how to treat it.
            IDictionary paraMap = new Hashtable();
            paraMap.Add("Id",Id);
            paraMap.Add("MachineType",MachineType);
            paraMap.Add("Status",Status);
            paraMap.Add("GroupReportId",GroupReportId);
            paraMap.Add("AutoSend", AutoSend);
            paraMap.Add("ChcekConfirm",ChcekConfirm);
            paraMap.Add("SampleId",SampleId);
            paraMap.Add("DangerPhone",DangerPhone);
            paraMap.Add("DepId",DepId);
            paraMap.Add("HspId",HspId);
            paraMap.Add("GroupId", GroupId);
            paraMap.Add("AutoPrint",AutoPrint);
            paraMap.Add("PictureType", PictureType);
            return SqlMapper.QueryForList<InfoMachine>("InfoMachine.GetInfoMachineInfo",paraMap);
        }

        /// <summary>
        /// 根据仪器Id获取实验结果读取方式
        /// </summary>
        /// <param name="Id">仪器Id</param>
        /// <returns>实验结果读取方式</returns>
        public short GetMachineDictType(int Id)
        {
            return SqlMapper.QueryForObject<short>("InfoMachine.GetMachineDictType", Id);
        }
    }
}
