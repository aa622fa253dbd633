using Data.DAO;
using Data.Model;
using Data.Common;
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
    public partial class CenterRegisterService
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

        /// <summary>
        /// 通过医嘱条码更新价格
        /// </summary>
        /// <param name="Soft">科室ID</param>
        /// <param name="Barcode">条码</param>
        /// <param name="JiaGe">价格</param>
        /// <returns></returns>
        public static ReturnDTO YueJieTiaoJiaByBarcode(int Soft, string Barcode, string JiaGe)
        {
            ReturnDTO ret = new ReturnDTO();
            InspBarcodeDAO deal = new InspBarcodeDAO();
            InspBarcodeGroupDAO _InspBarcodeGroupDAO = new InspBarcodeGroupDAO();
            InspBarcode search = deal.SearchSingleInspBarcode(-1L, Barcode, "Cache");
            if (search != null)
            {
                IList<long> listBarcodeIds = new List<long>();
                listBarcodeIds.Add(search.Id);
                InspBarcodeGroup mode = _InspBarcodeGroupDAO.GetInspBarcodeGroupByBarcodeApply(-1, search.Id, CommonVariable.EasyApply);
                if (mode != null)
                {
                    IList<long> listApplyGroupIds = new List<long>();
                    listApplyGroupIds.Add(mode.ApplyGroupId);
                    var list = new InspApplyGroupDAO().GetFeeNameBarcode(listApplyGroupIds, CommonVariable.EasyApply, "Cache");
                    if (list.Count > 0)
                    {
                        ret.State = -1;
                        ret.Message = "已经结算！";
                        return ret;
                    }
                    CenterApplyPriceDAO _CenterApplyPriceDAO = new CenterApplyPriceDAO();
                    IList<CenterApplyPrice> listCenterApplyPrice = _CenterApplyPriceDAO.GetCenterApplyPriceInfo(-1, mode.ApplyGroupId, null, null, -1);
                    foreach (CenterApplyPrice s in listCenterApplyPrice)
                    {
                        s.Price = Convert.ToDecimal(JiaGe) * s.Count;
                    }
                    EasyApplyGroupDAO _EasyApplyGroupDAO = new EasyApplyGroupDAO();
                    IList<EasyApplyGroup> listEasyApplyGroup = _EasyApplyGroupDAO.GetEasyApplyGroupInfo(-1, -1, -1, null, null, null, null, null, null, mode.ApplyGroupId, null);
                    foreach (EasyApplyGroup s in listEasyApplyGroup)
                    {
                        s.DisPrice = Convert.ToDecimal(JiaGe);
                    }
                    string Message = "";
                    ret.State = deal.UpdateYueJieTiaoJiaByBarcode(listCenterApplyPrice, listEasyApplyGroup, out Message);
                    ret.Message = Message;
                }
            }
            else
            {
                ret.State = -1;
                ret.Message = "未找到该条码信息！";
            }
            return ret;
        }
        #region 科室数组map

        public class DeliverInfo
        {
            public long RegisterId { get; set; }
            public long BarcodeId { get; set; }
        }

        private class ApplyBarcodeData
        {
            public long BarcodeId { get; set; }
            //共取
            public long SampleShareId { get; set; }
            public int ExcuteDepId { get; set; }
            public int SampleId { get; set; }
            public int SampleFomartId { get; set; }
            public string FeeIds { get; set; }
            public string BrightMorning { get; set; }
            public short FastFlag { get; set; }
            public int ApplyDepId { get; set; }
        }
        #region 基础项目取值范围
        private static Dictionary<string, int> PathNumberSet = new Dictionary<string, int>() { { "单部位单个", 1 }, { "单部位多个", 2 }, { "多部位单个", 3 }, { "全身弥漫", 4 } };
        private static Dictionary<string, int> PathColorSet = new Dictionary<string, int>() { { "红色", 1 }, { "白色", 2 }, { "黑色", 3 }, { "", 5 } };
        private static Dictionary<string, int> PathTextureSet = new Dictionary<string, int>() { { "软", 1 }, { "适中", 2 }, { "硬", 3 }, { "软硬不均", 4 }, { "", 5 } };

        private static Dictionary<string, int> PathGrosSet = new Dictionary<string, int>() { { "息肉状", 1 }, { "乳头状", 2 }, { "结节状", 3 }, { "分叶状", 4 }, { "囊状", 5 }, { "破溃", 6 } };
        private static Dictionary<string, int> PathGrowtSet = new Dictionary<string, int>() { { "膨胀性", 1 }, { "浸润性", 2 }, { "外生性", 3 }, { "外生浸润性", 4 }, { "", 5 } };
        private static Dictionary<string, int> PathSpeedSet = new Dictionary<string, int>() { { "快", 1 }, { "一般", 2 }, { "慢", 3 } };
        private static Dictionary<string, string> PathCellSet = new Dictionary<string, string>() { { "血液", "1000000001" }, { "脑脊液", "1000000002" }, { "关节腔积液", "1000000003" }, { "胸腔积液", "1000000004" }, { "腹腔积液", "1000000005" }, { "心包积液", "1000000006" }, { "胃液", "1000000007" }, { "十二指肠引流液", "1000000008" }, { "阴道分泌物", "1000000009" }, { "肠道", "1000000010" }, {"","1000000042"} };
        private static Dictionary<string, string> PathReproductiveSet = new Dictionary<string, string>() { { "乳腺", "1000000011" }, { "子宫", "1000000012" }, { "卵巢", "1000000013" }, { "阴道", "1000000014" }, { "前列腺", "1000000015" }, { "睾丸", "1000000016" }, { "阴茎", "1000000017" }, { "多部位、组织或病灶", "1000000018" } };
        private static Dictionary<string, string> PathLymphSet = new Dictionary<string, string>() { { "骨骼", "1000000019" }, { "淋巴结", "1000000020" }, { "脾脏", "1000000021" }, { "多部位、组织或病灶", "1000000022" } };
        private static Dictionary<string, string> PathDigestiveSet = new Dictionary<string, string>() { { "口腔", "1000000023" }, { "齿", "1000000024" }, { "唇", "1000000025" }, { "舌", "1000000026" }, { "食道", "1000000027" }, { "胃", "1000000028" }, { "肠", "1000000029" }, { "肝", "1000000030" }, { "胰", "1000000031" }, { "多部位、组织或病灶", "1000000032" } };
        private static Dictionary<string, string> PathUrinarySet = new Dictionary<string, string>() { { "肾", "1000000033" }, { "输尿管", "1000000034" }, { "膀胱", "1000000035" }, { "尿道", "1000000036" }, { "多部位、组织或病灶", "1000000037" } };
        private static Dictionary<string, string> PathBonesSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000038" } };
        private static Dictionary<string, string> PathNervousSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000039" } };
        private static Dictionary<string, string> PathRespiratorySet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000040" } };
        private static Dictionary<string, string> PathSkinSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000041" } };
        private static Dictionary<string, string> PathOtherSet = new Dictionary<string, string>() { { "多部位、组织或病灶", "1000000043" } };
        #endregion
        #endregion

        #region 返回对象
        public class ReturnMessage
        {
            public string RelLisId { get; set; }

            public string Error { get; set; }
        }
        #endregion

    }
}
