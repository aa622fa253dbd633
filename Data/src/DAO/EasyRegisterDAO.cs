/*
 * Looks up and writes registration records through iBATIS.NET mapped statements under the
 * EasyRegister namespace. Each method passes its arguments, either bare or as a Hashtable of named
 * values, and returns the mapper's result without further processing; no transaction handling
 * happens here.
 */
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.Common;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using System.Collections.Concurrent;
namespace Data.DAO
{
    public class EasyRegisterDAO : BaseIBatisDao
    {
        public EasyRegisterDAO()
            : base("SqlMap.config")
        {
        }

        #region public

        /// <summary>
        /// TimeLimit defaults to the string "Cache" and is sent with Id under its own key; the
        /// mapped statement decides what it selects.
        /// </summary>
        public EasyRegister SearchSingleEasyRegister(long Id, string TimeLimit = "Cache")
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            Param.Add("TimeLimit", TimeLimit);
            EasyRegister houseEasyRegisterModel = SqlMapper.QueryForObject<EasyRegister>("EasyRegister.SearchSingleEasyRegister", Param);
            return houseEasyRegisterModel;
        }
        
        /// <summary>
        /// The model is the parameter object, so the statement reads the properties it names; it
        /// returns PageKey rows, not full records.
        /// </summary>
        public IList<PageKey> SearchEasyRegisterByWhere(EasyRegister _EasyRegister)
        {
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("EasyRegister.SearchEasyRegisterByWhere", _EasyRegister);
            return List;
        }
        
        public IList<EasyRegister> SearchEasyRegisterByContent(IList<long> Ids)
        {
            IList<EasyRegister> List = SqlMapper.QueryForList<EasyRegister>("EasyRegister.SearchEasyRegisterByContent", Ids);
            return List;
        }
        
        public int UpdateEasyRegister(EasyRegister _EasyRegister)
        {
            // Returns the affected-row count reported by the mapper.
            return SqlMapper.Update("EasyRegister.UpdateEasyRegister", _EasyRegister);
        }
        
        public void InsertEasyRegister(EasyRegister _EasyRegister)
        {
            SqlMapper.Insert("EasyRegister.InsertEasyRegister", _EasyRegister);
        }
        
        public int SearchEasyRegisterCount(IList<long> Ids)
        {
            // Returns a row count for the given ids as an int.
            return SqlMapper.QueryForObject<int>("EasyRegister.SearchEasyRegisterCount", Ids);
        }

        public IList<EasyRegister> SearchEasyRegisterById(IList<long> Ids)
        {
            IList<EasyRegister> List = SqlMapper.QueryForList<EasyRegister>("EasyRegister.SearchEasyRegisterById", Ids);
            return List;
        }
        
        /// <summary>
        /// Each filter goes into a Hashtable under its own name, so the keys must match the mapped
        /// statement; zero values and empty lists are passed unchanged.
        /// </summary>
        public int CheckEasyRegisterExists(long Id, long CreateId, IList<int> CreateDepId, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, IList<short> PatientType)
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            Param.Add("CreateId", CreateId);
            Param.Add("CreateDepId", CreateDepId);
            Param.Add("Sex", Sex);
            Param.Add("AgeUnit", AgeUnit);
            Param.Add("Age", Age);
            Param.Add("ApplyDep", ApplyDep);
            Param.Add("ApplyDocId", ApplyDocId);
            Param.Add("PatientType", PatientType);
            return SqlMapper.QueryForObject<int>("EasyRegister.CheckEasyRegisterExists", Param);
        }
        
        /// <summary>
        /// Same keys as CheckEasyRegisterExists, returning records instead of an int.
        /// </summary>
        public IList<EasyRegister> GetEasyRegisterInfo(long Id, long CreateId, IList<int> CreateDepId, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, IList<short> PatientType)
        {
            IDictionary Param = new Hashtable();
            Param.Add("Id", Id);
            Param.Add("CreateId", CreateId);
            Param.Add("CreateDepId", CreateDepId);
            Param.Add("Sex", Sex);
            Param.Add("AgeUnit", AgeUnit);
            Param.Add("Age", Age);
            Param.Add("ApplyDep", ApplyDep);
            Param.Add("ApplyDocId", ApplyDocId);
            Param.Add("PatientType", PatientType);
            return SqlMapper.QueryForList<EasyRegister>("EasyRegister.GetEasyRegisterInfo", Param);
        }
        
        /// <summary>
        /// Unlike the list filters above, CreateDepId is a single int. The string filters may be
        /// null, which Hashtable accepts as values. Key order does not matter because the statement
        /// looks values up by name.
        /// </summary>
        public IList<SearchEasyRegisterInfo> SearchEasyRegisterInfo(int CreateDepId, string BeginTime, string EndTime, string PatientName, string PatientIdCard, string PatientPhone, string TimeLimit)
        {
            IDictionary Param = new Hashtable();

            Param.Add("BeginTime", BeginTime);
            Param.Add("EndTime", EndTime);
            Param.Add("PatientName", PatientName);
            Param.Add("PatientIdCard", PatientIdCard);
            Param.Add("PatientPhone", PatientPhone);
            Param.Add("TimeLimit", TimeLimit);
            Param.Add("CreateDepId", CreateDepId);
            return SqlMapper.QueryForList<SearchEasyRegisterInfo>("EasyRegister.SearchEasyRegisterInfo", Param);
        }

        #endregion
    }
}
