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
    /// 创建时间;2017/3/27 11:47:55
    /// </summary>
    public class DictGroupReportDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DictGroupReportDAO()
              :base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询所有DictGroupReport
        /// 创建时间:2017-03-27
        /// </summary>
        /// <returns>DictGroupReport 列表</returns>
        public IList<DictGroupReport> SearchDictGroupReport()
        {
            IList <DictGroupReport> list = SqlMapper.QueryForList<DictGroupReport>("DictGroupReport.SearchDictGroupReport", null);
            return list;
        }


        /// <summary>
        /// 分页获取DictGroupReport 列表信息
        /// 创建时间:2017-03-27
        /// </summary>
        /// <param name="_DictGroupReport">DictGroupReport 对象</param>
        /// <returns>DictGroupReport 列表</returns>
        public IList<PageKey> SearchDictGroupReportByWhere(DictGroupReport _DictGroupReport)
        {
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DictGroupReport.SearchDictGroupReportByWhere", _DictGroupReport);
            return list;
        }

         

        /// <summary>
        /// 通过DictGroupReport获取列表信息
        /// 创建时间:2017-03-27
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DictGroupReport 列表</returns>
        public IList<DictGroupReport> SearchDictGroupReportByContent(IList<long> Ids)
        {
            IList<DictGroupReport> list = SqlMapper.QueryForList<DictGroupReport>("DictGroupReport.SearchDictGroupReportByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DictGroupReport 内容
        /// 创建时间:2017-03-27
        /// </summary>
        /// <param name="_DictGroupReport">DictGroupReport对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDictGroupReport(DictGroupReport  _DictGroupReport)
        {
           

            int result =  SqlMapper.Update("DictGroupReport.UpdateDictGroupReport", _DictGroupReport);
            return result;
        }

        /// <summary>
        /// 写入 DictGroupReport 
        /// 创建时间:2017-03-27
        /// </summary>
        /// <param name="_DictGroupReport">DictGroupReport对象</param>
        public void InsertDictGroupReport(DictGroupReport _DictGroupReport)
        { 
            SqlMapper.Insert("DictGroupReport.InsertDictGroupReport", _DictGroupReport);
        }

        public IList<GetGroupReportRemark> GetGroupReportRemarkByReportBarcodeId(long Id)
        {
           return SqlMapper.QueryForList<GetGroupReportRemark>("DictGroupReport.GetGroupReportRemarkByReportBarcodeId", @Id);
        }
    
    } //end class DictGroupReportDAO
   
} //end namespace DAO
