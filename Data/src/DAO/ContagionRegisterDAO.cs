/*
 * Wraps the ContagionRegister statements of the SQL map loaded from SqlMap.config, with one public
 * method per mapped statement id. Each method either passes its entity or id list straight through
 * as the statement parameter, or first packs its arguments into a Hashtable under the names the
 * statement reads. It then returns the mapper's single value, list or affected-row count
 * unchanged. No state is kept besides the inherited mapper, so calls can come in any order. The
 * ids returned by SearchContagionRegisterWhere fit the Ids argument of
 * SearchContagionRegisterInfo, so a search can be followed by a detail load.
 */
using System;
using System.Collections.Generic;
using IBatisNet.DataMapper;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// Every operation goes through the SqlMapper inherited from BaseIBatisDao, so each statement
    /// id used below must exist in the configuration loaded by the constructor.
    /// </summary>
    public class ContagionRegisterDAO : BaseIBatisDao
    {
        /// <summary>
        /// Binds this DAO to the SqlMap.config mapping file through the base constructor.
        /// </summary>
        public ContagionRegisterDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询单个传染病登记单信息
        /// </summary>
        /// <param name="Id">传染病登记单主键</param>
        /// <param name="TimeLimit">分库时间条件</param>
        /// <returns>传染病登记单信息</returns>
        public ContagionRegister SearchSingleContagionRegister(long Id, string TimeLimit = "Cache")
        {
            // Hashtable keys are case-sensitive, so this statement must read "ID" in upper case,
            // unlike the mixed-case "Id" key used by the reser lookup.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("ID", Id);
            ht.Add("TimeLimit", TimeLimit);
            // The result is returned without checks, so callers handle the case where no row
            // matched.
            ContagionRegister relValue = SqlMapper.QueryForObject<ContagionRegister>("ContagionRegister.SearchSingleContagionRegister", ht);
            return relValue;
        }

        /// <summary>
        /// The whole entity is the parameter object, so the statement reads its properties
        /// directly; only PageKey rows come back, not full entities.
        /// </summary>
        public IList<PageKey> SearchContagionRegisterByWhere(ContagionRegister _ContagionRegister)
        {
            IList<PageKey> ilist = SqlMapper.QueryForList<PageKey>("ContagionRegister.SearchContagionRegisterByWhere", _ContagionRegister);
            return ilist;
        }

        /// <summary>
        /// The id list itself is the parameter object; an empty or null list is passed as is, and
        /// the statement decides what it yields.
        /// </summary>
        public IList<ContagionRegister> SearchContagionRegisterByContent(IList<long> Ids)
        {
            IList<ContagionRegister> ilist = SqlMapper.QueryForList<ContagionRegister>("ContagionRegister.SearchContagionRegisterByContent", Ids);
            return ilist;
        }

        /// <summary>
        /// Returns the affected-row count reported by the mapper, so 0 means nothing was updated.
        /// </summary>
        public int UpdateContagionRegister(ContagionRegister _ContagionRegister)
        {
            return SqlMapper.Update("ContagionRegister.UpdateContagionRegister", _ContagionRegister);
        }

        /// <summary>
        /// The insert's return value is discarded; the transactional update in ContagionReserDAO
        /// confirms the row by re-counting with the ContagionRegister.SearchContagionRegisterCount
        /// statement.
        /// </summary>
        public void InsertContagionRegister(ContagionRegister _ContagionRegister)
        {
            SqlMapper.Insert("ContagionRegister.InsertContagionRegister", _ContagionRegister);
        }

        /// <summary>
        /// The transactional update in ContagionReserDAO runs this same statement with a
        /// one-element list and treats any result other than 1 as a failed insert.
        /// </summary>
        public int SearchContagionRegisterCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ContagionRegister.SearchContagionRegisterCount", Ids);
        }

        public IList<ContagionRegister> SearchContagionRegisterById(IList<long> Ids)
        {
            IList<ContagionRegister> ilist = SqlMapper.QueryForList<ContagionRegister>("ContagionRegister.SearchContagionRegisterById", Ids);
            return ilist;
        }
        /// <summary>
        /// Packs twelve filters into one map: CenterRegister and Area are single long values, the
        /// other ten are lists, and the statement's count is returned.
        /// </summary>
        public int CheckContagionRegisterExists(long CenterRegister,IList<int> ContagionId,IList<short> Type,IList<short> IsStudent,IList<short> IsHot,IList<int> Symptoms,IList<short> IsLive,long Area,IList<short> IsTouch,IList<int> TouchSymptoms,IList<short> IsInfection,IList<short> IsInfectionCollect)
        {
            // Null lists are stored as null values, which Hashtable accepts; how a null or empty
            // filter is applied is up to the statement.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("CenterRegister", CenterRegister);
            ht.Add("ContagionId", ContagionId);
            ht.Add("Type", Type);
            ht.Add("IsStudent", IsStudent);
            ht.Add("IsHot", IsHot);
            ht.Add("Symptoms", Symptoms);
            ht.Add("IsLive", IsLive);
            ht.Add("Area", Area);
            ht.Add("IsTouch", IsTouch);
            ht.Add("TouchSymptoms", TouchSymptoms);
            ht.Add("IsInfection", IsInfection);
            ht.Add("IsInfectionCollect", IsInfectionCollect);
            return SqlMapper.QueryForObject<int>("ContagionRegister.CheckContagionRegisterExists", ht);
        }

        /// <summary>
        /// Builds the same twelve-key map as CheckContagionRegisterExists but runs the list
        /// statement, so edits to one filter set must be mirrored in the other.
        /// </summary>
        public IList<ContagionRegister> GetContagionRegisterInfo(long CenterRegister, IList<int> ContagionId, IList<short> Type, IList<short> IsStudent, IList<short> IsHot, IList<int> Symptoms, IList<short> IsLive, long Area, IList<short> IsTouch, IList<int> TouchSymptoms, IList<short> IsInfection, IList<short> IsInfectionCollect)
        {
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("CenterRegister", CenterRegister);
            ht.Add("ContagionId", ContagionId);
            ht.Add("Type", Type);
            ht.Add("IsStudent", IsStudent);
            ht.Add("IsHot", IsHot);
            ht.Add("Symptoms", Symptoms);
            ht.Add("IsLive", IsLive);
            ht.Add("Area", Area);
            ht.Add("IsTouch", IsTouch);
            ht.Add("TouchSymptoms", TouchSymptoms);
            ht.Add("IsInfection", IsInfection);
            ht.Add("IsInfectionCollect", IsInfectionCollect);
            return SqlMapper.QueryForList<ContagionRegister>("ContagionRegister.GetContagionRegisterInfo", ht);
        }

        /// <summary>
        /// 传染病登记单管理 查询登记信息
        /// </summary>
        /// <param name="ApplyHspId">创建医院Id</param>
        /// <returns>按id排序倒叙</returns>
        public IList<long> SearchContagionRegisterWhere(int ContagionId, string TimeLimit, string PatientIdCard, string PatientName, IList<short> PatientType, short Type, int SampleType, string BeginTime, string EndTime, int ApplyHspId = -1)
        {
            // ApplyHspId falls back to -1 when the caller omits it and is passed through like any
            // other value; BeginTime and EndTime go in as unparsed strings, so their format must
            // match what the statement compares against.
            System.Collections.IDictionary g = new System.Collections.Hashtable();
            g.Add("ContagionId", ContagionId);
            g.Add("TimeLimit", TimeLimit);
            g.Add("PatientIdCard", PatientIdCard);
            g.Add("PatientName", PatientName);
            g.Add("PatientType", PatientType);
            g.Add("Type", Type);
            g.Add("SampleType", SampleType);
            g.Add("BeginTime", BeginTime);
            g.Add("EndTime", EndTime);
            g.Add("ApplyHspId", ApplyHspId);
            // Only ids come back, so a second call such as SearchContagionRegisterInfo is needed
            // to load the register details.
            return SqlMapper.QueryForList<long>("ContagionRegister.SearchContagionRegisterWhere", g);
        }

        /// <summary>
        /// 传染病登记单管理信息
        /// </summary>
        /// <param name="Ids">传染病登记单Id集合</param>
        /// <param name="TimeLimit">查询时间限制
        /// Year：一年
        /// ThreeMonths：3个月
        /// Month：一个月
        /// Cache：缓存时间内
        /// </param>
        public IList<SearchContagionRegisterInfo> SearchContagionRegisterInfo(IList<long> Ids, string TimeLimit)
        {
            // Both keys go into one map so the statement sees the id list and the partition string
            // together.
            System.Collections.IDictionary g = new System.Collections.Hashtable();
            g.Add("Ids", Ids);
            g.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<SearchContagionRegisterInfo>("ContagionRegister.SearchContagionRegisterInfo", g);
        }

        /// <summary>
        /// 根据身份证获取传染病登记单Id
        /// </summary>
        /// <param name="PatientIdCard">病人身份证</param>
        /// <param name="TimeLimit">查询时间限制
        /// Year：一年
        /// ThreeMonths：3个月
        /// Month：一个月
        /// Cache：缓存时间内
        /// </param>
        /// <returns>传染病登记单主键</returns>
        public long GetRegisterIdByPatientIdCard(string PatientIdCard, string TimeLimit)
        {
            System.Collections.IDictionary g = new System.Collections.Hashtable();
            g.Add("PatientIdCard", PatientIdCard);
            g.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForObject<long>("ContagionRegister.GetRegisterIdByPatientIdCard", g);
        }

        /// <summary>
        /// 获取陪护转床登记详情
        /// </summary>
        /// <param name="PatientIdCard">身份证</param>
        /// <param name="PatientId">病人ID</param>
        /// <param name="Type">类型（陪护、转床、出院）</param>
        /// <param name="TimeLimit">时间限制</param>
        public IList<GetEscortBedNoInfo> GetEscortBedNoInfo(IList<string> PatientIdCard, IList<string> PatientId, IList<short> Type, string TimeLimit)
        {
            // Unlike the V2 variant below, this lookup also filters by the Type list.
            System.Collections.IDictionary g = new System.Collections.Hashtable();
            g.Add("PatientIdCard", PatientIdCard);
            g.Add("PatientId", PatientId);
            g.Add("Type", Type);
            g.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetEscortBedNoInfo>("ContagionRegister.GetEscortBedNoInfo", g);
        }

        /// <summary>
        /// 获取陪护转床出院详情 目前清明弃用
        /// </summary>
        public IList<GetEscortBedNoInfo> GetEscortBedNoInfoV2(IList<string> PatientIdCard, IList<string> PatientId, string TimeLimit)
        {
            // Same map as GetEscortBedNoInfo without the Type key, run against its own statement.
            System.Collections.IDictionary g = new System.Collections.Hashtable();
            g.Add("PatientIdCard", PatientIdCard);
            g.Add("PatientId", PatientId);
            g.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<GetEscortBedNoInfo>("ContagionRegister.GetEscortBedNoInfoV2", g);
        }

        /// <summary>
        /// 根据病人Id校验其床位是否存在
        /// </summary>
        /// <param name="RegisterId">登记单号</param>
        /// <param name="PatientId">病人Id</param>
        /// <param name="TimeLimit">分库条件</param>
        /// <param name="IdHspOut">登记医院</param>
        /// <returns>大于0：加床 小于0：未加床</returns>
        public int CheckExistsBedByPatientId(long RegisterId, string PatientId, string TimeLimit, string IdHspOut)
        {
            // The keys are added in a different order from the parameters, which has no effect
            // because the statement reads them by name.
            System.Collections.IDictionary g = new System.Collections.Hashtable();
            g.Add("TimeLimit", TimeLimit);
            g.Add("PatientId", PatientId);
            g.Add("IdHspOut", IdHspOut);
            g.Add("RegisterId", RegisterId);
            return SqlMapper.QueryForObject<int>("ContagionRegister.CheckExistsBedByPatientId", g);
        }
    }
}
