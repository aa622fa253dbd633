/*
 * Wraps the ReportMarrow mapped statements of iBATIS.NET in typed methods, so callers never name a
 * statement string themselves. Each method packs its argument as a single id, a ReportMarrow row
 * or filter, a list of ids, or a Hashtable of named values. It runs one statement through
 * SqlMapper and returns the mapped result unchanged. The class holds no fields and opens no
 * transaction, so the methods can be called in any order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using IBatisNet.Common;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.Configuration;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class ReportMarrowDAO : BaseIBatisDao
    {
        /// <summary>
        /// Hands "SqlMap.config" to BaseIBatisDao. SqlMapper, which every method here uses, is not
        /// declared in this class, so it comes from that base.
        /// </summary>
        public ReportMarrowDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 搜索单个报告骨髓
        /// </summary>
        public ReportMarrow SearchSingleReportMarrow(long Id)
        {
            // Yields null when no row has this id, so callers must check before using the result.
            ReportMarrow	_ReportMarrow = SqlMapper.QueryForObject<ReportMarrow>("ReportMarrow.SearchSingleReportMarrow", Id);
            return _ReportMarrow;
        }

		/// <summary>
        /// 根据条件搜索报告骨髓主键
        /// </summary>
        public IList<PageKey> SearchReportMarrowByWhere(ReportMarrow _ReportMarrow)
        {
            // Returns PageKey records rather than full rows; the methods below that take a list of
            // ids are the ones that return ReportMarrow rows.
            IList<PageKey>	_Ids = SqlMapper.QueryForList<PageKey>("ReportMarrow.SearchReportMarrowByWhere", _ReportMarrow);
            return _Ids;
        }

        /// <summary>
        /// 根据报告骨髓主键搜索报告骨髓内容
        /// </summary>
        public IList<ReportMarrow> SearchReportMarrowByContent(IList<long> Ids)
        {
            IList<ReportMarrow>	_ReportMarrows = SqlMapper.QueryForList<ReportMarrow>("ReportMarrow.SearchReportMarrowByContent", Ids);
            return _ReportMarrows;
        }

        /// <summary>
        /// 修改报告骨髓内容
        /// </summary>
        public int UpdateReportMarrow(ReportMarrow _ReportMarrow)
        {
            // The affected-row count is returned unchecked. A caller that needs exactly one
            // updated row must compare it to 1 itself.
            int	row	=	SqlMapper.Update("ReportMarrow.UpdateReportMarrow", _ReportMarrow);
            return	row;
        }

        /// <summary>
        /// 插入报告骨髓内容
        /// </summary>
        public void InsertReportMarrow(ReportMarrow _ReportMarrow)
        {
            // The Insert result is discarded. AddMarrow in ReportMarrowLogDAO reads
            // _ReportMarrow.Id right after this same statement and counts rows by it.
            SqlMapper.Insert("ReportMarrow.InsertReportMarrow", _ReportMarrow);
        }

        /// <summary>
        /// 输出报告骨髓数量
        /// </summary>
        public int SearchReportMarrowCount(IList<long> Ids)
        {
            // AddMarrow runs this statement with a one-element id list and treats any total other
            // than 1 as a failed insert.
            int total = SqlMapper.QueryForObject<int>("ReportMarrow.SearchReportMarrowCount",Ids);
            return	total;
        }

		/// <summary>
        /// 根据主键批量搜索报告骨髓
        /// </summary>
        public IList<ReportMarrow> SearchReportMarrowById(IList<long> Ids)
        {
            IList<ReportMarrow>	_ReportMarrows = SqlMapper.QueryForList<ReportMarrow>("ReportMarrow.SearchReportMarrowById", Ids);
            return _ReportMarrows;
        }

        /// <summary>
        /// 检测报告骨髓细胞医师审核是否存在
        /// </summary>
        public int CheckReportMarrowExists(long Id, IList<short> Status, long ReportMarrowLogId, long OperaId, IList<Int32> OperaDepId, IList<Int16> Type, long ReportBarcodeId)
        {
            // The keys must match the parameter names inside the mapped statement. The three list
            // arguments are handed over whole, not expanded here.
            IDictionary parameters		= new Hashtable();
            parameters.Add("Id",Id);
            parameters.Add("Status",Status);
            parameters.Add("ReportMarrowLogId",ReportMarrowLogId);
            parameters.Add("OperaId",OperaId);
            parameters.Add("OperaDepId",OperaDepId);
            parameters.Add("Type",Type);
            parameters.Add("ReportBarcodeId",ReportBarcodeId);
            int total = SqlMapper.QueryForObject<int>("ReportMarrow.CheckReportMarrowExists", parameters);
            return total;
        }

        /// <summary>
        /// 获取报告骨髓细胞医师审核判读结果
        /// </summary>
        public IList<ReportMarrow> GetReportMarrowInfo(long Id, IList<short> Status, long ReportMarrowLogId, long OperaId, IList<Int32> OperaDepId, IList<Int16> Type, long ReportBarcodeId)
        {
            IDictionary parameters		= new Hashtable();
            parameters.Add("Id",Id);
            parameters.Add("Status",Status);
            parameters.Add("ReportMarrowLogId",ReportMarrowLogId);
            parameters.Add("OperaId",OperaId);
            parameters.Add("OperaDepId",OperaDepId);
            parameters.Add("Type",Type);
            parameters.Add("ReportBarcodeId",ReportBarcodeId);
            IList<ReportMarrow> _ReportMarrows = SqlMapper.QueryForList<ReportMarrow>("ReportMarrow.GetReportMarrowInfo", parameters);
            return _ReportMarrows;
        }
        
        /// <summary>
        /// 判断是否能审核
        /// </summary>
        public int CheckMarrow(string TimeLimit, long ReportBarcodeId)
        {
            IDictionary parameters		= new Hashtable();
            parameters.Add("TimeLimit", TimeLimit);
            parameters.Add("ReportBarcodeId", ReportBarcodeId);
            // Both values reach the statement unchanged, and the SQL decides what integer comes
            // back.
            int Chk = SqlMapper.QueryForObject<int>("ReportMarrow.CheckMarrow", parameters);
            return Chk;
        }
    }
}
