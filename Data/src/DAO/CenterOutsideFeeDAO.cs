/*
 * Wraps named SQL map statements for the CenterOutsideFee table and related fee queries so callers
 * never handle statement ids or parameter maps. Simple lookups pass an Id, an Id list or a model
 * object straight to the mapper. The multi-condition methods first pack their arguments into a
 * Hashtable, and the mapped statement reads them by key. No state is kept here beyond the mapper
 * the base class supplies, so the methods can be called in any order.
 */
using Data.Common;
using Data.Model;
using System.Collections.Generic;
using System.Collections;

namespace Data.DAO
{
    /// <summary>
    /// 代码自动生成器生成 Data.User Table:CenterOutsideFee
    /// </summary>
    public class CenterOutsideFeeDAO : BaseIBatisDao
    {
        /// <summary>
        /// The base class gets the config name SqlMap.config, and the SqlMapper it exposes resolves
        /// every statement id used below, such as CenterOutsideFee.SearchSingleCenterOutsideFee.
        /// </summary>
        public CenterOutsideFeeDAO()
            : base("SqlMap.config")
        {  }
        /// <summary>
        /// 查询单个实体
        /// <param name="Id">传入参数:long</param>
        /// </summary>
        public Data.Model.CenterOutsideFee SearchSingleCenterOutsideFee(long Id)
        {
            // Passes the bare Id as the statement parameter and returns whatever single object the
            // mapper builds from the result.
            Data.Model.CenterOutsideFee _CenterOutsideFee = SqlMapper.QueryForObject<Data.Model.CenterOutsideFee>("CenterOutsideFee.SearchSingleCenterOutsideFee", Id);
            return _CenterOutsideFee;
        }
        /// <summary>
        /// 查询列表
        /// <param name="_CenterOutsideFee">传入参数:Data.Model.CenterOutsideFee</param>
        /// </summary>
        public IList<Data.Common.PageKey> SearchCenterOutsideFeeByWhere(Data.Model.CenterOutsideFee _CenterOutsideFee)
        {
            // The result is mapped to PageKey rows rather than to CenterOutsideFee entities, so
            // callers get only what PageKey holds; the whole model object is passed as the filter.
            IList<Data.Common.PageKey> _CenterOutsideFeeList = SqlMapper.QueryForList<Data.Common.PageKey>("CenterOutsideFee.SearchCenterOutsideFeeByWhere", _CenterOutsideFee);
            return _CenterOutsideFeeList;
        }
        /// <summary>
        /// 查询对象
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public IList<Data.Model.CenterOutsideFee> SearchCenterOutsideFeeByContent(IList<long> Ids)
        {
            IList<Data.Model.CenterOutsideFee> _CenterOutsideFeeList = SqlMapper.QueryForList<Data.Model.CenterOutsideFee>("CenterOutsideFee.SearchCenterOutsideFeeByContent", Ids);
            return _CenterOutsideFeeList;
        }
        /// <summary>
        /// 更新信息
        /// <param name="_CenterOutsideFee">传入参数:Data.Model.CenterOutsideFee</param>
        /// </summary>
        public int UpdateCenterOutsideFee(Data.Model.CenterOutsideFee _CenterOutsideFee)
        {
            // The mapper's Update returns the number of affected rows, and that count is returned
            // unchanged, so 0 means no row matched.
            return SqlMapper.Update("CenterOutsideFee.UpdateCenterOutsideFee", _CenterOutsideFee);
        }
        /// <summary>
        /// 插入信息
        /// <param name="_CenterOutsideFee">传入参数:Data.Model.CenterOutsideFee</param>
        /// </summary>
        public void InsertCenterOutsideFee(Data.Model.CenterOutsideFee _CenterOutsideFee)
        {
            // Nothing is returned, so a caller that needs the new row must read it back
            // afterwards.
            SqlMapper.Insert("CenterOutsideFee.InsertCenterOutsideFee", _CenterOutsideFee);
        }
        /// <summary>
        /// 按条件查询总数
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public int SearchCenterOutsideFeeCount(IList<long> Ids)
        {
            // The Id list is handed over whole; the statement decides how the Ids become a count.
            return SqlMapper.QueryForObject<int>("CenterOutsideFee.SearchCenterOutsideFeeCount", Ids);
        }
        /// <summary>
        /// 根据ID,查询对象
        /// <param name="Ids">传入参数:IList<long></param>
        /// </summary>
        public IList<Data.Model.CenterOutsideFee> SearchCenterOutsideFeeById(IList<long> Ids)
        {
            IList<Data.Model.CenterOutsideFee> _CenterOutsideFeeList = SqlMapper.QueryForList<Data.Model.CenterOutsideFee>("CenterOutsideFee.SearchCenterOutsideFeeById", Ids);
            return _CenterOutsideFeeList;
        }
        /// <summary>
        /// 按条件检查记录是否存在
        /// </summary>
        public int CheckCenterOutsideFeeExists(long Id, IList<int> HspId, IList<int> CenterHspId, long BussinessId, IList<int> ApplyDepId, long ApplyDocId, IList<short> ChargeMethod, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<short> PatientType, IList<short> Count, long ApplyArea, long DictFeeId)
        {
            // Every argument is stored under a key equal to its parameter name, including zero
            // longs and null lists, so the mapped statement receives all fourteen keys and decides
            // which ones filter. The keys are all different, so Hashtable.Add does not throw on a
            // duplicate key.
            IDictionary _Where = new Hashtable();
            _Where.Add("Id", Id);
            _Where.Add("HspId", HspId);
            _Where.Add("CenterHspId", CenterHspId);
            _Where.Add("BussinessId", BussinessId);
            _Where.Add("ApplyDepId", ApplyDepId);
            _Where.Add("ApplyDocId", ApplyDocId);
            _Where.Add("ChargeMethod", ChargeMethod);
            _Where.Add("Sex", Sex);
            _Where.Add("AgeUnit", AgeUnit);
            _Where.Add("Age", Age);
            _Where.Add("PatientType", PatientType);
            _Where.Add("Count", Count);
            _Where.Add("ApplyArea", ApplyArea);
            _Where.Add("DictFeeId", DictFeeId);
            // The statement's single scalar is returned as the count, and callers compare it
            // against zero to decide whether a match exists.
            int _InfoCount = SqlMapper.QueryForObject<int>("CenterOutsideFee.CheckCenterOutsideFeeExists", _Where);
            return _InfoCount;
        }
        /// <summary>
        /// 按条件查询信息
        /// </summary>
        public IList<Data.Model.CenterOutsideFee> GetCenterOutsideFeeInfo(long Id, IList<int> HspId, IList<int> CenterHspId, long BussinessId, IList<int> ApplyDepId, long ApplyDocId, IList<short> ChargeMethod, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<short> PatientType, IList<short> Count, long ApplyArea, long DictFeeId)
        {
            // This builds the same fourteen-key map as CheckCenterOutsideFeeExists, so one
            // condition set can be counted there and listed here.
            IDictionary _Where = new Hashtable();
            _Where.Add("Id", Id);
            _Where.Add("HspId", HspId);
            _Where.Add("CenterHspId", CenterHspId);
            _Where.Add("BussinessId", BussinessId);
            _Where.Add("ApplyDepId", ApplyDepId);
            _Where.Add("ApplyDocId", ApplyDocId);
            _Where.Add("ChargeMethod", ChargeMethod);
            _Where.Add("Sex", Sex);
            _Where.Add("AgeUnit", AgeUnit);
            _Where.Add("Age", Age);
            _Where.Add("PatientType", PatientType);
            _Where.Add("Count", Count);
            _Where.Add("ApplyArea", ApplyArea);
            _Where.Add("DictFeeId", DictFeeId);
            IList<Data.Model.CenterOutsideFee> _InfoCount = SqlMapper.QueryForList<Data.Model.CenterOutsideFee>("CenterOutsideFee.GetCenterOutsideFeeInfo", _Where);
            return _InfoCount;
        }
        /// <summary>
        /// 根据条件获检验检查字符名称，检验检查申请科室名称，费用编码，检验检查名称，开单数量
        /// </summary>
        public IList<Data.Model.GetCenterApplyPriceAllInfo> GetOutsidePriceAllInfo(IList<long> DictFeeId, IList<int> HspId, int CenterHspId, string BeginTime, string EndTime, string TimeLimit, string PatientName, IList<long> Bussiness, IList<short> ChargeMethod, IList<long> ApplyArea, IList<long> ApplyDoc)
        {
            // BeginTime, EndTime and TimeLimit arrive as strings and are passed on unparsed, so
            // their format must suit the mapped statement. CenterHspId here is a single int, while
            // the similarly named argument of the other queries is a list.
            IDictionary _Where = new Hashtable();
            _Where.Add("DictFeeId", DictFeeId);
            _Where.Add("HspId", HspId);
            _Where.Add("CenterHspId", CenterHspId);
            _Where.Add("BeginTime", BeginTime);
            _Where.Add("EndTime", EndTime);
            _Where.Add("TimeLimit", TimeLimit);
            _Where.Add("PatientName", PatientName);
            _Where.Add("Bussiness", Bussiness);
            _Where.Add("ChargeMethod", ChargeMethod);
            _Where.Add("ApplyArea", ApplyArea);
            _Where.Add("ApplyDoc", ApplyDoc);
            IList<Data.Model.GetCenterApplyPriceAllInfo> _Info = SqlMapper.QueryForList<Data.Model.GetCenterApplyPriceAllInfo>("CenterOutsideFee.GetOutsidePriceAllInfo", _Where);
            return _Info;
        }
    }
}
