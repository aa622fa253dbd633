using System;
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    ///<summary>
    ///ReportDanger, 模块名:
    ///公共表,ReportDanger,报告与危急值及溯源关系
    ///</summary>
    public class ReportDangerDAO : BaseIBatisDao
    {
        public ReportDangerDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 根据主键,查询单条记录, 模块名:辅助方法
        /// </summary>
        /// <param name="Id">主键</param>
        /// <returns></returns>
        public Data.Model.ReportDanger SearchSingleReportDanger(long Id)
        {
            Data.Model.ReportDanger _ReportDanger = SqlMapper.QueryForObject<Data.Model.ReportDanger>("ReportDanger.SearchSingleReportDanger", Id);
            return _ReportDanger;
        }
        /// <summary>
        /// 根据条件,查询所有符合条件记录, 模块名:辅助方法
        /// </summary>
        /// <returns></returns>
        public IList<Data.Common.PageKey> SearchReportDangerByWhere(Data.Model.ReportDanger _ReportDanger)
        {
            IList<Data.Common.PageKey> listReportDanger = SqlMapper.QueryForList<Data.Common.PageKey>("ReportDanger.SearchReportDangerByWhere", _ReportDanger);
            return listReportDanger;
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportDanger> SearchReportDangerByContent(IList<long> Ids)
        {
            IList<Data.Model.ReportDanger> listReportDanger = SqlMapper.QueryForList<Data.Model.ReportDanger>("ReportDanger.SearchReportDangerByContent", Ids);
            return listReportDanger;
        }
        /// <summary>
        /// 更新ReportDanger,根据主键, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportDanger">ReportDanger Model</param>
        public int UpdateReportDanger(Data.Model.ReportDanger _ReportDanger)
        {
            return SqlMapper.Update("ReportDanger.UpdateReportDanger", _ReportDanger);
        }
        /// <summary>
        /// 添加ReportDanger, 模块:基础及设置--检查项目管理
        /// </summary>
        /// <param name="_ReportDanger">ReportDanger Model</param>
        public void InsertReportDanger(Data.Model.ReportDanger _ReportDanger)
        {
            SqlMapper.Insert("ReportDanger.InsertReportDanger", _ReportDanger);
        }
        /// <summary>
        /// 根据主键，查询条数, 模块名:计数器
        /// </summary>
        /// <param name="Ids">主键列表</param>
        public int SearchReportDangerCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("ReportDanger.SearchReportDangerCount", Ids);
        }
        /// <summary>
        /// 根据主键,查询列表详细, 模块名:新建/修改
        /// </summary>
        /// <param name="Ids">主键列表</param>
        /// <returns></returns>
        public IList<Data.Model.ReportDanger> SearchReportDangerById(IList<long> Ids)
        {
            IList<Data.Model.ReportDanger> listReportDanger = SqlMapper.QueryForList<Data.Model.ReportDanger>("ReportDanger.SearchReportDangerById", Ids);
            return listReportDanger;
        }
        /// <summary>
        /// 检查ReportDanger是否存在, 模块名:报告管理/危急值，结果包含危急值，使用此方法可获得reportDangerId
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="ReportBarcodeId">检验小条码</param>
        /// <param name="OperaId">操作人ID</param>
        /// <param name="OperaDepId">操作科室(报告科室)</param>
        /// <param name="Status">状态=Normal(A(0级) E(5级 )),Warning(B(1级)/ F(6级) C(2级) G(7级)),Danger(D(3级) H(4级)),Cancel(取消某样本的生化状态)</param>
        /// <param name="Type">危急值类型(0z结果危急值 1结果检测值    2样本采集时间 3样本接收时间    4取消审核)</param>
        /// <param name="DealId">处理人ID</param>
        /// <param name="DealDepId">处理科室（响应科室）</param>
        public int CheckReportDangerExists(long Id, long ReportBarcodeId, long OperaId, IList<int> OperaDepId, IList<Int16> Status, IList<Int16> Type, long DealId, IList<int> DealDepId)
        {
            IDictionary htData = new Hashtable();            htData.Add("Id", Id);            htData.Add("ReportBarcodeId", ReportBarcodeId);            htData.Add("OperaId", OperaId);            htData.Add("OperaDepId", OperaDepId);            htData.Add("Status", Status);            htData.Add("Type", Type);            htData.Add("DealId", DealId);            htData.Add("DealDepId", DealDepId);
            return SqlMapper.QueryForObject<int>("ReportDanger.CheckReportDangerExists", htData);
        }
        /// <summary>
        /// 报告危急值的对应记录，可获取 Id = reportDangerId, 模块名:危急值
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="ReportBarcodeId">检验小条码</param>
        /// <param name="OperaId">操作人ID</param>
        /// <param name="OperaDepId">操作科室（报告科室）</param>
        /// <param name="Status">状态=Normal(A(0级) E(5级 )),Warning(B(1级)/ F(6级) C(2级) G(7级)),Danger(D(3级) H(4级)),Cancel(取消某样本的生化状态)</param>
        /// <param name="Type">危急值类型(0z结果危急值 1结果检测值    2样本采集时间 3样本接收时间    4取消审核)</param>
        /// <param name="DealId">处理人ID</param>
        /// <param name="DealDepId">处理人科室(响应科室)</param>
        public IList<Data.Model.ReportDanger> GetReportDangerInfo(long Id, long ReportBarcodeId, long OperaId, IList<int> OperaDepId, IList<Int16> Status, IList<Int16> Type, long DealId, IList<int> DealDepId)
        {
            IDictionary htData = new Hashtable();            htData.Add("Id", Id);            htData.Add("ReportBarcodeId", ReportBarcodeId);            htData.Add("OperaId", OperaId);            htData.Add("OperaDepId", OperaDepId);            htData.Add("Status", Status);            htData.Add("Type", Type);            htData.Add("DealId", DealId);            htData.Add("DealDepId", DealDepId);
            return SqlMapper.QueryForList<Data.Model.ReportDanger>("ReportDanger.GetReportDangerInfo", htData);
        }
        /// <summary>
        /// 报告危急值记录查询, 模块名:危急值
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="ReportBarcodeId">检验小条码列表</param>
        /// <param name="OperaId">操作人Id</param>
        /// <param name="OperaDepId">操作人科室列表(报告科室)</param>
        /// <param name="Status">状态=Normal(A(0级) E(5级 )),Warning(B(1级)/ F(6级) C(2级) G(7级)),Danger(D(3级) H(4级)),Cancel(取消某样本的生化状态)</param>
        /// <param name="Type">危急值类型(0z结果危急值 1结果检测值    2样本采集时间 3样本接收时间    4取消审核)</param>
        /// <param name="DealId">处理人Id</param>
        /// <param name="DealDepId">处理科室列表(响应科室)</param>
        /// <param name="BeginTime">开始时间</param>
        /// <param name="EndTime">结束时间</param>
        /// <param name="TimeLimit">TimeLimit</param>
         public IList<Data.Model.GetReportDangerAllInfo> GetReportDangerAllInfo(long Id, IList<long> ReportBarcodeId, long OperaId, IList<int> OperaDepId, IList<Int16> Status, IList<Int16> Type, long DealId, IList<int> DealDepId, string BeginTime, string EndTime, string TimeLimit)
         {
            IDictionary htData = new Hashtable();             htData.Add("Id", Id);             htData.Add("ReportBarcodeId", ReportBarcodeId);             htData.Add("OperaId", OperaId);             htData.Add("OperaDepId", OperaDepId);             htData.Add("Status", Status);             htData.Add("Type", Type);             htData.Add("DealId", DealId);             htData.Add("DealDepId", DealDepId);             htData.Add("BeginTime", BeginTime);             htData.Add("EndTime", EndTime);             htData.Add("TimeLimit", TimeLimit);
             return SqlMapper.QueryForList<Data.Model.GetReportDangerAllInfo>("ReportDanger.GetReportDangerAllInfo", htData);
         }
         /// <summary>
        /// 获取需上报的报告主键列表, 模块名:数据处理
        /// </summary>
        /// <param name="MachineId">MachineId</param>
        /// <param name="LimitTime">LimitTime</param>
         public IList<Int64> GetNeedRemindReport(int MachineId, Int16 LimitTime)
         {
            IDictionary htData = new Hashtable();             htData.Add("MachineId", MachineId);             htData.Add("LimitTime", LimitTime);
            return SqlMapper.QueryForList<Int64>("ReportDanger.GetNeedRemindReport", htData);
        }
    }
}
