/*
 * Wraps the TestPatientInfo statements of the iBATIS map in typed methods that each run one mapped
 * statement. Lookups take an Id, a list of Ids, a filter entity, a department id, or nothing, and
 * pass it to the mapper as the parameter object. Only the existence check builds a Hashtable.
 * Mapper errors are not caught.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper.Exceptions;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// NOTE:Auto Generated record table: TestPatientInfo
    /// 表说明：测试病人信息表
	/// </summary>
    public class TestPatientInfoDAO : BaseIBatisDao
    {
        public TestPatientInfoDAO()
            : base("SqlMap.config")
        {
         
        }

        public TestPatientInfo SearchSingleTestPatientInfo(long Id)
        {
            // Id alone is the parameter object; the statement's single row, if any, becomes a
            // TestPatientInfo.
            TestPatientInfo t = SqlMapper.QueryForObject<TestPatientInfo>("TestPatientInfo.SearchSingleTestPatientInfo", Id);
            return t;
        }

        public IList<PageKey> SearchTestPatientInfoByWhere(TestPatientInfo _TestPatientInfo)
        {
            IList<PageKey> t = SqlMapper.QueryForList<PageKey>("TestPatientInfo.SearchTestPatientInfoByWhere", _TestPatientInfo);
            return t;
        }

        public IList<TestPatientInfoContent> SearchTestPatientInfoByContent(IList<long> Ids)
        {
            // Rows from the content query map to TestPatientInfoContent, not TestPatientInfo, so
            // callers get a different row type here.
            IList<TestPatientInfoContent> t = SqlMapper.QueryForList<TestPatientInfoContent>("TestPatientInfo.SearchTestPatientInfoByContent", Ids);
            return t;
        }

        public IList<TestPatientInfo> _TestPatientInfo()
        {
            // Passes null as the parameter object, so the statement runs with no inputs and
            // returns every row it selects.
            IList<TestPatientInfo> t = SqlMapper.QueryForList<TestPatientInfo>("TestPatientInfo._TestPatientInfo", null);
             return t;
        }

        public int UpdateTestPatientInfo(TestPatientInfo _TestPatientInfo)
        {
            return SqlMapper.Update("TestPatientInfo.UpdateTestPatientInfo", _TestPatientInfo);
        }

        public void InsertTestPatientInfo(TestPatientInfo _TestPatientInfo)
        {
            SqlMapper.Insert("TestPatientInfo.InsertTestPatientInfo", _TestPatientInfo);
        }

        public int SearchTestPatientInfoCount(IList<long> Ids)
        {
            // The whole Ids list is the parameter object, so the statement decides how the ids are
            // matched and counted.
            return SqlMapper.QueryForObject<int>("TestPatientInfo.SearchTestPatientInfoCount", Ids);
        }

        public IList<TestPatientInfo> SearchTestPatientInfoById(IList<long> Ids)
        {
            IList<TestPatientInfo> t = SqlMapper.QueryForList<TestPatientInfo>("TestPatientInfo.SearchTestPatientInfoById", Ids);
            return t;
        }

         public IList<TestPatientInfo> GetInfoByDepId(int DepId)
         {
             // The int DepId itself is the parameter object, not a map.
             return SqlMapper.QueryForList<TestPatientInfo>("TestPatientInfo.GetInfoByDepId", DepId);
         }

         /// <summary>
         /// DepId is a long here but an int in GetInfoByDepId; Sex and PatientType are lists, all
         /// under the keys the statement reads.
         /// </summary>
         public int CheckTestPatientInfoExists(long Id,long DepId,IList<short> Sex,IList<short> PatientType)
         {
             IDictionary param = new Hashtable();
             param.Add("Id", Id);
             param.Add("DepId", DepId);
             param.Add("Sex", Sex);
             param.Add("PatientType", PatientType);                    

             return SqlMapper.QueryForObject<int>("TestPatientInfo.CheckTestPatientInfoExists", param);
         }
    }
}
