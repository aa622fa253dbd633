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
    /// 创建时间;2017/4/1 15:01:45
    /// </summary>
    public class DitcGroupReportDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DitcGroupReportDAO()
              :base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询所有DitcGroupReport
        /// 创建时间:2017-04-01
        /// </summary>
        /// <returns>DitcGroupReport 列表</returns>
        public IList<DitcGroupReport> SearchDitcGroupReport()
        {
            IList <DitcGroupReport> list = SqlMapper.QueryForList<DitcGroupReport>("DitcGroupReport.SearchDitcGroupReport", null);
            return list;
        }


        /// <summary>
        /// 分页获取DitcGroupReport 列表信息
        /// 创建时间:2017-04-01
        /// </summary>
        /// <param name="_DitcGroupReport">DitcGroupReport 对象</param>
        /// <returns>DitcGroupReport 列表</returns>
        public IList<PageKey> SearchDitcGroupReportByWhere(DitcGroupReport _DitcGroupReport)
        {
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DitcGroupReport.SearchDitcGroupReportByWhere", _DitcGroupReport);
            return list;
        }

         

        /// <summary>
        /// 通过DitcGroupReport获取列表信息
        /// 创建时间:2017-04-01
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DitcGroupReport 列表</returns>
        public IList<DitcGroupReport> SearchDitcGroupReportByContent(IList<long> Ids)
        {
            IList<DitcGroupReport> list = SqlMapper.QueryForList<DitcGroupReport>("DitcGroupReport.SearchDitcGroupReportByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DitcGroupReport 内容
        /// 创建时间:2017-04-01
        /// </summary>
        /// <param name="_DitcGroupReport">DitcGroupReport对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDitcGroupReport(DitcGroupReport  _DitcGroupReport)
        {
           

            int result =  SqlMapper.Update("DitcGroupReport.UpdateDitcGroupReport", _DitcGroupReport);
            return result;
        }

        /// <summary>
        /// 写入 DitcGroupReport 
        /// 创建时间:2017-04-01
        /// </summary>
        /// <param name="_DitcGroupReport">DitcGroupReport对象</param>
        public void InsertDitcGroupReport(DitcGroupReport _DitcGroupReport)
        { 
            SqlMapper.Insert("DitcGroupReport.InsertDitcGroupReport", _DitcGroupReport);
        }
    
    } //end class DitcGroupReportDAO
   
} //end namespace DAO
