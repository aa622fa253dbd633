/*
 * Exposes the SampleShare statements of the iBATIS map in SqlMap.config as typed methods. Each
 * method hands the SqlMapper from BaseIBatisDao a parameter object and returns what the statement
 * maps, with no checks or transactions of its own. That parameter object is either null, a single
 * key, an id list or a Hashtable of named filters.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 所属模块：数据库持久层实现
    /// 文件名：SampleShareDAO.cs
    /// 创建时间：2015-04-09
    ///  样本分发类持久层实现类
    /// </summary>
    public class SampleShareDAO : BaseIBatisDao
    {
        #region Method
        /// <summary>
        /// Passes the map configuration name to the base constructor, which supplies the SqlMapper
        /// used below.
        /// </summary>
        public SampleShareDAO()
            : base("SqlMap.config")
        { 
        }

        #region 接口中的方法
        /// <summary>
        /// 按使用的范围检索所有有效的样品分发配置
        /// </summary>
        /// <returns></returns>
        public IList<SampleShare> SearchSampleShare()
        {
            // Passes null as the parameter object, so the statement takes no input from this call.
            IList<SampleShare> _SampleShareList = SqlMapper.QueryForList<SampleShare>("SampleShare.SearchSampleShare", null);
            return _SampleShareList;
        }
        public IList<SampleShare> SearchSampleShareByContent(IList<long> Ids)
        {
            // Runs the statement named SearchSampleShareExtByContent, not one matching the method
            // name, with the id list as the parameter.
            IList<SampleShare> _SampleShareList = SqlMapper.QueryForList<SampleShare>("SampleShare.SearchSampleShareExtByContent", Ids);
            return _SampleShareList;
        }
        /// <summary>
        /// 按参数更新样品分发配置信息
        /// </summary>
        /// <param name="_SampleShare"></param>
        /// <returns></returns>
        public int UpdateSampleShare(SampleShare _SampleShare)
        {
            // Returns the affected-row count reported by the mapper.
            return SqlMapper.Update("SampleShare.UpdateSampleShare", _SampleShare);
        }
        /// <summary>
        /// 按参数新增样品分发配置信息
        /// </summary>
        /// <param name="_SampleShare"></param>
        /// <returns></returns>
        public void InsertSampleShare(SampleShare _SampleShare)
        {
             // Any value the mapper's Insert returns is discarded, since the method is void.
             SqlMapper.Insert("SampleShare.InsertSampleShare", _SampleShare);
        }
        /// <summary>
        /// 检询指定的样品分发配置信息
        /// </summary>
        /// <param name="SampleShareId"></param>
        /// <returns></returns>
        public SampleShare SearchSingleSampleShare(long SampleShareId)
        {
            // Takes the key itself as the parameter object and returns at most one mapped record.
            SampleShare _SampleShare = SqlMapper.QueryForObject<SampleShare>("SampleShare.SearchSingleSampleShare", SampleShareId);
            return _SampleShare;
        }
        /// <summary>
        /// 指定样品分发配置信息是否存在
        /// </summary>
        /// <param name="ShareName"></param>
        /// <param name="NotId"></param>
        /// <param name="Id"></param>
        /// <param name="PrintNumber"></param>
        /// <param name="Status"></param>
        /// <param name="TubeType"></param>
        /// <returns></returns>
        public int CheckSampleShareExists(string ShareName, IList<long> NotId, long Id, IList<short> PrintNumber, IList<short> Status, IList<short> TubeType)
        {
            // Id and ShareName go in as single values, and NotId, PrintNumber, Status and TubeType
            // go in as lists; the statement returns one int.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("PrintNumber", PrintNumber);
            param.Add("Status", Status);
            param.Add("TubeType", TubeType);
            param.Add("ShareName", ShareName);
            param.Add("NotId", NotId);
            return SqlMapper.QueryForObject<int>("SampleShare.CheckSampleShareExists", param);
        }

        /// <summary>
        /// 获取有效分发组
        /// </summary>
        /// <returns></returns>
        public IList<SearchShareConfig> SearchShareConfigList()
        {
            // Like SearchSampleShare, this passes no parameter object.
            IList<SearchShareConfig> _SampleShareList = SqlMapper.QueryForList<SearchShareConfig>("SampleShare.SearchShareConfigList", null);
            return _SampleShareList;
        }

        /// <summary>
        /// 查询样品分发配置信息
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="PrintNumber"></param>
        /// <param name="Status"></param>
        /// <param name="TubeType"></param>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<SampleShare> GetSampleShareInfo(long Id, IList<short> PrintNumber, IList<short> Status, IList<short> TubeType, IList<int> HspId,IList<long> FeeId=null)
        {
            // FeeId is added even at its default of null, so the statement always sees all six
            // keys.
            IDictionary param = new Hashtable();
            param.Add("Id", Id);
            param.Add("PrintNumber", PrintNumber);
            param.Add("Status", Status);
            param.Add("TubeType", TubeType);
            param.Add("HspId", HspId);
            param.Add("FeeId", FeeId);
            return SqlMapper.QueryForList<SampleShare>("SampleShare.GetSampleShareInfo", param);
        }

        /// <summary>
        /// 2019-05-24 通过条码号id获取分发组样本模式
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public IList<GetSampleShareInfoByBarcodeId> GetSampleShareInfoByBarcodeId(IList<long> BarcodeId)
        {
            // The barcode id list is passed directly as the parameter object.
            return SqlMapper.QueryForList<GetSampleShareInfoByBarcodeId>("SampleShare.GetSampleShareInfoByBarcodeId", BarcodeId);
        }

        /// <summary>
        /// 2019-06-13 根据存储ID拆分查询分发组
        /// </summary>
        /// <param name="StorageId"></param>
        /// <returns></returns>
        public IList<SampleShare> GetSampleShareByStorage(long StorageId)
        {
            // Takes the storage id as the only parameter and returns every matching configuration.
            IList<SampleShare> _SampleShare = SqlMapper.QueryForList<SampleShare>("SampleShare.GetSampleShareByStorage", StorageId);
            return _SampleShare;
        }

        /// <summary>
        /// 2019-06-28
        /// </summary>
        /// <param name="StorageId"></param>
        /// <returns></returns>
        public IList<SampleShare> GetSampleShareByBox(long StorageId)
        {
            // Takes the same StorageId argument as GetSampleShareByStorage but passes it to the
            // GetSampleShareByBox statement.
            IList<SampleShare> _SampleShare = SqlMapper.QueryForList<SampleShare>("SampleShare.GetSampleShareByBox", StorageId);
            return _SampleShare;
        }
        #endregion
        #endregion
    }
}
