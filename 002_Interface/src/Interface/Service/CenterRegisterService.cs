using Data.DAO;
using Data.Model;
using Interface.Common;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Configuration;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// 中心采样与配送接口
    /// </summary>
    public class CenterRegisterService
    {
        /// <summary>
        /// 获得送检条码（只获取中心采样并配送部门的条码）
        /// </summary>
        /// <param name="feeList"></param>
        /// <returns></returns>
        public static ReturnDTO<List<ApplyBarcodeShareData>> GetCenterShareInfo(List<OrderFee> feeList)
        {
            ReturnDTO<List<ApplyBarcodeShareData>> l_result = new ReturnDTO<List<ApplyBarcodeShareData>> { State = (int)CommonConstants.ReturnState.Fail };

            int CenterHsp = Convert.ToInt32(ConfigurationManager.AppSettings["CenterHsp"]);//中心医院的部门特殊代码
            int CenterHspDep = int.Parse(ConfigurationManager.AppSettings["CenterDep"]);//中心配送部门的科室特殊代码
            SampleShareDAO l_sampleShareDAO = new SampleShareDAO();
            InspFeeDAO l_feeDAO = new InspFeeDAO();
            IList<ApplyBarcodeShareData> data = new List<ApplyBarcodeShareData>();
            int barcodeId = 0;
            foreach (OrderFee item in feeList)
            {
                Data.Model.InspFee l_order = l_feeDAO.SearchSingleInspFeeById(item.FeeId);
                if (l_order == null)
                {
                    l_result.State = (int)CommonConstants.ReturnState.Fail;
                    l_result.Message = item.FeeId + "|医嘱无效";
                    return l_result;
                }
                long ShareId = 0;
                IList<GetShareFeeSimpleInfo> result = new SampleShareFeeDAO().GetShareFeeSimpleInfo(-1, new List<long> { item.FeeId }, CenterHsp, -1);
                var com = result.Select(key => key.ShareId).ToList();
                if (!com.Count.Equals(1))
                {
                    //无配置图关系或者完全网状关系（医嘱正确性不对）
                    l_result.State = (int)CommonConstants.ReturnState.ConfigurationError;
                    return l_result;
                }
                ShareId = com[0];
                List<ApplyBarcodeShareData> ShareIdList = new List<ApplyBarcodeShareData>();
                var shareModel = l_sampleShareDAO.SearchSingleSampleShare(ShareId);
                if (!shareModel.OnlySingle.Equals((short)OnlySingleType.Yes))
                {   //找到能合并的条码
                    ShareIdList = data.Where(key => key.ExcuteDepId.Equals(CenterHspDep)).Where(key => key.SampleId.Equals(item.SampleId)).Where(key => key.SampleShareId.Equals(ShareId)).Where(key => key.FeeIds.IndexOf("," + item.FeeId.ToString() + ",").Equals(-1)).ToList();
                }

                if (ShareIdList.Count > 0)
                {
                    ApplyBarcodeShareData model = ShareIdList[0];
                    model.FeeIds = model.FeeIds + item.FeeId + ",";
                }
                else
                {
                    ApplyBarcodeShareData model = new ApplyBarcodeShareData
                    {
                        BarcodeId = barcodeId,
                        ExcuteDepId = CenterHspDep,
                        FeeIds = "," + item.FeeId + ",",
                        SampleFomartId = 0,
                        SampleId = item.SampleId,
                        SampleShareId = ShareId,
                        BrightMorning = "",
                        FastFlag = (short)ApplyFastFlagType.Empty,
                        ApplyDepId = -1
                    };
                    data.Add(model);
                    barcodeId++;
                }
            }
            l_result.State = (int)CommonConstants.ReturnState.Success;
            l_result.Obj = data.ToList();
            return l_result;
        }
    }
}
