using System.Collections;
using System.Collections.Generic;
using Data.Model;

using Data.Common;
using System.Security;
using System.Security.Cryptography;

using IBatisNet.DataMapper;
using System.Data.SqlClient;


namespace Data.DAO
{
    /// <summary>
    /// 数据访问类
    /// 本文件由程序成自动生成 
    /// 创建时间;2017/4/18 17:25:46
    /// </summary>
    public class DictSumDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DictSumDAO()
              :base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询所有DictSum
        /// 创建时间:2017-04-18
        /// </summary>
        /// <returns>DictSum 列表</returns>
        public IList<DictSum> SearchDictSum()
        {
            IList <DictSum> list = SqlMapper.QueryForList<DictSum>("DictSum.SearchDictSum", null);
            return list;
        }


        /// <summary>
        /// 分页获取DictSum 列表信息
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="_DictSum">DictSum 对象</param>
        /// <returns>DictSum 列表</returns>
        public IList<PageKey> SearchDictSumByWhere(DictSum _DictSum)
        {
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DictSum.SearchDictSumByWhere", _DictSum);
            return list;
        }

         

        /// <summary>
        /// 通过DictSum获取列表信息
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DictSum 列表</returns>
        public IList<DictSum> SearchDictSumByContent(IList<long> Ids)
        {
            IList<DictSum> list = SqlMapper.QueryForList<DictSum>("DictSum.SearchDictSumByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DictSum 内容
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="_DictSum">DictSum对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDictSum(DictSum  _DictSum)
        {
           

            int result =  SqlMapper.Update("DictSum.UpdateDictSum", _DictSum);
            return result;
        }

        /// <summary>
        /// 写入 DictSum 
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="_DictSum">DictSum对象</param>
        public void InsertDictSum(DictSum _DictSum)
        { 
            SqlMapper.Insert("DictSum.InsertDictSum", _DictSum);
        }


        /// <summary>
        /// 获取DictSum个数信息
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>int 个数</returns>
        public int SearchDictSumCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("DictSum.SearchDictSumCount", Ids);
        }


        /// <summary>
        /// 获取DictSum列表信息
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DictSum 列表</returns>
        public IList<DictSum> SearchDictSumById(IList<long> Ids)
        {
            IList<DictSum> list = SqlMapper.QueryForList<DictSum>("DictSum.SearchDictSumById", Ids);
            return list;
        } 

        /// <summary>
        /// 搜索目录记录是否存在
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="SumId">目录Id</param>
        /// <returns></returns>
        public IList<ComparerM> SearchSumItemId(int SumId)
        {
            return SqlMapper.QueryForList<ComparerM>("DictSum.SearchSumProfComparer", SumId);
        }

        /// <summary>
        /// 根据专业获取目录信息
        /// 创建时间:2017-04-18
        /// </summary>
        /// <param name="SumId"></param>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public IList<int> SearchSumIdProfList(long SumId, int DepId)
        {
            Hashtable key = new Hashtable();
            key.Add("SumId", SumId);
            key.Add("DepId", DepId);
            return SqlMapper.QueryForList<int>("DictSum.SearchSumProfIdList", key);
        }

        /// <summary>
        /// 获取报告信息
        /// 创建时间:2017-04-18
        /// </summary>
        /// <returns></returns>
        public IList<GetDictSumInfo> GetDictSumInfo()
        {
            return SqlMapper.QueryForList<GetDictSumInfo>("DictSum.GetDictSumInfo",null);
        }


        public int GetIdByContent(string Contetn)
        {
            return SqlMapper.QueryForObject<int>("DictSum.GetIdByContent", Contetn);
        }

        public IList<DictSum> GetDictSumInfoV2(IList<int> Id,IList<short> Status,IList<short> SumType,IList<int> HspId)
        {
            IDictionary filter = new Hashtable();

            filter.Add("Id", Id);
            filter.Add("Status", Status);
            filter.Add("SumType", SumType);
            filter.Add("HspId", HspId);
            return SqlMapper.QueryForList<DictSum>("DictSum.GetDictSumInfoV2", filter);
        }

        public DictSum SearchSingleDictSum(long Id)
        {
            DictSum item = SqlMapper.QueryForObject<DictSum>("DictSum.SearchSingleDictSum", Id);
            return item;
        }
    } //end class DictSumDAO
   
} //end namespace DAO
