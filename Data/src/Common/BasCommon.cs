/*
 * Provides static helpers that wrap data-access objects and the cached settings in CacheInfo. The
 * helpers cover serial and barcode numbers, operation and system logs, formula evaluation of item
 * results, choosing and classifying reference bounds, breakpoint parsing and lookup, and mapping
 * external-system ids to internal ids. Formula methods turn each {ItemId} placeholder into a
 * DataTable column and let a computed column do the arithmetic; ProcessResult then formats the
 * decimal. Breakpoint and bound texts become '{0}' templates, and GetMediResult and GetBoundType
 * fill them with a Result column name. Each method creates the DAO instances it needs per call.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using StackExchange.Redis;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace Data.Common
{
    public static partial class BasCommon
    {
        /// <summary>
        /// 获取流水号
        /// </summary>
        /// <param name="classNo">流水类别</param>
        /// <returns></returns>
        public static Int64 GetSerialNumber(Int16 classNo)
        {
            // Every Id assigned in this class (log rows, actions, collect and deliver logs) comes
            // through here, with the serial class cast from ISerialNumber.
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            return basNumberDAO.GetSerialNumber(classNo);
        }
        /// <summary>
        /// This variant and the Small, Smallint and SmallBig variants below differ only in which
        /// BasNumberDAO method they call. The range and width of each number are decided there, so
        /// these wrappers add no checks.
        /// </summary>
        public static Int64 GetSerialNumberShort(Int16 classNo)
        {
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            return basNumberDAO.GetSerialNumberShort(classNo);
        }
        public static Int64 GetSerialNumberSmall(Int16 classNo)
        {
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            return basNumberDAO.GetSerialNumberSmall(classNo);
        }
        public static Int64 GetSerialNumberSmallint(Int16 classNo)
        {
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            return basNumberDAO.GetSerialNumberSmallint(classNo);
        }
        public static Int64 GetSerialNumberSmallBig(Int16 classNo)
        {
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            return basNumberDAO.GetSerialNumberSmallBig(classNo);
        }
        /// <summary>
        /// 获取条码号
        /// </summary>
        /// <param name="barcodeType">流水类别</param>
        /// <param name="OnlyFormat">单码等共享机制 0默认生成 1 直接获取存在的单码</param>
        /// <returns></returns>
        public static string GetBarcode(int hspId, Int16 barcodeType, Int16 OnlyFormat = 0, Int16 PatientType = -1, Int64 SampleShare = -1)
        {
            //条码前缀
            string QZ = "";
            // The SPECIAL_BARCODE setting for this hospital is read once. Its Description holds a
            // JSON list of SpecialBarcodeData. A null result means the hospital has no such
            // setting, and then every barcode type goes down the plain DAO path.
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            //加载前缀配置
            var Config = BasCommon.GetFirstHspConfig("SPECIAL_BARCODE", hspId);

            //判断条码类型
            if (barcodeType.Equals(0) && Config!=null)
            {
                // The special path is taken only for barcode type 0 with a setting present.
                // StrCode and PatientCode become the text prefix when an entry matches; they stay
                // empty otherwise and are not used.
                string StrCode = "", PatientCode = "";
                bool matchSampleShare = false;
                // Description must be a JSON array of SpecialBarcodeData. Each entry's SampleShare
                // and PatientCode collections are read below without null checks, so the setting
                // must supply them.
                IList<SpecialBarcodeData> ConfigData = JsonConvert.DeserializeObject<List<SpecialBarcodeData>>(Config.Description);
                foreach (var temp in ConfigData)
                {
                    // The first entry wins when its SampleShare list contains the caller's
                    // SampleShare and it has a PatientCode row for the caller's PatientType. The
                    // defaults of -1 match only entries that list -1 explicitly.
                    if (temp.SampleShare.Contains(SampleShare))
                    {
                        foreach (var patientCode in temp.PatientCode)
                        {
                            if (patientCode.PatientType.Equals(PatientType))
                            {
                                
                                StrCode = temp.HspCode;
                                PatientCode = patientCode.PatientCode;

                                matchSampleShare = true;
                                // This break leaves only the patient-code loop. The flag test
                                // after it is what stops the outer entry loop, so a later entry
                                // can never override the first match.
                                break;
                            }
                        }
                    }

                    if (matchSampleShare)
                    {
                        break;
                    }
                }

                if (matchSampleShare)
                {
                    // On a match the DAO is asked for a barcode of type 9 instead of the caller's
                    // type, and the hospital code and patient code are put in front of it.
                    // Example: HspCode "A", PatientCode "1" and a DAO value "0005" give "A10005".
                    QZ = basNumberDAO.GetBarcode(hspId, 9, OnlyFormat);
                    QZ = StrCode + PatientCode + QZ;//特殊条码生成 

                }
                else
                {
                    // No entry matched the sample share and patient type, so the caller's own type
                    // is used, exactly as on the non-special branch.
                    QZ = basNumberDAO.GetBarcode(hspId, barcodeType, OnlyFormat);
                }
            }
            else
            {
                QZ = basNumberDAO.GetBarcode(hspId, barcodeType, OnlyFormat);
            }

            return QZ;
        }
        /// <summary>
        /// 获取中心医院条码号
        /// </summary>
        /// <param name="hspId">中低医院id</param>
        /// <param name="centerHspId">中心医院id</param>
        /// <param name="OnlyMax">小值或者大值 0为小值 1为取大值</param>
        /// <returns>返回字符串 年月日数字</returns>
        public static string GetCenterBarcode(int hspId, int centerHspId, Int16 OnlyMax = 0)
        {
            // Thin wrapper: OnlyMax goes to CenterBarcodeRulesDAO unchanged, and that DAO chooses
            // between the lower and upper value.
            CenterBarcodeRulesDAO centDao = new CenterBarcodeRulesDAO();
            return centDao.GetCenterBarcode(hspId, centerHspId, OnlyMax);
        }
        /// <summary>
        /// 获取平台商条码号
        /// </summary>
        /// <param name="DealersId">平台商ID</param>
        /// <param name="OnlyMax">小值或者大值 0为小值 1为取大值</param>
        /// <returns>返回字符串 年月日数字</returns>
        public static string GetDealersBarcode(long DealersId, Int16 OnlyMax = 0)
        {
            // Thin wrapper over InfoDealersDAO; OnlyMax is passed through unchanged.
            InfoDealersDAO inDealersDAO = new InfoDealersDAO();
            return inDealersDAO.GetDealersBarcode(DealersId, OnlyMax);
        }
        /// <summary>
        /// 获取框架号的条码号
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public static string GetBoxBarcode(long Id)
        {
            // The DAO returns an object. A null result becomes an empty string, so callers test
            // for "" and never see null.
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            var box = basNumberDAO.GetBoxBarcode(Id);
            return box != null ? box.ToString() : "";
        }
        /// <summary>
        /// 获取标本机器条码号
        /// </summary>
        /// <returns></returns>
        public static string GetMachineBarcode(int hspId, int PurposeId, int Number)
        {
            // Same null-to-empty handling as GetBoxBarcode, for a barcode chosen by hospital,
            // purpose and Number.
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            var sample = basNumberDAO.GetMachineBarcode(hspId, PurposeId, Number);
            return sample != null ? sample.ToString() : "";
        }
        /// <summary>
        /// 设置业务日志
        /// </summary>
        /// <param name="OperId">操作员id</param>
        /// <param name="Note">操作说明</param>
        /// <param name="OperType">操作类别</param>
        public static void SetLogOper(long OperId, String Note, Int16 OperType)
        {
            // Builds one LogOper row and inserts it at once; this method does no validation of
            // Note or OperType.
            LogOperDAO logOperDAO = new LogOperDAO();
            LogOper logOper = new LogOper();
            logOper.OperId = OperId;
            logOper.Note = Note;
            logOper.OperType = OperType;
            // The Id is drawn from the logOper serial class before the insert, so each call uses
            // up one serial number even if InsertLogOper then fails.
            logOper.Id = BasCommon.GetSerialNumber((Int16)ISerialNumber.logOper);
            logOperDAO.InsertLogOper(logOper);
        }
        /// <summary>
        /// 获取病理格式
        /// </summary>
        /// <param name="FomartId">病理大项格式唯一ID列表</param>
        /// <param name="FomartInfo">选择项目内容列表</param>
        /// <param name="Type">科室</param>
        public static string GetPathologyFomart(IList<int> FomartId, IList<string> FomartInfo, Int16 Type)
        {
            // Returns "" when FomartId is empty. FomartId and FomartInfo are parallel lists: the
            // value at index a of FomartInfo belongs to the format at index a of FomartId, so
            // FomartInfo must be at least as long.
            string strFomart = "";
            if (FomartId.Count > 0)
            {
                IDictionary<string, List<string>> dict = new Dictionary<string, List<string>>();
                // a advances for every id, including ids with no format record, so a skipped id
                // still uses up its paired value in FomartInfo.
                int a = 0;
                foreach (var temp in FomartId)
                {
                    //根据病理大项Id 获取唯一记录信息
                    var listFomart = new DictPathologyFomartDAO().GetPathologyFomartById(new List<int>() { temp });
                    if (listFomart.Count > 0)
                    {
                        var tempFomart = listFomart[0];
                        //判断字典里面是否包含
                        if (!dict.ContainsKey(tempFomart.SystermName))
                        {
                            // Values are grouped by the format's SystermName, so several ids that
                            // share a system name end up in one comma-separated group.
                            dict.Add(tempFomart.SystermName, new List<string>());
                        }
                        var value = FomartInfo[a];
                        dict[tempFomart.SystermName].Add(value);
                    }
                    a++;
                }
                StringBuilder str = new StringBuilder();
                // Groups are joined with '&' and the values inside a group with ','. dex only
                // stops a '&' from being written before the first group. Example: groups X=[a,b]
                // and Y=[c] give "a,b&c".
                int dex = 0;
                foreach (var item in dict)
                {
                    if (dex == 0)
                    {
                        str.Append(string.Join(",", item.Value));
                    }
                    else
                    {
                        str.Append("&" + string.Join(",", item.Value));
                    }
                    dex++;
                }
                // The header text comes from the basic dictionary with class number 1202 and
                // sub-class Type. The result has the form header(groups); with header "H" and the
                // example above it is "H(a,b&c)".
                var head = new BasDictDAO().SearchBasDictByClassNoSubClassNo(1202, Type);
                strFomart = head + "(" + str.ToString() + ")";
            }

            return strFomart;
        }
        /// <summary>
        /// 设置系统日志
        /// </summary>
        /// <param name="OperName">操作人名称</param>
        /// <param name="DepId">操作科室</param>
        /// <param name="OperId">操作成员或者员工ID</param>
        /// <param name="NameId">模块操作唯一码</param>
        /// <param name="ActionKey">日志名称</param>
        /// <param name="Ip">操作机器Ip</param>
        /// <param name="SubmitData">调用方法传递的参数</param>
        /// <param name="BackData">返回的参数</param>
        /// <param name="RelationId">相关id最后一条单号或者唯一ID</param>
        public static void SetLogSystem(string OperName, int DepId, long OperId, string NameId, string ActionKey, string Ip, object SubmitData, object BackData, string RelationId)
        {
            // Short module names sent by callers are mapped to the full NameId used to find the
            // menu. Names not listed here are looked up exactly as given, so a new short alias
            // needs a case added here.
            switch (NameId)
            {
                case "Buy":
                    NameId = "gdsBuy";
                    break;
                case "Apply":
                    NameId = "gdsApply";
                    break;
                case "Back":
                    NameId = "gdsBack";
                    break;
                case "Info":
                    NameId = "gdsInfo";
                    break;
                case "Inventory":
                    NameId = "gdsInventory";
                    break;
                case "Out":
                    NameId = "gdsOut";
                    break;
                case "OutSearch":
                    NameId = "gdsOutSearch";
                    break;
                case "Put":
                    NameId = "gdsPut";
                    break;
                case "SetUp":
                    NameId = "gdsSetUp";
                    break;
                case "Statistics":
                    NameId = "gdsStatistics";
                    break;
                case "Use":
                    NameId = "gdsUse";
                    break;
                case "Warn":
                    NameId = "gdsWarn";
                    break;
                case "Waste":
                    NameId = "gdsWaste";
                    break;
                case "Deliver":
                    NameId = "sampleDeliver";
                    break;
                case "DeliverHsp":
                    NameId = "sampleDeliverHsp";
                    break;
                case "Jasper":
                    NameId = "staJasper";
                    break;
                case "Whonet":
                    NameId = "staWhonet";
                    break;
                case "CusInfo":
                    NameId = "tJCdlyCusCusInfo";
                    break;
                default:
                    break;
            }
            // The menu id found for the mapped NameId is used both to search for the action and,
            // when none exists, to create it.
            int menuID = new BasMenuDAO().GetIdByNameId(NameId);

            long actionId = -1;

            var actions = new BasActionDAO().GetBasActionInfo(-1, new List<int> { menuID }, ActionKey);

            // When no action with this ActionKey exists under the menu, one is created on the spot
            // with a new serial Id and an empty Describe. The first log for an unseen ActionKey
            // therefore also registers the action, and later calls reuse actions[0].
            if (actions.Count.Equals(0))
            {
                var newAction = new Model.BasAction();
                newAction.Describe = "";
                newAction.Id = GetSerialNumber((Int16)ISerialNumber.basAction);
                newAction.MeunId = menuID;
                newAction.Name = ActionKey;
                newAction.NameId = NameId;
                new BasActionDAO().InsertBasAction(newAction);
                actionId = newAction.Id;
            }
            else
            {
                actionId = actions[0].Id;
            }

            var logSystemDAO = new LogSystemDAO();
            var logSystem = new LogSystem();
            logSystem.ActionId = actionId;
            // SubmitData and BackData are stored as JSON text using Newtonsoft's default settings.
            // Any object the serializer can handle is accepted, and null is stored as the JSON
            // literal null.
            logSystem.BackData = JsonConvert.SerializeObject(BackData);
            logSystem.Id = GetSerialNumber((Int16)ISerialNumber.logSystem);
            logSystem.Ip = Ip;
            logSystem.OperId = OperId;
            logSystem.DepId = DepId;
            logSystem.OperName = OperName;
            // OperTime comes from the parameterless GetCurrentDateTime, which uses the local
            // process clock. It does not use the DAO clock that the offset overload reads.
            logSystem.OperTime = GetCurrentDateTime();
            logSystem.RelationId = RelationId;
            logSystem.SubmitData = JsonConvert.SerializeObject(SubmitData);
            logSystemDAO.InsertLogSystem(logSystem);
        }
        #region 血型处理
        /// <summary>
        /// 字符串分割函数，分割符不再局限为单个字符，可为任意字符串，类似split函数
        /// </summary>
        /// <param name="str">被分割字符串</param>
        /// <param name="spliter">分割字符串</param>
        /// <returns></returns>
        public static string[] Split(string str, string spliter)
        {
            // Splits on a whole substring instead of a single char. Each pass keeps the text
            // before the first spliter and drops that text plus the spliter; i stays 0, so every
            // search starts at the front of the shortened string. spliter must be non-empty for
            // the loop to advance. Example: Split("a--b--", "--") gives ["a","b"], and
            // Split("a----b", "--") gives ["a","","b"].
            ArrayList al = new ArrayList();
            int i = 0;
            while (str.IndexOf(spliter, i) > -1)
            {
                al.Add(str.Substring(i, str.IndexOf(spliter)));
                str = str.Substring(str.IndexOf(spliter) + spliter.Length);
            }
            // A trailing remainder is added only when it is non-empty. Input that ends with the
            // spliter therefore yields no empty last element, while empty pieces between adjacent
            // spliters are kept.
            if (str.Length > 0)
                al.Add(str);
            return (string[])(al.ToArray(typeof(string)));
        }
        #endregion
        #region 指标结果
        /// <summary>
        /// 获取血型指标
        /// </summary>
        /// <param name="templistReportMarItemLog">血型指标日志列表</param>
        /// <param name="_ReportMarItemLog">待计算的日志</param>
        /// <param name="MachineId">机器id</param>
        public static string GetMarItemBlood(IList<ReportMarItemLog> templistReportMarItemLog, ReportMarItemLog _ReportMarItemLog, int MachineId)
        {
            // Expression is a formula such as "{12}*2+{15}". The lazy {.*?} pattern yields each
            // placeholder separately, in order of appearance, instead of one match from the first
            // '{' to the last '}'.
            string StrReg = @"{.*?}";
            string StrExpression = _ReportMarItemLog.Expression;
            string StrTempExpression = _ReportMarItemLog.Expression;
            IList<string> ListMatch = new List<string>();
            IList<string> ListResult = new List<string>();
            MatchCollection mc = Regex.Matches(StrTempExpression, StrReg);
            foreach (Match itMatch in mc)
            {
                ListMatch.Add(itMatch.Value);
            }
            // The DataTable is the evaluator. It gets one decimal column per placeholder plus a
            // computed Expression column whose formula refers to those columns by name.
            var dtResult = new DataTable();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                // The text between the braces must parse as an int item id, or Convert.ToInt32
                // throws. The BloodResult of the first log with that ItemId supplies the value.
                var tempItemId = Convert.ToInt32(ListMatch[i].Replace("{", "").Replace("}", ""));
                var tempresult = templistReportMarItemLog.Where(key => key.ItemId.Equals(tempItemId)).Select(key => key.BloodResult).ToList();

                string tempStrResult = "";
                if (tempresult.Count > 0)
                {
                    tempStrResult = tempresult[0];//取值
                    // A missing item or an empty BloodResult makes the whole method return "". The
                    // formula is evaluated only when every referenced value is present.
                    if (tempStrResult.Equals("")) { return ""; }//取值为空 返回
                }
                else
                {
                    return "";
                }
                DataColumn column = new DataColumn("ITEM" + i.ToString());
                column.DataType = System.Type.GetType("System.Decimal");
                dtResult.Columns.Add(column);
                ListResult.Add(tempStrResult);
                // Each placeholder is renamed ITEMi in the formula; for example "{12}*2+{15}"
                // becomes "ITEM0*2+ITEM1". Replace swaps every occurrence, so a repeated
                // placeholder maps to the column of its first match. The braces stay part of the
                // search text, so "{1}" never touches "{12}".
                StrExpression = StrExpression.Replace(ListMatch[i], "ITEM" + i.ToString());
            }
            DataColumn columnExpression = new DataColumn("Expression");
            columnExpression.DataType = System.Type.GetType("System.Decimal");
            // The computed column's formula is the rewritten text. It reads the ITEMi columns of
            // the same row, so its value exists once the row holding the values is in the table.
            columnExpression.Expression = StrExpression;
            dtResult.Columns.Add(columnExpression);
            var drResult = dtResult.NewRow();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                // Each value is converted to decimal when it is assigned to its column, so a
                // result that is not a number throws here.
                drResult["ITEM" + i.ToString()] = ListResult[i];
            }
            // Adding the row gives the Expression column a value, which is read back as a decimal
            // below.
            dtResult.Rows.Add(drResult);
            //获取机器指标内容

            var tempMachineItemInfo = CacheInfo.GetMachineItem(MachineId);

            // Formatting settings come from the cached machine item list for this machine. The
            // first entry with the target ItemId is used, so the item must be set up on the
            // machine for indexing [0] to succeed.
            var tempListMachineItemInfo = tempMachineItemInfo.Where(key => key.ItemId.Equals(_ReportMarItemLog.ItemId)).ToList();
            // 判断是否为精确计算
            var tempResult = Convert.ToDecimal(dtResult.Rows[0]["Expression"]);
            // Machine=false skips the AdjustNumber multiplication, so computed results are only
            // formatted. Example: a formula value of 3.14159 with Accuracy 2 and a non-scientific
            // type gives "3.14".
            var dictResult = BasCommon.ProcessResult(tempResult, tempListMachineItemInfo[0].ScopeType, tempListMachineItemInfo[0].Accuracy, tempListMachineItemInfo[0].AdjustNumber, false);
            //根据运行结果返回计算后的结果
            string strEffResult = dictResult["strResult"].ToString().ToString();
            return strEffResult;
        }
        /// <summary>
        /// 获取骨髓指标
        /// </summary>
        /// <param name="templistReportMarItemLog">骨髓指标日志列表</param>
        /// <param name="_ReportMarItemLog">待计算的日志</param>
        /// <param name="MachineId">机器id</param>
        public static string GetMarItemMarrow(IList<ReportMarItemLog> templistReportMarItemLog, ReportMarItemLog _ReportMarItemLog, int MachineId)
        {
            // Same pipeline as GetMarItemBlood: placeholders become ITEMi columns, a computed
            // column evaluates the formula, and ProcessResult formats the value with the machine
            // item's accuracy.
            string StrReg = @"{.*?}";
            string StrExpression = _ReportMarItemLog.Expression;
            string StrTempExpression = _ReportMarItemLog.Expression;
            IList<string> ListMatch = new List<string>();
            IList<string> ListResult = new List<string>();
            MatchCollection mc = Regex.Matches(StrTempExpression, StrReg);
            foreach (Match itMatch in mc)
            {
                ListMatch.Add(itMatch.Value);
            }
            var dtResult = new DataTable();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                var tempItemId = Convert.ToInt32(ListMatch[i].Replace("{", "").Replace("}", ""));
                // MarrowResult is the value source here. The first log with the placeholder's
                // ItemId supplies it, and the id text must parse as an int.
                var tempresult = templistReportMarItemLog.Where(key => key.ItemId.Equals(tempItemId)).Select(key => key.MarrowResult).ToList();

                string tempStrResult = "";
                if (tempresult.Count > 0)
                {
                    tempStrResult = tempresult[0];//取值
                    // An empty marrow value or a missing log ends the method with "", so a partly
                    // filled formula is never evaluated.
                    if (tempStrResult.Equals("")) { return ""; }//取值为空 返回
                }
                else
                {
                    return "";
                }
                DataColumn column = new DataColumn("ITEM" + i.ToString());
                column.DataType = System.Type.GetType("System.Decimal");
                dtResult.Columns.Add(column);
                ListResult.Add(tempStrResult);
                StrExpression = StrExpression.Replace(ListMatch[i], "ITEM" + i.ToString());
            }
            DataColumn columnExpression = new DataColumn("Expression");
            columnExpression.DataType = System.Type.GetType("System.Decimal");
            columnExpression.Expression = StrExpression;
            dtResult.Columns.Add(columnExpression);
            var drResult = dtResult.NewRow();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                drResult["ITEM" + i.ToString()] = ListResult[i];
            }
            dtResult.Rows.Add(drResult);
            //获取机器指标内容
            var tempMachineItemInfo = CacheInfo.GetMachineItem(MachineId);
            var tempListMachineItemInfo = tempMachineItemInfo.Where(key => key.ItemId.Equals(_ReportMarItemLog.ItemId)).ToList();
            // 判断是否为精确计算
            var tempResult = Convert.ToDecimal(dtResult.Rows[0]["Expression"]);
            var dictResult = BasCommon.ProcessResult(tempResult, tempListMachineItemInfo[0].ScopeType, tempListMachineItemInfo[0].Accuracy, tempListMachineItemInfo[0].AdjustNumber, false);
            //根据运行结果返回计算后的结果
            string strEffResult = dictResult["strResult"].ToString().ToString();
            return strEffResult;
        }
        /// <summary>
        /// 获取指标并计算结果
        /// </summary>
        /// <param name="templistPreRegisterItem">已经录入指标结果列表</param>
        /// <param name="_PreRegisterItem">待录入指标结果列表,包含待计算表达式</param>
        public static string GetItemResult(IList<PreRegisterItem> templistPreRegisterItem, PreRegisterItem _PreRegisterItem)
        {
            // Pre-registration variant with two differences: an empty Result counts as 0 instead
            // of stopping, and the raw decimal text is returned without ProcessResult formatting.
            string StrReg = @"{.*?}";
            string StrExpression = _PreRegisterItem.Expression;
            string StrTempExpression = _PreRegisterItem.Expression;
            IList<string> ListMatch = new List<string>();
            IList<string> ListResult = new List<string>();
            MatchCollection mc = Regex.Matches(StrTempExpression, StrReg);
            foreach (Match itMatch in mc)
            {
                ListMatch.Add(itMatch.Value);
            }
            var dtResult = new DataTable();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                var tempItemId = Convert.ToInt32(ListMatch[i].Replace("{", "").Replace("}", ""));
                var tempresult = templistPreRegisterItem.Where(key => key.ItemId.Equals(tempItemId)).Select(key => key.Result).ToList();

                string tempStrResult = "";
                if (tempresult.Count > 0)
                {
                    tempStrResult = tempresult[0];//取值
                    // Example: formula "{3}+{4}" with item 3 = "5" and item 4 = "" evaluates 5+0
                    // and returns "5". If item 4 has no entry at all, the method still returns "".
                    if (tempStrResult.Equals("")) { tempStrResult = "0"; }//取值为空 变为0
                }
                else
                {
                    return "";
                }
                DataColumn column = new DataColumn("ITEM" + i.ToString());
                column.DataType = System.Type.GetType("System.Decimal");
                dtResult.Columns.Add(column);
                ListResult.Add(tempStrResult);
                StrExpression = StrExpression.Replace(ListMatch[i], "ITEM" + i.ToString());
            }
            DataColumn columnExpression = new DataColumn("Expression");
            columnExpression.DataType = System.Type.GetType("System.Decimal");
            columnExpression.Expression = StrExpression;
            dtResult.Columns.Add(columnExpression);
            var drResult = dtResult.NewRow();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                drResult["ITEM" + i.ToString()] = ListResult[i];
            }
            // Value assignment above is outside the try, so a non-numeric Result throws from
            // there. Errors raised while adding the row or reading the computed value are caught
            // here, and the method returns "".
            try
            {
                dtResult.Rows.Add(drResult);
                Decimal tempResult = Convert.ToDecimal(dtResult.Rows[0]["Expression"]);
                var tempStrResult = tempResult.ToString();
                return tempStrResult;
            }
            catch (Exception)
            {
            }
            return "";
        }
        /// <summary>
        /// 获取指标并计算结果
        /// </summary>
        /// <param name="Type">Blood的血型或者Marrow的骨髓</param>
        /// <param name="templistReportMarItemLog">指标日志列表</param>
        /// <param name="_ReportMarItemLog">待计算的日志</param>
        /// <param name="MachineId">机器id</param>
        public static string GetItemResult(string Type, IList<ReportMarItemLog> templistReportMarItemLog, ReportMarItemLog _ReportMarItemLog, int MachineId)
        {
            // Machine-data variant. Empty data counts as 0, and the unformatted decimal text is
            // returned, with "" when any placeholder has no log or evaluation fails.
            string StrReg = @"{.*?}";
            string StrExpression = _ReportMarItemLog.Expression;
            string StrTempExpression = _ReportMarItemLog.Expression;
            IList<string> ListMatch = new List<string>();
            IList<string> ListResult = new List<string>();
            MatchCollection mc = Regex.Matches(StrTempExpression, StrReg);
            foreach (Match itMatch in mc)
            {
                ListMatch.Add(itMatch.Value);
            }
            var dtResult = new DataTable();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                var tempItemId = Convert.ToInt32(ListMatch[i].Replace("{", "").Replace("}", ""));
                // Type must equal "Blood" exactly to read BloodMachineData. Any other value,
                // including a different letter case such as "blood", reads MarrowMachineData.
                var tempresult = templistReportMarItemLog.Where(key => key.ItemId.Equals(tempItemId)).Select(key => Type.Equals("Blood") ? key.BloodMachineData : key.MarrowMachineData).ToList();

                string tempMachineData = "";
                if (tempresult.Count > 0)
                {
                    tempMachineData = tempresult[0];//取值
                    // Example: with Type "Marrow" and an empty MarrowMachineData for a referenced
                    // item, that item contributes 0 to the formula.
                    if (tempMachineData.Equals("")) { tempMachineData = "0"; }//取值为空 变为0
                }
                else
                {
                    return "";
                }
                DataColumn column = new DataColumn("ITEM" + i.ToString());
                column.DataType = System.Type.GetType("System.Decimal");
                dtResult.Columns.Add(column);
                ListResult.Add(tempMachineData);
                StrExpression = StrExpression.Replace(ListMatch[i], "ITEM" + i.ToString());
            }
            DataColumn columnExpression = new DataColumn("Expression");
            columnExpression.DataType = System.Type.GetType("System.Decimal");
            columnExpression.Expression = StrExpression;
            dtResult.Columns.Add(columnExpression);
            var drResult = dtResult.NewRow();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                drResult["ITEM" + i.ToString()] = ListResult[i];
            }

            // Only the row add and the conversion of the computed value are guarded; a failure
            // there gives "". The decimal assignments just above can still throw on text that is
            // not a number.
            try
            {
                dtResult.Rows.Add(drResult);
                var result = Convert.ToDecimal(dtResult.Rows[0]["Expression"]);
                var strResult = result.ToString();
                return strResult;
            }
            catch (Exception)
            {
            }


            return "";
        }
        /// <summary>
        /// 获取指标并计算结果
        /// </summary>
        /// <param name="templistReportItemResultLog">指标日志列表</param>
        /// <param name="_ReportItemResultLog">待计算的日志</param>
        /// <param name="MachineId">机器id</param>
        public static string GetItemResult(IList<ReportItemResultLog> templistReportItemResultLog, ReportItemResultLog _ReportItemResultLog, int MachineId)
        {
            // Report-log variant: NumberResult feeds the placeholders, an empty or missing value
            // stops with "", and the value is formatted by ProcessResult with the machine item's
            // settings.
            string StrReg = @"{.*?}";
            string StrExpression = _ReportItemResultLog.Expression;
            string StrTempExpression = _ReportItemResultLog.Expression;
            IList<string> ListMatch = new List<string>();
            IList<string> ListResult = new List<string>();
            MatchCollection mc = Regex.Matches(StrTempExpression, StrReg);
            foreach (Match itMatch in mc)
            {
                ListMatch.Add(itMatch.Value);
            }
            var dtResult = new DataTable();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                var tempItemId = Convert.ToInt32(ListMatch[i].Replace("{", "").Replace("}", ""));
                var tempresult = templistReportItemResultLog.Where(key => key.ItemId.Equals(tempItemId)).Select(key => key.NumberResult).ToList();

                string tempStrResult = "";
                if (tempresult.Count > 0)
                {
                    tempStrResult = tempresult[0];//取值
                    // An empty NumberResult for any referenced item stops the method here, unlike
                    // the pre-registration variant, which treats empty as 0.
                    if (tempStrResult.Equals("")) { return ""; }
                }
                else
                {
                    return "";
                }
                DataColumn column = new DataColumn("ITEM" + i.ToString());
                column.DataType = System.Type.GetType("System.Decimal");
                dtResult.Columns.Add(column);
                ListResult.Add(tempStrResult);
                StrExpression = StrExpression.Replace(ListMatch[i], "ITEM" + i.ToString());
            }
            DataColumn columnExpression = new DataColumn("Expression");
            columnExpression.DataType = System.Type.GetType("System.Decimal");
            columnExpression.Expression = StrExpression;
            dtResult.Columns.Add(columnExpression);
            var drResult = dtResult.NewRow();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                drResult["ITEM" + i.ToString()] = ListResult[i];
            }
            // In this overload the machine-item lookup and formatting are inside the try. A
            // missing machine item setup therefore yields "" rather than an exception.
            try
            {
                dtResult.Rows.Add(drResult);
                //获取机器指标内容
                var tempMachineItemInfo = CacheInfo.GetMachineItem(MachineId);
                var tempListMachineItemInfo = tempMachineItemInfo.Where(key => key.ItemId.Equals(_ReportItemResultLog.ItemId)).ToList();
                // 判断是否为精确计算
                decimal tempResult = Convert.ToDecimal(dtResult.Rows[0]["Expression"]);
                var dictResult = BasCommon.ProcessResult(tempResult, tempListMachineItemInfo[0].ScopeType, tempListMachineItemInfo[0].Accuracy, tempListMachineItemInfo[0].AdjustNumber, false);
                //根据运行结果返回计算后的结果
                string strEffResult = dictResult["strResult"].ToString().ToString();
                return strEffResult;
            }
            catch (Exception)
            { }
            return "";
        }
        /// <summary>
        /// 获取指标并计算结果
        /// </summary>
        /// <param name="templistReportItemRetestLog">复检指标日志列表</param>
        /// <param name="_ReportItemRetestLog">待计算的日志</param>
        /// <param name="MachineId">机器id</param>
        public static string GetItemResult(IList<ReportItemRetestLog> templistReportItemRetestLog, ReportItemRetestLog _ReportItemRetestLog, int MachineId)
        {
            // Retest variant. It has no try, so evaluation or lookup errors reach the caller, and
            // formatting uses the machine item found for the retest log's ItemId.
            string StrReg = @"{.*?}";
            string StrExpression = _ReportItemRetestLog.Expression;
            string StrTempExpression = _ReportItemRetestLog.Expression;
            IList<string> ListMatch = new List<string>();
            IList<string> ListResult = new List<string>();
            MatchCollection mc = Regex.Matches(StrTempExpression, StrReg);
            foreach (Match itMatch in mc)
            {
                ListMatch.Add(itMatch.Value);
            }
            var dtResult = new DataTable();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                var tempItemId = Convert.ToInt32(ListMatch[i].Replace("{", "").Replace("}", ""));
                // FirstOrDefault gives null only when no log has the item, and only that case
                // stops with "". An empty NumberResult is passed on as it is.
                var tempStrResult = templistReportItemRetestLog.Where(key => key.ItemId.Equals(tempItemId)).Select(key => key.NumberResult).FirstOrDefault();
                if (tempStrResult == null) { return ""; }
                DataColumn column = new DataColumn("ITEM" + i.ToString());
                column.DataType = System.Type.GetType("System.Decimal");
                dtResult.Columns.Add(column);
                ListResult.Add(tempStrResult);
                StrExpression = StrExpression.Replace(ListMatch[i], "ITEM" + i.ToString());
            }
            DataColumn columnExpression = new DataColumn("Expression");
            columnExpression.DataType = System.Type.GetType("System.Decimal");
            columnExpression.Expression = StrExpression;
            dtResult.Columns.Add(columnExpression);
            var drResult = dtResult.NewRow();
            for (int i = 0; i < ListMatch.Count; i++)
            {
                // Each value is converted to decimal on assignment. Text that is not a number,
                // including "", throws from here.
                drResult["ITEM" + i.ToString()] = ListResult[i];
            }
            dtResult.Rows.Add(drResult);
            //获取机器指标内容
            var tempMachineItemInfo = CacheInfo.GetMachineItem(MachineId);
            var tempListMachineItemInfo = tempMachineItemInfo.Where(key => key.ItemId.Equals(_ReportItemRetestLog.ItemId)).ToList();
            // 判断是否为精确计算
            decimal tempResult = Convert.ToDecimal(dtResult.Rows[0]["Expression"]);
            var dictResult = BasCommon.ProcessResult(tempResult, tempListMachineItemInfo[0].ScopeType, tempListMachineItemInfo[0].Accuracy, tempListMachineItemInfo[0].AdjustNumber, false);
            //根据运行结果返回计算后的结果
            string strEffResult = dictResult["strResult"].ToString().ToString();
            return strEffResult;
        }
        #endregion
        #region 获取当前系统时间
        /// <summary>
        /// 获取当前系統時間
        /// </summary>
        /// <returns>返回当前系统时间</returns>
        public static DateTime GetCurrentDateTime()
        {
            // Returns the local clock of the process host, with no DAO round trip.
            return DateTime.Now;
        }
        /// <summary>
        /// 获取当前系統時間,添加或者减去某一时间
        /// </summary>
        /// <returns>返回当前系统+得到时间</returns>
        public static DateTime GetCurrentDateTime(int Time, int TimeUnit)
        {
            // This overload starts from the time the DAO reports, so its base can differ from the
            // parameterless overload, which uses the local clock.
            BasNumberDAO basNumberDAO = new BasNumberDAO();
            DateTime ResultTime = basNumberDAO.GetCurrentDateTime();
            // TimeUnit 0 adds minutes, 1 hours, 2 days, 3 months and 4 years; any other unit
            // returns the base time unchanged. A negative Time goes back: (-2, 2) gives two days
            // before the base time.
            switch (TimeUnit)
            {
                case 0:
                    ResultTime = ResultTime.AddMinutes(Time);
                    break;
                case 1:
                    ResultTime = ResultTime.AddHours(Time);
                    break;
                case 2:
                    ResultTime = ResultTime.AddDays(Time);
                    break;
                case 3:
                    ResultTime = ResultTime.AddMonths(Time);
                    break;
                case 4:
                    ResultTime = ResultTime.AddYears(Time);
                    break;
                default:
                    break;
            }
            return ResultTime;
        }
        #endregion
        #region 指标区间
        /// <summary>
        /// 获取检验的参考值
        /// </summary>
        /// <param name="GetMachineScopeAge">参考值</param>
        /// <param name="MachineId">机器ID</param>
        /// <param name="Age">年龄</param>
        /// <param name="Sex">性别</param>
        /// <param name="AgeUnit">年龄单位</param>
        /// <param name="ItemId">指标ID</param>
        /// <param name="ScopeType">指标类型 数值型 0 字符型 1 组合型 2 数值型科研3</param>
        /// <param name="PatientId">PatientId</param>
        /// <param name="ApplyDep">科室ID</param>
        /// <param name="TemplateId">模板ID</param>
        /// <param name="PetType">动物类型 0是人 其他是自定义</param>
        public static IList<SearchMachineScopeAgeSimple> GetBound(IList<SearchMachineScopeAge> GetMachineScopeAge, int MachineId, Int16 Age, Int16 Sex, Int16 AgeUnit, int ItemId, Int16 ScopeType, string PatientId, int ApplyDep, long TemplateId, Int16 PetType)
        {
            // A PetType of -1 is treated as 0, so callers can pass -1 to get the default rows (0
            // is human per the parameter doc).
            if (PetType.Equals(-1))
            {
                PetType = 0;
            }
            // Validity, MachineType, StartTime and TimeLimit are refined only when a PatientId is
            // given. They then bound the previous-result lookup used to resolve {LR} bounds
            // further down.
            var Validity = 0;
            int MachineType = 0;
            DateTime StartTime = DateTime.Now;
            string TimeLimit = "Cache";
            if (!PatientId.Equals(""))
            {
                //获取机器效期

                var TempMachineValidity = CacheInfo.GetMachineValidity(MachineId);
                // Exactly one cached validity row is needed. Zero or several rows leave Validity
                // at 0 and MachineType at 0, so StartTime stays at the current time.
                if (TempMachineValidity.Count.Equals(1))
                {
                    Validity = TempMachineValidity[0].Validity;
                    MachineType = TempMachineValidity[0].MachineType;
                }
                // Example: Validity 7 moves StartTime back seven days. Util.GetTimeLimit turns
                // that date into the TimeLimit string passed to the DAOs below; without a patient
                // it stays "Cache".
                StartTime = StartTime.AddDays(-(Validity));
                TimeLimit = Util.GetTimeLimit(StartTime.ToString("yyyy-MM-dd"));
            }
            //根据基础参考值
            var UseSearchMachineScopeAge = GetMachineScopeAge.Where(key => key.PetType.Equals(PetType)).Where(key => key.AgeUnit.Equals(AgeUnit)).Where(key => key.Sex.Equals(Sex) || key.Sex.Equals((Int16)EnumType.sampleSex.bothSex)).Where(key => key.ItemId.Equals(ItemId)).Where(key => key.AgeLowbound.CompareTo(Age) <= 0).Where(key => key.AgeUpbound.CompareTo(Age) >= 0).OrderBy(key => key.BoundType).ThenBy(key => key.Sex).ThenByDescending(key => key.AgeUnit).ThenByDescending(key => key.AgeUpbound - key.AgeLowbound).ToList();
            // The first query keeps bounds that match this pet type, age unit and item, for the
            // patient's sex or both sexes, with Age inside [AgeLowbound, AgeUpbound]. If nothing
            // matches, this fallback takes rows for the item that start at age 0 and have a larger
            // AgeUnit than the patient's. Both lists are ordered by BoundType, then Sex, then
            // larger AgeUnit, then wider age span first.
            if (UseSearchMachineScopeAge.Count.Equals(0))
            {
                UseSearchMachineScopeAge = GetMachineScopeAge.Where(key => key.PetType.Equals(PetType)).Where(key => key.ItemId.Equals(ItemId)).Where(key => key.AgeLowbound.Equals(0)).Where(key => key.AgeUnit > AgeUnit).Where(key => key.Sex.Equals(Sex) || key.Sex.Equals((Int16)EnumType.sampleSex.bothSex)).OrderBy(key => key.BoundType).ThenBy(key => key.Sex).ThenByDescending(key => key.AgeUnit).ThenByDescending(key => key.AgeUpbound - key.AgeLowbound).ToList();
            }
            //检查范围科室约束
            List<SearchMachineScopeAge> CheckDepIdMachineScopeAge = new List<SearchMachineScopeAge>();
            // A row counts as department-specific when its DepId text contains ApplyDep as a whole
            // number; the lookarounds stop 12 from matching inside 112 or 123. ApplyDep -1 skips
            // this step and leaves the department list empty.
            if (!ApplyDep.Equals(-1)) //科室为-1 为了获取到参考范围 需求中只要的有科室的才取
            {
                foreach (SearchMachineScopeAge temp in UseSearchMachineScopeAge)
                {
                    if (temp.DepId != null)
                    {
                        if (Regex.IsMatch(temp.DepId, @"(?<!\d)" + ApplyDep.ToString() + @"(?!\d)"))
                        {
                            CheckDepIdMachineScopeAge.Add(temp);
                        }
                    }
                }
            }
            // With no department match, only rows without a DepId remain, so department-restricted
            // rows never apply to other departments. Otherwise every general row that shares a
            // BoundType with a department row is dropped and the department rows are appended, so
            // the department value replaces the system value for that type.
            if (CheckDepIdMachineScopeAge.Count.Equals(0))
            {
                UseSearchMachineScopeAge = UseSearchMachineScopeAge.Where(key => String.IsNullOrEmpty(key.DepId)).ToList();
            }
            else
            {
                //检验是否已经取得科室参考值 有的话过滤成科室参考值 没有则取系统参考值 单独一项指标相同类型的参考值 只取科室相符的一个
                //查看有没有科室参考值
                var BoundType = CheckDepIdMachineScopeAge.Select(key => key.BoundType);
                //去除掉 检测到科室参考值的类型
                UseSearchMachineScopeAge = UseSearchMachineScopeAge.Where(key => !BoundType.Contains(key.BoundType)).ToList();
                //添加科室范围
                UseSearchMachineScopeAge = UseSearchMachineScopeAge.Union(CheckDepIdMachineScopeAge).ToList();
            }
            //检测是否需要替换临界值
            IList<SearchMachineScopeAgeSimple> tempListNew = new List<SearchMachineScopeAgeSimple>();
            // Only the first row per BoundType is kept, which makes the ordering above decide the
            // winner. tempLis is rebuilt on every pass from the rows already accepted.
            foreach (SearchMachineScopeAge temp in UseSearchMachineScopeAge)
            {
                //检测是否有过滤
                var tempLis = tempListNew.Where(key => key.BoundType.Equals(temp.BoundType)).ToList();
                if (tempLis.Count.Equals(0))
                {
                    string Result = "";

                    //科研类型指标 按精度转换为科学计数
                    if (ScopeType.Equals((Int16)EnumType.machineItemScopeType.scientificNumberType))
                    {
                        // For scientific-type items, the first signed number in Bound is rewritten
                        // in E notation with the row's Accuracy, and Result carries the rewritten
                        // text. Example: bound "<1500" with Accuracy 2 gives "<1.50E+003". Other
                        // scope types leave Result as "".
                        MatchCollection _MatchCollection = Regex.Matches(temp.Bound, @"(-|\+)?\d+(\.\d+)?");
                        if (!_MatchCollection.Count.Equals(0))
                        {
                            string tempBound = _MatchCollection[0].Value;
                            decimal temptempBoundDevicemal = Convert.ToDecimal(tempBound);

                            string tempBound1 = temptempBoundDevicemal.ToString("E" + temp.Accuracy.ToString()).ToString();
                            Result = temp.Bound.Replace(tempBound, tempBound1);
                        }
                        else
                        {
                            Result = temp.Bound;
                        }
                    }
                    //检测是否包含临界值
                    if (temp.Bound.IndexOf("{LR}") != -1 && !PatientId.Equals(""))
                    {
                        //取到病人信息唯一码
                        var PatientInfo = new ReportSampleDAO().GetPatientKeyById(TimeLimit, TemplateId);

                        // A bound that contains {LR} is resolved from the patient's last result
                        // for this item. A sample with no patient record drops the row entirely.
                        if (PatientInfo != null)
                        {
                            string IdCard = "";
                            string BedNo = "";
                            string IdHspOut = "";
                            // PatientId is cleared, and only the key fields that GetPatientKey
                            // lists for this patient type and the machine's hospital are filled.
                            // The others are passed to the result query as "" or -1.
                            PatientId = "";
                            Int16 _PatientType = -1;
                            Int16 PatientType = PatientInfo.PatientType;
                            //取到机器对医院和病人id的对应 
                            var TempMachineId = new InfoMachineDAO().SearchMachineIdInfo(MachineId);
                            // The hospital comes from the machine record, so the patient-key rules
                            // are those of the hospital that owns the machine.
                            int HspId = TempMachineId.HspId;
                            IList<string> list = BasCommon.GetPatientKey(PatientType, HspId);
                            foreach (var item in list)
                            {
                                switch (item)
                                {
                                    case "IdCard":
                                        IdCard = PatientInfo.IdCard;
                                        break;
                                    case "BedNo":
                                        BedNo = PatientInfo.BedNo;
                                        break;
                                    case "IdHspOut":
                                        IdHspOut = PatientInfo.IdHspOut;
                                        break;
                                    case "PatientId":
                                        PatientId = PatientInfo.PatientId;
                                        break;
                                    case "PatientType":
                                        _PatientType = PatientType;
                                        break;
                                }
                            }
                            //检测上次检验结果

                            var temResult = new ReportItemResultDAO().GetResultByItemPatientId(TimeLimit, StartTime.ToString("yyyy-MM-dd HH:mm"), System.DateTime.Now.ToString("yyyy-MM-dd HH:mm"), PatientId, IdCard, BedNo, IdHspOut, new List<long> { ItemId }, MachineType, _PatientType, "", -1);
                            // Only the first returned result is checked. No result in the window
                            // from StartTime to now, an empty result, or a result that is not a
                            // number all drop the row. Example: bound ">{LR}" with a previous
                            // result "4.2" becomes ">4.2".
                            if (temResult.Count > 0)
                            {
                                //检测上次检验是否存在
                                if (!temResult[0].Result.Equals(""))
                                {
                                    //检测上次检验结果是否为数字
                                    decimal TemLRResult;
                                    // The substituted bound is written onto the
                                    // SearchMachineScopeAge object taken from the caller's list.
                                    // That object keeps the new text after this method returns.
                                    if (decimal.TryParse(temResult[0].Result, out TemLRResult))
                                    {
                                        //替换边界值
                                        temp.Bound = temp.Bound.Replace("{LR}", temResult[0].Result);
                                        tempListNew.Add(new SearchMachineScopeAgeSimple(temp.Bound, temp.DangerFlag, temp.Description, temp.BoundType, Result));
                                    }
                                }
                            }

                        }
                    }
                    else
                    {
                        // Bounds without {LR} pass through unchanged. So does a bound with {LR}
                        // when no PatientId was given, in which case it is returned with the
                        // placeholder still in it.
                        tempListNew.Add(new SearchMachineScopeAgeSimple(temp.Bound, temp.DangerFlag, temp.Description, temp.BoundType, Result));
                    }
                }
            }
            IList<SearchMachineScopeAgeSimple> SearchMachineScopeAgeSimpleList = tempListNew;
            return SearchMachineScopeAgeSimpleList;
        }
        #endregion
        #region 结果处理
        /// <summary>
        /// 计算结果类型
        /// </summary>
        /// <param name="Bound">参考区间</param>
        /// <param name="Result">结果</param>
        /// <param name="numberResult">结果数值</param>
        /// <param name="ResultType">结果类型0默认1文字2多项3自动</param>
        /// <param name="ht">返回内容</param>
        public static ReturnData GetBoundType(string Bound, string Result, string numberResult, short ResultType, out Hashtable ht)
        {
            // Classifies a result against a JSON list of SearchMachineScopeAgeSimple bounds by
            // building one boolean computed column per bound. ht receives the DangerFlag and
            // BoundType of the chosen match. When nothing matches or a bound fails to compile, ht
            // gets DangerFlag 0 and BoundType 10.
            ReturnData returnData = new ReturnData();
            ht = new Hashtable();
            Int16 ResultTypeInt = -1;
            IList<SearchMachineScopeAgeSimple> BoundModel = JsonConvert.DeserializeObject<List<SearchMachineScopeAgeSimple>>(Bound);
            // Result types 0, 2 and 3 compare by number and need numberResult to parse; otherwise
            // State -1 is returned with a message. Type 1 compares the Result text. Any other type
            // leaves ResultTypeInt at -1.
            switch (ResultType)
            {
                case 0:
                case 2:
                case 3:
                    ResultTypeInt = 0;
                    Decimal _numberResult = -1;
                    if (Decimal.TryParse(numberResult, out _numberResult))
                    {
                        Result = numberResult;
                    }
                    else
                    {
                        returnData.State = -1;
                        returnData.Message = "输入的结果未能包含数字";
                        return returnData;

                    }
                    break;
                case 1:
                    ResultTypeInt = 1;
                    break;
                default:
                    break;
            }
            // A single Result column holds the value under test; it is text for the char
            // calculation type and decimal otherwise.
            DataTable temp = new DataTable();
            DataColumn column = new DataColumn();
            column.ColumnName = "Result";
            if (ResultTypeInt.Equals((Int16)EnumType.resultCalcType.charType))
            {
                column.DataType = System.Type.GetType("System.String");
            }
            else
            {
                column.DataType = System.Type.GetType("System.Decimal");
            }
            temp.Columns.Add(column);
            for (int i = 0; i < BoundModel.Count; i++)
            {
                var tempModel = BoundModel[i];
                DataColumn columnResultExpression = new DataColumn("ResultExpression" + i.ToString());
                columnResultExpression.DataType = System.Type.GetType("System.Boolean");
                // BoundType decides how the bound text becomes an expression. For 0, 2, 4, 12 and
                // 13, a bare value means "Result greater than it"; for 1, 3, 5, 14 and 15 it means
                // "less than". Example: bound "5" in the first group gives " Result > 5", and
                // bound ">=5" gives " Result >=5".
                switch (tempModel.BoundType)
                {
                    case 0:
                    case 2:
                    case 4:
                    case 12:
                    case 13:
                        {
                            if (tempModel.Bound.IndexOf('>') == -1)
                            {
                                columnResultExpression.Expression = string.Format(" Result > " + tempModel.Bound);
                            }
                            else
                            {
                                // The try guards string.Format on the joined text. A bound that
                                // contains a placeholder such as "{0}" makes that Format throw,
                                // and the bound is then used as a template with " Result " filling
                                // {0}.
                                try
                                {
                                    columnResultExpression.Expression = string.Format(" Result " + tempModel.Bound);
                                }
                                catch (Exception)
                                {
                                    columnResultExpression.Expression = string.Format(tempModel.Bound, " Result ");
                                }
                            }
                        }
                        break;
                    case 1:
                    case 3:
                    case 5:
                    case 14:
                    case 15:
                        {
                            if (tempModel.Bound.IndexOf('<') == -1)
                            {
                                columnResultExpression.Expression = string.Format(" Result < " + tempModel.Bound);
                            }
                            else
                            {
                                try
                                {
                                    columnResultExpression.Expression = string.Format(" Result " + tempModel.Bound);
                                }
                                catch (Exception)
                                {
                                    columnResultExpression.Expression = string.Format(tempModel.Bound, " Result ");
                                }
                            }

                        }

                        break;
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                    case 11:
                        {
                            // Types 6, 7, 8, 9 and 11 are always templates. Example: "{0} >= 1 and
                            // {0} <= 3" becomes " Result  >= 1 and  Result  <= 3". Any other
                            // BoundType gets a boolean column with no expression, whose empty
                            // value never counts as a match below.
                            columnResultExpression.Expression = string.Format(tempModel.Bound, " Result ");
                        }
                        break;
                    default:
                        break;
                }
                try
                {
                    // A bound whose column cannot be added ends the whole classification with the
                    // no-match values and State 1, without an error being reported.
                    temp.Columns.Add(columnResultExpression);
                }
                catch (Exception)
                {
                    ht["DangerFlag"] = 0;
                    ht["BoundType"] = 10;

                    returnData.State = 1;
                    return returnData;
                }
            }
            // Number types store the parsed numberResult, and text types store Result. Failures
            // while adding the row are ignored.
            var drResult = temp.NewRow();
            if (ResultTypeInt.Equals((Int16)EnumType.resultCalcType.numberType))
            {
                drResult["Result"] = Convert.ToDecimal(numberResult);
            }
            else
            {
                drResult["Result"] = Result;
            }
            try
            {
                temp.Rows.Add(drResult);
            }
            catch (Exception)
            {
            }
            IList<ItemBoundType> listBoundType = new List<ItemBoundType>();
            for (int i = 0; i < BoundModel.Count; i++)
            {
                var tempModel = BoundModel[i];
                var BoundTypeExpressionResult = false;
                // A missing or non-boolean value parses as false, so only bounds whose expression
                // evaluated to true are collected.
                Boolean.TryParse(temp.Rows[0]["ResultExpression" + i.ToString()].ToString(), out BoundTypeExpressionResult);

                if (BoundTypeExpressionResult)
                {
                    ItemBoundType tempItemBoundType = new ItemBoundType();
                    tempItemBoundType.BoundType = tempModel.BoundType;
                    tempItemBoundType.DangerFlag = tempModel.DangerFlag;
                    listBoundType.Add(tempItemBoundType);
                }
            }
            // Types 4 and 5 are ranked as 14 and 15 in the ordering below, which puts them above
            // types 12 and 13.
            IList<Int16> listBoundType1 = new List<Int16>();
            listBoundType1.Add((Int16)4);
            listBoundType1.Add((Int16)5);
            if (listBoundType.Count.Equals(0))
            {
                ht["DangerFlag"] = 0;
                ht["BoundType"] = 10;
                returnData.State = 1;
                return returnData;
            }
            else
            {
                // The highest rank wins. Example: matches on types 0, 5 and 12 rank 0, 15 and 12,
                // so type 5 is reported; matches on 12 and 13 report 13. On a tie, such as 5 and
                // 15, the bound listed earlier wins because the sort is stable.
                var tempPlive = listBoundType.OrderByDescending(key => listBoundType1.Contains(key.BoundType) ? 10 + key.BoundType : (key.BoundType)).First();
                ht["DangerFlag"] = tempPlive.DangerFlag;
                ht["BoundType"] = tempPlive.BoundType;

                returnData.State = 1;
                return returnData;
            }

        }
        /// <summary>
        /// 转换最终结果
        /// </summary>
        /// <param name="FormulaType">转换方式1 文字转换 2 公式转换 3 任意符号处理 </param>
        /// <param name="Result">结果</param>
        /// <param name="Formula">输入配方</param>
        public static string ChangeResult(Int16 FormulaType, string Result, string Formula)
        {
            // Result is returned unchanged when FormulaType is not 1, 2 or 3, and also when the
            // chosen conversion fails or finds no rule.
            string strResult = Result;
            switch (FormulaType)
            {
                case 1:
                    // Type 1: Formula is a JSON list of rules, each with a befor condition and an
                    // after replacement text. The first rule whose condition evaluates to 1
                    // supplies the new result.
                    IList<Model.Formula> listFormula = JsonConvert.DeserializeObject<List<Model.Formula>>(Formula);
                    DataTable dt = new DataTable();
                    string StrFormula = "";
                    Int16 do_calc = 0;
                    foreach (Model.Formula temp in listFormula)
                    {
                        try
                        {

                            // {R} becomes the result in single quotes, and the condition is
                            // wrapped in iif(...,1,0). Example: befor "{R}='+'" with Result "+"
                            // computes iif('+'='+',1,0) = 1, so that rule's after text is
                            // returned. Rules that fail to compute are skipped.
                            StrFormula = temp.befor.Replace("{R}", "'" + Result + "'");
                            StrFormula = "iif(" + StrFormula + ",1,0)";
                            do_calc = Convert.ToInt16(dt.Compute(StrFormula, null));
                        }
                        catch (Exception)
                        {
                            continue;
                        }

                        if (do_calc.Equals(1))
                        {
                            strResult = temp.after;
                            break;
                        }
                    }
                    break;
                case 2:
                    try
                    {
                        // Type 2: {R} is replaced by the raw result and the whole text is computed
                        // by DataTable.Compute; for example "{R}*10" with "1.5" yields the value
                        // 15 as text. Any error keeps the original Result.
                        DataTable dt1 = new DataTable();
                        string StrFormula1 = Formula;
                        StrFormula1 = StrFormula1.Replace("{R}", Result);
                        object do_calc1 = dt1.Compute(StrFormula1, null);
                        strResult = do_calc1.ToString();
                    }
                    catch (Exception)
                    {
                    }
                    break;
                case 3:
                    try
                    {
                        // Type 3: Formula lists fragments to delete, one per line; each fragment
                        // is removed wherever it occurs, then any carriage returns are removed.
                        // Example: fragments "*" and "↑" turn "5.2*↑" into "5.2". An error stops
                        // the loop and keeps the removals done so far.
                        string[] regList = Regex.Split(Formula, "\n", RegexOptions.IgnoreCase);//去除掉\n符
                        strResult = Result;
                        foreach (string temp in regList)
                        {
                            strResult = strResult.Replace(temp, "").ToString();
                        }
                        strResult = strResult.Replace("\r", "").ToString();
                    }
                    catch (Exception)
                    {
                    }
                    break;
                default:
                    break;
            }
            return strResult;
        }
        /// <summary>
        /// 根据指标类型精确计算结果
        /// </summary>
        /// <param name="Result">结果</param>
        /// <param name="ScopeType">指标类型 </param>
        /// <param name="Accuracy">精确位置 </param>
        /// <param name="AdjustNumber">换算系数 机器结果使用 其他无需关注 </param>
        public static Hashtable ProcessResult(decimal Result, int ScopeType, Int16 Accuracy, decimal AdjustNumber, bool Machine = true)
        {
            // Returns strResult, the display text, and decResult. For scientific types decResult
            // is the full unrounded value and strResult is in E notation. For other types both
            // hold the same fixed-point text.
            Hashtable ht = new Hashtable();

            if (Machine)
            {
                // Machine defaults to true, so machine readings are first multiplied by
                // AdjustNumber; the formula callers pass false. Example: 2.5 with a factor of 1000
                // becomes 2500.
                Result = AdjustNumber * Result; //对当前值进行计算
            }

            // Accuracy -1 uses the format's default precision: six decimals for E, and the current
            // culture's number of decimals for F. Example: 0.000123 with Accuracy 2 gives
            // "1.23E-004", and 12.345 with Accuracy 1 on a non-scientific type gives "12.3".
            if (ScopeType.Equals((Int16)EnumType.machineItemScopeType.scientificNumberType))
            {
                //科研类型指標
                if (Accuracy.Equals((Int16)(-1)))
                {
                    //自動精確化
                    ht["strResult"] = Result.ToString("E");
                }
                else
                {
                    ht["strResult"] = Result.ToString("E" + Accuracy.ToString());
                }
                ht["decResult"] = Result.ToString();
            }
            else
            {
                //非科研的類型
                if (Accuracy.Equals((Int16)(-1)))
                {
                    //自動精確化
                    ht["strResult"] = Result.ToString("F");
                }
                else
                {
                    ht["strResult"] = Result.ToString("F" + Accuracy.ToString());
                }
                ht["decResult"] = ht["strResult"];
            }
            return ht;
        }

        #endregion 
        #region 药敏看板
        /// <summary>
        /// 获取药敏结果 
        /// </summary>
        /// <param name="MediBound">断点信息表</param>
        /// <param name="Result">Kb线的结果</param>
        /// <param name="Type">结果返回类型 0默认 1文字 2,多项 3自动</param>
        /// <param name="GermId">菌的ID</param>
        ///  药敏判读 0:敏感；1:中介；2:耐药,3黑体
        /// 100含有范围 101不存在范围内
        public static void GetMediResult(string MediBound, string Result, Int16 Type, int GermId, out Int16 MediResult, out string Description)
        {
            // The outputs start as -1 and "". This is what callers get when the result text cannot
            // be parsed, because those early returns skip evaluation completely.
            Description = "";
            MediResult = -1;
            // Each breakpoint's Expression is a '{0}' template of the form GetBreakpointInfoByType
            // builds, such as "{0}>=15 and {0}<=17".
            IList<CacheInfo.BreakpointInfoV2> BoundModel = JsonConvert.DeserializeObject<List<CacheInfo.BreakpointInfoV2>>(MediBound);
            DataTable temp = new DataTable();
            DataColumn column = new DataColumn();
            column.ColumnName = "Result";
            column.DataType = System.Type.GetType("System.Decimal");
            temp.Columns.Add(column);
            for (int i = 0; i < BoundModel.Count; i++)
            {
                var tempModel = BoundModel[i];
                DataColumn columnResultExpression = new DataColumn("ResultExpression" + i.ToString());
                columnResultExpression.DataType = System.Type.GetType("System.Boolean");
                // The template is filled with the Result column name, turning each breakpoint into
                // a boolean column evaluated against the same row.
                columnResultExpression.Expression = string.Format(tempModel.Expression, " Result ");
                temp.Columns.Add(columnResultExpression);
            }
            DataRow drResult = temp.NewRow();
            var numberResult = Decimal.MinusOne;
            //取值
            var arrResult = Util.GetArryByRegexV2(Result, @"/[0-9|.]+");
            foreach (var temps in arrResult)
            {
                Result = Result.Replace(temps, "");
            }
            // The first separator found decides how the number is read. For ranges (～, -, ~) the
            // lower end is used. For =, ≥ and ≤ the text after the sign is used, and for > or <
            // that value is shifted by one. Because = is tested before > and <, ">=8" is read as
            // 8. Examples: "0.5-1" gives 0.5, ">16" gives 17, "<0.5" gives -0.5.
            if (!(Result.IndexOf("～") == -1))
            {
                var tempResult = Result.Split('～')[0];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
            }
            else if (!(Result.IndexOf("-") == -1))
            {
                var tempResult = Result.Split('-')[0];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
            }
            else if (!(Result.IndexOf("~") == -1))
            {
                var tempResult = Result.Split('~')[0];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
            }
            else if (!(Result.IndexOf("=") == -1))
            {
                var tempResult = Result.Split('=')[1];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
            }
            else if (!(Result.IndexOf("≥") == -1))
            {
                var tempResult = Result.Split('≥')[1];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
            }
            else if (!(Result.IndexOf("≤") == -1))
            {
                var tempResult = Result.Split('≤')[1];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
            }
            else if (!(Result.IndexOf(">") == -1))
            {
                var tempResult = Result.Split('>')[1];
                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
                numberResult = numberResult + Decimal.One;
            }
            else if (!(Result.IndexOf("<") == -1))
            {
                var tempResult = Result.Split('<')[1];

                if (!Decimal.TryParse(tempResult, out numberResult))
                {
                    return;
                }
                numberResult = numberResult - Decimal.One;
            }
            else
            {
                if (!Decimal.TryParse(Result, out numberResult))
                {
                    return;
                }
            }

            // The parsed number goes into the only row, and every breakpoint column is then
            // evaluated against it.
            drResult["Result"] = numberResult;
            temp.Rows.Add(drResult);
            IList<Int16> listBoundType = new List<Int16>();
            for (int i = 0; i < BoundModel.Count; i++)
            {
                var tempModel = BoundModel[i];
                // Each breakpoint that evaluates true adds its GermMediType. For the hazy type,
                // its Note is also appended to Description, with no separator between notes.
                var BoundTypeExpressionResult = Convert.ToBoolean(temp.Rows[0]["ResultExpression" + i.ToString()].ToString());

                if (BoundTypeExpressionResult)
                {
                    listBoundType.Add(tempModel.GermMediType);

                    if (tempModel.GermMediType.Equals((Int16)EnumType.medi_result.hazy))
                    {
                        Description = Description + tempModel.Note;
                    }
                }
            }
            // After duplicates are removed, the first matching type in breakpoint order is
            // returned as MediResult.
            listBoundType = listBoundType.Distinct().ToList();

            // With no match, the result is 3 when there is at least one breakpoint and all of them
            // are hazy, and -1 otherwise. Example: two hazy breakpoints and a value outside both
            // give 3.
            if (listBoundType.Count.Equals(0))
            {
                int MediHazyCount = 0;
                if (BoundModel.Count > 0)
                {
                    MediHazyCount = BoundModel.Where(key => key.GermMediType.Equals((Int16)EnumType.medi_result.hazy)).Count();//灰色总个数
                }

                if (MediHazyCount.Equals(BoundModel.Count) && MediHazyCount > 0)//类型均为黑体
                {
                    MediResult = 3;
                }
                else
                {
                    MediResult = -1;
                }
            }
            else
            {
                MediResult = listBoundType[0];
            }
        }
        #endregion
        #region HspConfig处理方式

        /// <summary>
        /// 判断判断院级系统设置
        /// </summary>
        /// <param name="Key">key</param>
        /// <param name="HspId">医院id</param>
        /// <param name="Value">值 1开</param>
        public static bool CheckHspConfig(string Key, int HspId, Int16 Value)
        {
            // True when any cached row for this hospital has this Key with exactly this Value. An
            // absent key counts as false, never as a default.
            bool Str = false;
            Str = CacheInfo.GetHspConfig().Where(key => key.HspId.Equals(HspId)).Where(key => key.Key.Equals(Key)).Where(key => key.Value.Equals(Value)).Count() > 0 ? true : false;
            return Str;
        }

        /// <summary>
        /// 寻找院级系统设置(获取多个一个key值)
        /// </summary>
        /// <param name="Key">key</param>
        /// <param name="HspId">医院id</param>
        public static IList<Int16> GetHspConfig(string Key, int HspId)
        {
            // Returns every Value stored for the key at this hospital, in cache order; the list is
            // empty when the key is absent.
            var List = CacheInfo.GetHspConfig().Where(key => key.HspId.Equals(HspId)).Where(key => key.Key.Equals(Key)).Select(key => key.Value).ToList();
            return List;
        }

        /// <summary>
        /// 寻找院级系统设置(获取多个一个key值中的一个 以数组方式)
        /// </summary>
        /// <param name="Key">key</param>
        /// <param name="HspId">医院id</param>
        public static GetHspConfig GetFirstHspConfig(string Key, int HspId)
        {
            // Returns the first matching cached row, or null. Callers such as GetBarcode,
            // CheckDeliver and SignBeforeFill read its Description as JSON after a null check.
            var List = CacheInfo.GetHspConfig().Where(key => key.HspId.Equals(HspId)).Where(key => key.Key.Equals(Key)).ToList();
            if (List.Count == 0) return null;
            return List[0];
        }

        #endregion
        #region 表达式运算
        /// <summary>
        /// 检测单个表达式
        /// </summary>
        /// <param name="expStr">表达式 </param>
        public static bool ExpressionValiData(string expStr)
        {
            // Checks that a formula has valid arithmetic form. The text inside the first {…} is
            // replaced by 1 wherever it appears, the braces are stripped, and DataTable.Compute
            // must accept the result. Example: "{12}+{13}" is checked as "1+13". Any exception,
            // including when there are no braces at all, returns false.
            try
            {
                int startIndex = expStr.IndexOf('{');//获得{的位置
                int endIndex = expStr.IndexOf('}');//获得}的位置
                expStr = expStr.Replace(expStr.Substring(startIndex + 1, endIndex - startIndex - 1), "1");//获得{}的1为乘数单位数
                //生成一字符串形式支持表达式
                expStr = expStr.Replace("{", "").Replace("}", "");
                //存起来
                DataColumn temp = new DataColumn();
                DataTable dt = new DataTable();
                temp.DataType = System.Type.GetType("System.Decimal");
                temp.ColumnName = "Expression"; //增加一列
                temp.Expression = expStr;//设置列的表达式
                object speed = dt.Compute(expStr, "1");//设置除数为一位计算
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 检测单个字符表达式
        /// </summary>
        /// <param name="expStr">表达式 </param>
        public static bool CharacterExpressionValiData(string expStr)
        {
            try
            {

                // Character variant: the first id's text is replaced by the quoted literal '1'.
                // Example: "{5}='+'" is checked as "'1'='+'", which computes, so the method
                // returns true.
                int startIndex = expStr.IndexOf('{');//获得{的位置
                int endIndex = expStr.IndexOf('}');//获得}的位置
                expStr = expStr.Replace(expStr.Substring(startIndex + 1, endIndex - startIndex - 1), "'1'");//获得{}的1为乘数单位数
                //生成一字符串形式支持表达式
                expStr = expStr.Replace("{", "").Replace("}", "");
                //存起来
                DataColumn temp = new DataColumn();
                DataTable dt = new DataTable();
                temp.DataType = System.Type.GetType("System.Decimal");
                temp.ColumnName = "Expression"; //增加一列
                temp.Expression = expStr;//设置列的表达式
                object speed = dt.Compute(expStr, "1");//设置除数为一位计算
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// 检测参考值
        /// </summary>
        /// <param name="expStr">符合正则的参考值</param>
        public static bool UpExpressionValiData(string expStr)
        {
            bool Flag = true;
            // The pattern is one bracketed character class, repeated. It accepts any non-empty
            // text built only from digits and the characters . + - > = ( ) | ?, so ">=5" passes
            // and "≥5" does not.
            if (Regex.IsMatch(expStr, @"^[(\-|\+)?\d+(\.\d+)?|>=|>]+$"))
            {
                return Flag;
            }
            else
            {
                Flag = false;
                return Flag;
            }
        }
        /// <summary>
        /// 检测参考值
        /// </summary>
        /// <param name="expStr">符合正则的参考值</param>
        public static bool DownExpressionValiData(string expStr)
        {
            bool Flag = true;
            // Same single character class as the upper check, with '<' in place of '>'. "<=3.5"
            // passes, and any letter makes the check fail.
            if (Regex.IsMatch(expStr, @"^[(\-|\+)?\d+(\.\d+)?|<=|<]+$"))
            {
                return Flag;
            }
            else
            {
                Flag = false;
                return Flag;
            }
        }
        #endregion
        /// <summary>
        /// 列表转换为DataTable
        /// </summary>
        /// <param name="collection">数据列表</param>
        public static DataTable ToDataTable<T>(IEnumerable<T> collection)
        {
            // Creates one column per public property of T, typed as that property. Each item
            // becomes a row through LoadDataRow, with values in property order, and is accepted
            // immediately. An empty collection gives the schema with no rows.
            PropertyInfo[] props = typeof(T).GetProperties();
            DataTable dt = new DataTable();
            dt.Columns.AddRange(props.Select(p => new DataColumn(p.Name, p.PropertyType)).ToArray());
            if (collection.Count() > 0)
            {
                for (int i = 0; i < collection.Count(); i++)
                {
                    ArrayList tempList = new ArrayList();
                    foreach (PropertyInfo pi in props)
                    {
                        object obj = pi.GetValue(collection.ElementAt(i), null);
                        tempList.Add(obj);
                    }
                    object[] array = tempList.ToArray();
                    dt.LoadDataRow(array, true);
                }
            }
            return dt;
        }
        #region 数据权限

        /// <summary>
        /// 查询可用科室
        /// </summary>
        /// <param name="DepId">科室ID</param>
        /// <param name="HspId">医院ID</param>
        /// <returns></returns>
        public static IList<int> ApplyDep(int DepId, int HspId)
        {
            // Loads all departments of this hospital that match status list {1}. DepId -1 returns
            // every one of their ids without looking at a department type.
            IList<int> ListInt = new List<int>();
            var ListinfoDep = new InfoDepDAO().GetInfoDepInfo(null, new List<Int16> { 1 }, new List<Int32> { HspId }, -1, -1);
            if (DepId.Equals(-1))
            {
                //查询所有                  
                return ListinfoDep.Select(key => key.Id).ToList();
            }
            else
            {
                //获取类型
                Int16 tempType = new InfoDepDAO().GetTypeById(DepId);
                //普通科室+职能筛查科室
                switch (tempType)
                {
                    // The department's own type sets the scope. Type 0 sees all loaded
                    // departments, types 2 and 4 see only themselves, and types 1, 3 and 5 see
                    // every department except those of types 2 and 4. Any other type returns an
                    // empty list.
                    case 0://管理组科室 
                        ListInt = ListinfoDep.Select(key => key.Id).ToList();
                        break;
                    case 2://科室组 
                    case 4://科室
                        ListInt.Add(DepId);
                        break;
                    case 1:
                    case 3://项目
                    case 5://项目组
                        //取一个科室组内的所有科室且勿设计职能组
                        ListInt = ListinfoDep.Where(key => !new List<Int16>() { 2, 4 }.Contains(key.DepType)).Select(key => key.Id).ToList();
                        break;
                }
            }
            return ListInt;
        }
        #endregion
        #region 收取处理
        /// <summary>
        /// Holds the two breakpoint lists built by GetBreakpointInfo: KB from the Kb* fields of
        /// each rule and MIC from the Mic* fields.
        /// </summary>
        public class ListBreakpoint
        {
            public IList<CacheInfo.BreakpointInfo> KB { get; set; }
            public IList<CacheInfo.BreakpointInfo> MIC { get; set; }
        }
        /// <summary>
        /// 获取菌和药敏对应的断点
        /// </summary>
        /// <param name="GermId">菌Id</param>
        /// <param name="Medi">药敏Id</param>
        /// <param name="Method">使用方法</param>
        public static IList<CacheInfo.BreakpointInfoV2> GetMediBound(int GermId, int Medi, Int16 Method)
        {
            // Searches rule depths from 0 upward. It stops at the first depth whose cached
            // breakpoints for this method and drug include the germ, or after depth RuleDeep.
            // Example: no rule at depth 0 but one at depth 1 returns the depth-1 rules; no rule at
            // any depth returns an empty list.
            IList<CacheInfo.BreakpointInfoV2> temp = new List<CacheInfo.BreakpointInfoV2>();
            int Deep = 0;
            do
            {
                temp = CacheInfo.GetMediBound(Method, Convert.ToInt16(Deep), Medi).Where(key => key.GermId.Contains(GermId)).Select(key => new CacheInfo.BreakpointInfoV2(key.Expression, key.Description, key.GermMediType, key.Type, key.Note)).ToList();
                Deep++;
            } while (temp.Count.Equals(0) && !(Deep > (int)EnumType.constantValue.RuleDeep));
            return temp;
        }
        /// <summary>
        /// 获取所有菌的断点内容
        /// </summary>
        /// <param name="RangeType">范围类型 g菌g(菌-菌类-菌系统-菌类型-菌唯一Id)目前不支持菌类型-菌唯一Id 当中间为0时默认为g </param>
        /// <param name="MediId">药敏Id</param>
        public static BasCommon.ListBreakpoint GetBreakpointInfo(Int16 RangeType, int MediId)
        { //先指定查询方式
            // Reads every dictionary breakpoint of this range type for one drug. Each rule is
            // expanded into up to four KB and four MIC entries, one per non-empty field, so the
            // Kb* and Mic* fields must be non-null for Trim.
            IList<Int16> TempType = new List<Int16>();
            TempType.Add(RangeType);//获取所有表达式

            IList<CacheInfo.BreakpointInfo> temp2 = new List<CacheInfo.BreakpointInfo>();//kb集合
            IList<CacheInfo.BreakpointInfo> temp1 = new List<CacheInfo.BreakpointInfo>();//mic集合
            IList<int> tempMedi = new List<int>();
            tempMedi.Add(MediId);
            //1、根据菌规则类型查看可能的规则
            var BreakpointList = new DictBreakpointDAO().GetDictBreakpointInfo(-1, TempType, -1, tempMedi);
            //1.2解析出菌Id 2、对项目进行分类

            foreach (DictBreakpointInfo tempBreakpointInfo in BreakpointList)
            {
                IList<int> TempGermId = new List<int>();
                // The rule's RangeId is resolved to germ ids once per rule, and that list is
                // shared by all entries built from the rule.
                TempGermId = BasCommon.GetGermId(RangeType, tempBreakpointInfo.RangeId);
                //菌Id  BreakpointInfo.RangeId
                if (!tempBreakpointInfo.KbI.Trim().Equals(""))
                {
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.KbI, (Int16)EnumType.MethodType.methodK, RangeType, tempBreakpointInfo.MediId, 1, TempGermId);
                    temp2.Add(TempData);
                }
                if (!tempBreakpointInfo.KbSdd.Trim().Equals(""))
                {

                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.KbSdd, (Int16)EnumType.MethodType.methodK, RangeType, tempBreakpointInfo.MediId, 1, TempGermId);
                    temp2.Add(TempData);
                }
                if (!tempBreakpointInfo.KbS.Trim().Equals(""))
                {
                    string Note = BasCommon.GetMediNote(tempBreakpointInfo.Description);
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.KbS, (Int16)EnumType.MethodType.methodK, RangeType, tempBreakpointInfo.MediId, (Int16)EnumType.medi_result.hazy, TempGermId, Note);
                    temp2.Add(TempData);
                }
                if (!tempBreakpointInfo.KbR.Trim().Equals(""))
                {
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.KbR, (Int16)EnumType.MethodType.methodK, RangeType, tempBreakpointInfo.MediId, 0, TempGermId);
                    temp2.Add(TempData);
                }

                if (!tempBreakpointInfo.MicI.Trim().Equals(""))
                {
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.MicI, (Int16)EnumType.MethodType.MethodM, RangeType, tempBreakpointInfo.MediId, 1, TempGermId);
                    temp1.Add(TempData);
                }
                if (!tempBreakpointInfo.MicSdd.Trim().Equals(""))
                {
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.MicSdd, (Int16)EnumType.MethodType.MethodM, RangeType, tempBreakpointInfo.MediId, 1, TempGermId);
                    temp1.Add(TempData);
                }
                if (!tempBreakpointInfo.MicS.Trim().Equals(""))
                {
                    string Note = BasCommon.GetMediNote(tempBreakpointInfo.Description);
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.MicS, (Int16)EnumType.MethodType.MethodM, RangeType, tempBreakpointInfo.MediId, (Int16)EnumType.medi_result.hazy, TempGermId, Note);
                    temp1.Add(TempData);
                }
                if (!tempBreakpointInfo.MicR.Trim().Equals(""))
                {
                    CacheInfo.BreakpointInfo TempData = GetBreakpointInfoByType(tempBreakpointInfo.MicR, (Int16)EnumType.MethodType.MethodM, RangeType, tempBreakpointInfo.MediId, 0, TempGermId);
                    temp1.Add(TempData);
                }
            }
            BasCommon.ListBreakpoint _ListBreakpoint = new BasCommon.ListBreakpoint();
            _ListBreakpoint.KB = temp2;
            _ListBreakpoint.MIC = temp1;

            return _ListBreakpoint;
        }
        /// <summary>
        /// 获取药敏说明
        /// </summary>
        /// <param name="Description">药敏说明Id 以，分割</param>
        private static string GetMediNote(string Description)
        {
            // Description is a comma-separated list of note ids, and every part must parse as
            // Int64 or Convert throws. The notes found are joined with newlines. An empty
            // Description gives "" without querying; for example, "3,7" looks up ids 3 and 7.
            string Note = "";
            if (!Description.Equals(""))
            {
                IList<long> temp1 = new List<long>();
                if (Description.IndexOf(',').Equals(-1))
                {
                    temp1.Add(Convert.ToInt64(Description));//只有一个注释
                }
                else
                {
                    temp1 = Description.Split(',').Select(key => Convert.ToInt64(key)).ToList();
                }
                IEnumerable<string> temp = new DictMediNoteDAO().SearchDictMediNoteByContent(temp1).Select(key => key.Note);


                Note = String.Join("\n", temp);
            }
            return Note;
        }

        /// <summary>
        /// 其他菌断点处理
        /// </summary>
        /// <param name="value">断点内容</param>
        /// <param name="MethodType">处理方式</param>
        /// <param name="RangeType">范围类型 g菌g(菌-菌类-菌系统-菌类型-菌唯一Id)目前不支持菌类型-菌唯一Id 当中间为0时默认为g</param>
        /// <param name="MediId">药敏Id</param>
        /// <param name="GermMediType">药敏判读类型</param> 
        /// <param name="GermId">菌Id</param> 
        private static CacheInfo.BreakpointInfo GetBreakpointInfoByType(string value, Int16 MethodType, Int16 RangeType, int MediId, Int16 GermMediType, IList<int> GermId, string Note = "")
        {
            // Description keeps the original text. Expression is rebuilt as a '{0}' template to be
            // filled later with a column name.
            CacheInfo.BreakpointInfo BreakpointInfo = new CacheInfo.BreakpointInfo();
            BreakpointInfo.Description = value;
            // Every fragment returned for the slash-number pattern is removed before parsing, so
            // "≥16/4" is treated as "≥16".
            string[] arrBreakpoint = Util.GetArryByRegexV2(value, @"/[0-9|.]+");//获取到断点
            foreach (string temps in arrBreakpoint)
            {
                value = value.Replace(temps, "");
            }
            //替换规则
            value = value.Replace("≥", ">=");
            value = value.Replace("≤", "<=");
            value = value.Replace("~", "-");
            value = value.Replace("～", "-");
            // ≥ and ≤ have become >= and <=, and both tilde forms have become '-'. Any '=' means
            // the text already holds a comparison and is appended as it is. A '-' means an
            // inclusive range; anything else means equality. Examples: "≥16" gives "{0}>=16",
            // "13-15" gives "{0}>=13 and {0}<=15", and "8" gives "{0}=8".
            if (!(value.IndexOf('=').Equals(-1)))
            {
                BreakpointInfo.Expression = "{0}" + value;
            }
            else if (!(value.IndexOf('-').Equals(-1)))
            {
                string[] temp = value.Split('-');
                BreakpointInfo.Expression = "{0}" + ">=" + temp[0] + " and " + "{0}<=" + temp[1];
            }
            else
            {
                BreakpointInfo.Expression = "{0}=" + value;
            }
            BreakpointInfo.GermId = GermId;
            BreakpointInfo.GermMediType = GermMediType;
            BreakpointInfo.MediId = MediId;
            BreakpointInfo.RangeType = RangeType;
            BreakpointInfo.Type = MethodType;
            // A Note is attached only for the hazy type; other types keep the model's default
            // Note.
            if (GermMediType.Equals((Int16)EnumType.medi_result.hazy))
            {
                BreakpointInfo.Note = Note;
            }
            return BreakpointInfo;
        }
        /// <summary>
        /// 药敏纸片
        /// </summary>
        /// <param name="RangeType">范围类型 g菌g(菌-菌类-菌系统-菌类型-菌唯一Id)目前不支持菌类型-菌唯一Id 当中间为0时默认为g</param>
        public static IList<MediPaperInfoData> GetMediPaperInfo(Int16 RangeType)
        {
            //先指定查询方式
            IList<MediPaperInfoData> temp1 = new List<MediPaperInfoData>();
            // Builds one MediPaperInfoData per dictionary breakpoint of this range type across all
            // drugs (the drug filter is null), pairing its resolved germ ids with its Paper value.
            IList<Int16> TempType = new List<Int16>();
            TempType.Add(RangeType);//获取所有表达式

            //1 根据菌规则类型查看可能的规则
            var BreakpointList = new DictBreakpointDAO().GetDictBreakpointInfo(-1, TempType, -1, null);
            //1.2解析出菌Id 1、对规则类型分类


            foreach (DictBreakpointInfo tempBreakpointInfo in BreakpointList)
            {
                IList<int> TempGermId = new List<int>();
                TempGermId = BasCommon.GetGermId(RangeType, tempBreakpointInfo.RangeId);
                //菌Id  BreakpointInfo.RangeId
                MediPaperInfoData TempMediPaperInfoData = new MediPaperInfoData();
                TempMediPaperInfoData.GermId = TempGermId;
                TempMediPaperInfoData.MediId = tempBreakpointInfo.MediId;
                TempMediPaperInfoData.Paper = tempBreakpointInfo.Paper;
                TempMediPaperInfoData.RangeType = RangeType;
                temp1.Add(TempMediPaperInfoData);
            }


            return temp1;
        }
        /// <summary>
        /// Row shape that GetMediMoreInfo reads back through CacheInfo.GetMediPaper. GermId is the
        /// expanded germ list that the Contains checks run against.
        /// </summary>
        public class MediPaperInfoData
        {
            /// <summary>
            /// 范围类型 g菌g(菌-菌类-菌系统-菌类型-菌唯一Id)目前不支持菌类型-菌唯一Id 当中间为0时默认为g
            /// </summary>
            public Int16 RangeType { get; set; }
            public IList<int> GermId { get; set; }
            public int MediId { get; set; }
            public string Paper { get; set; }
        }
        /// <summary>
        /// 药敏类型
        /// </summary> 
        public static IList<MediTypeInfoData> GetMediTypeInfo(Int16 RangeType)
        {
            //先指定查询方式
            IList<MediTypeInfoData> temp1 = new List<MediTypeInfoData>();
            // Same expansion as GetMediPaperInfo, over the special drug-type dictionary. Each row
            // pairs the resolved germ ids with the MediType of one drug.
            IList<Int16> TempType = new List<Int16>();
            TempType.Add(RangeType);//获取所有表达式

            //1 根据菌规则类型查看可能的规则
            var BreakpointList = new DictMediTypeSpecialDAO().GetDictMediTypeSpecialInfo(-1, null, null, TempType, -1, null);
            //1.2解析出菌Id 1、对规则类型分类


            foreach (DictMediTypeSpecialInfo MediTypes in BreakpointList)
            {
                IList<int> TempGermId = new List<int>();
                TempGermId = BasCommon.GetGermId(RangeType, MediTypes.RangeId);
                MediTypeInfoData TempMediPaperInfoData = new MediTypeInfoData();
                TempMediPaperInfoData.GermId = TempGermId;
                TempMediPaperInfoData.MediId = MediTypes.MediId;
                TempMediPaperInfoData.MediType = MediTypes.MediType;
                TempMediPaperInfoData.RangeType = RangeType;
                temp1.Add(TempMediPaperInfoData);
            }


            return temp1;
        }
        /// <summary>
        /// Row shape that GetMediMoreInfo reads back through CacheInfo.GetMediType and filters by
        /// MediId and GermId.
        /// </summary>
        public class MediTypeInfoData
        {
            /// <summary>
            /// 范围类型 g菌g(菌-菌类-菌系统-菌类型-菌唯一Id)目前不支持菌类型-菌唯一Id 当中间为0时默认为g
            /// </summary>
            public Int16 RangeType { get; set; }
            public IList<int> GermId { get; set; }
            public int MediId { get; set; }
            public Int16 MediType { get; set; }
        }
        /// <summary>
        /// 药敏分组
        /// </summary> 
        public static IList<MediGroupInfoData> GetMediGroupInfo(Int16 RangeType)
        {
            //先指定查询方式
            IList<MediGroupInfoData> temp1 = new List<MediGroupInfoData>();
            // Same expansion over the special drug-group dictionary; each row carries one drug's
            // MediGroup for the resolved germs.
            IList<Int16> TempType = new List<Int16>();
            TempType.Add(RangeType);//获取所有表达式

            //1 根据菌规则类型查看可能的规则
            var BreakpointList = new DictMediGroupSpecialDAO().GetDictMediGroupSpecialInfo(-1, null, null, TempType, -1, null);
            //1.2解析出菌Id 1、对规则类型分类


            foreach (DictMediGroupSpecialInfo MediGroup in BreakpointList)
            {
                IList<int> TempGermId = new List<int>();
                TempGermId = BasCommon.GetGermId(RangeType, MediGroup.RangeId);
                MediGroupInfoData TempMediPaperInfoData = new MediGroupInfoData();
                TempMediPaperInfoData.GermId = TempGermId;
                TempMediPaperInfoData.MediId = MediGroup.MediId;
                TempMediPaperInfoData.MediGroup = MediGroup.MediGroup;
                TempMediPaperInfoData.RangeType = RangeType;
                temp1.Add(TempMediPaperInfoData);
            }


            return temp1;
        }
        /// <summary>
        /// Row shape that GetMediMoreInfo reads back through CacheInfo.GetMediGroup.
        /// </summary>
        public class MediGroupInfoData
        {
            /// <summary>
            /// 范围类型 g菌g(菌-菌类-菌系统-菌类型-菌唯一Id)目前不支持菌类型-菌唯一Id 当中间为0时默认为g
            /// </summary>
            public Int16 RangeType { get; set; }
            public IList<int> GermId { get; set; }
            public int MediId { get; set; }
            public Int16 MediGroup { get; set; }
        }
        /// <summary>
        /// 获取药各个相关信息
        /// </summary>
        /// <param name="MediId">药品ID</param>
        /// <param name="Method">使用方法</param> 
        /// <param name="GermId">菌Id</param>     
        public static MediMoreInfoData GetMediMoreInfo(int MediId, Int16 Method, int GermId)
        {
            // For one drug and germ, works out the paper text, the drug type and the drug group.
            // Each is found by searching rule depths 0 through RuleDeep and taking the first hit
            // at the shallowest depth.
            MediMoreInfoData MediMore = new MediMoreInfoData();
            //先获取字典库值
            var Medi = new DictMediDAO().SearchSingleDictMedi(MediId);
            //获取药敏纸片 
            string Paper = "";
            Int16 MediType = -1;//药敏类型
            Int16 MediGroup = -1;//药敏分组
            int Deep = 0;
            // The paper text is looked up only for the K method. For any other method, or when no
            // depth matches, Paper stays "".
            if (Method.Equals((Int16)EnumType.MethodType.methodK))
            {
                IList<MediPaperInfoData> temp = new List<MediPaperInfoData>();
                Deep = 0;
                do
                {
                    temp = CacheInfo.GetMediPaper(Convert.ToInt16(Deep)).Where(key => key.MediId.Equals(MediId)).Where(key => key.GermId.Contains(GermId)).ToList();
                    Deep++;
                } while (temp.Count.Equals(0) && !(Deep > (int)EnumType.constantValue.RuleDeep));


                if (temp.Count > 0)
                {
                    Paper = temp[0].Paper;
                }
            }
            //获取药敏分类
            IList<MediTypeInfoData> temp1 = new List<MediTypeInfoData>();
            Deep = 0;
            do
            {
                temp1 = CacheInfo.GetMediType(Convert.ToInt16(Deep)).Where(key => key.MediId.Equals(MediId)).Where(key => key.GermId.Contains(GermId)).ToList();
                Deep++;
            } while (temp1.Count.Equals(0) && !(Deep > (int)EnumType.constantValue.RuleDeep));
            // Without a germ-specific rule, the drug's own dictionary MediType is used. MediGroup
            // below falls back to the dictionary value in the same way.
            if (temp1.Count > 0)
            {
                MediType = temp1[0].MediType;
            }
            else
            {
                MediType = Medi.MediType;
            }
            //获取药敏分组
            IList<MediGroupInfoData> temp2 = new List<MediGroupInfoData>();
            Deep = 0;
            do
            {
                temp2 = CacheInfo.GetMediGroup(Convert.ToInt16(Deep)).Where(key => key.MediId.Equals(MediId)).Where(key => key.GermId.Contains(GermId)).ToList();
                Deep++;
            } while (temp2.Count.Equals(0) && !(Deep > (int)EnumType.constantValue.RuleDeep));
            if (temp2.Count > 0)
            {
                MediGroup = temp2[0].MediGroup;
            }
            else
            {
                MediGroup = Medi.MediGroup;
            }

            MediMore.Paper = Paper;
            MediMore.MediGroup = MediGroup;
            MediMore.MediType = MediType;
            return MediMore;
        }
        public class MediMoreInfoData
        {
            public string Paper { get; set; }
            public Int16 MediType { get; set; }
            public Int16 MediGroup { get; set; }
        }
        #endregion
        #region Bound处理方式
        /// <summary>
        /// 药敏Bound处理方式
        /// </summary> 
        public static String ToBoundMediJson(List<CacheInfo.BreakpointInfoV2> Bound, IList<Data.Model.SearchBasDictByClassNoM> MediResultType)
        {
            // Builds the display text for breakpoints. When the first breakpoint is of the methodG
            // type, only its Description is shown and the other breakpoints are ignored.
            if (Bound == null) return "";

            List<string> ListStr = new List<string>();

            if (Bound.Count > 0)
            {
                if (Bound[0].Type.Equals((Int16)EnumType.MethodType.methodG))
                {
                    ListStr.Add(Bound[0].Description);
                }
                else
                {

                    // Otherwise there is one segment per result type, in MediResultType order: its
                    // Describe and a colon, then every breakpoint of that type, using its
                    // Description or else its Expression with {0} removed. Result types with no
                    // breakpoint are left out. Example: S "≥16" and R "≤12" give
                    // "S:≥16&nbsp;&nbsp;R:≤12".
                    for (int i = 0; i < MediResultType.Count; i++)
                    {
                        var tempMediResultType = MediResultType[i];
                        var tempListDescription = tempMediResultType.Describe + ":";
                        bool Flag = false;
                        for (int j = 0; j < Bound.Count; j++)
                        {
                            var tempBound = Bound[j];
                            if (tempMediResultType.SubClassNo == tempBound.GermMediType)
                            {
                                string Description = tempBound.Description;
                                string Expression = tempBound.Expression;
                                if (Description != "")
                                {
                                    tempListDescription += Description;
                                }
                                else
                                {
                                    Expression = Expression.Replace("{0}", "");
                                    tempListDescription += Expression;
                                }
                                Flag = true;
                            }
                        }
                        if (Flag)
                        {
                            ListStr.Add(tempListDescription);
                        }
                    }
                }
            }
            return String.Join("&nbsp;&nbsp;", ListStr.ToArray());
        }
        #endregion
        #region 分析内容处理方式
        /// <summary>
        /// 微生物返回备注内容
        /// </summary>
        /// <param name="Bound">内容</param> 
        /// <param name="ResultStatus">所有枚举值</param>  
        public static String GetScopeDescription(List<MachineScopeBound> Bound, int ResultStatus)
        {
            // Returns the Description of the last bound whose BoundType equals ResultStatus. If
            // that is empty or none matches, the first bound's Description is used. An empty list
            // gives "".
            string temp = "";
            for (int i = 0; i < Bound.Count; i++)
            {
                var tempMachineScopeBound = Bound[i];
                if (ResultStatus.Equals(tempMachineScopeBound.BoundType))
                {
                    temp = tempMachineScopeBound.Description;
                }
            }
            if (Bound.Count > 0)
            {
                if (String.IsNullOrEmpty(temp))
                {
                    temp = Bound[0].Description;
                }
            }

            return temp;
        }
        #endregion 
        #region Bound处理方式
        /// <summary>
        /// 返回参考范围
        /// </summary>
        /// <param name="Bound">内容</param> 
        public static String ToBoundJson(List<MachineScopeBound> Bound)
        {
            // Builds the reference range text. The last type-0 bound gives the upper value and the
            // last type-1 bound the lower value, with '>', '<' and '=' removed. Types 6 and -1 add
            // their Description as separate segments.
            if (Bound == null) return "";
            bool PlusBound = false;
            string Plus = "";
            string tempPlus = "";
            bool LessBound = false;
            string Less = "";
            string tempLess = "";
            List<string> ListStr = new List<string>();
            for (int i = 0; i < Bound.Count; i++)
            {
                var tempBound = Bound[i];
                switch (tempBound.BoundType)
                {
                    case 0:
                        {
                            PlusBound = true;
                            string tempBounds = tempBound.Bound;
                            if (tempBound.BoundDescription != "")
                            {
                                tempBounds = tempBound.BoundDescription;
                            }
                            Plus = tempBounds.Replace(">", "");
                            Plus = Plus.Replace("=", "");
                            tempPlus = tempBounds;//保留临界值 查看是否越界
                        }
                        break;
                    case 1:
                        {
                            LessBound = true;
                            if (tempBound.BoundDescription != "")
                            {
                                // For type 1, a non-empty BoundDescription overwrites Bound on the
                                // caller's object, whereas type 0 only uses it in a local copy.
                                tempBound.Bound = tempBound.BoundDescription;
                            }
                            Less = tempBound.Bound.Replace("<", "");
                            Less = Less.Replace("=", "");
                            tempLess = tempBound.Bound;//保留临界值 查看是否越界
                        }
                        break;
                    case 6:
                        ListStr.Add(tempBound.Description);//复检类型
                        break;
                    case -1:
                        ListStr.Add(tempBound.Description);//手动类型
                        break;
                    default:
                        break;
                }
            }
            // With both sides the text is "lower～upper"; for example ">10" and "<3.5" give
            // "3.5～10". With only an upper bound the inclusion flips: ">10" shows "<=10" and
            // ">=10" shows "<10". A lone lower bound "<3.5" shows ">=3.5".
            if (PlusBound && LessBound)
            {
                ListStr.Add(Less + "～" + Plus);
            }
            else if (PlusBound)
            {
                if (tempPlus.Contains('='))
                {
                    ListStr.Add("<" + Plus);
                }
                else
                {
                    ListStr.Add("<=" + Plus);
                }
            }
            else if (LessBound)
            {
                if (tempLess.Contains('='))
                {
                    ListStr.Add(">" + (Less));
                }
                else
                {
                    ListStr.Add(">=" + (Less));
                }
            }

            return String.Join("&nbsp;&nbsp;", ListStr.ToArray());
        }
        /// <summary>
        /// resultStatusString转数组
        /// </summary>
        /// <param name="str">需要转换的字符串</param>
        public static String ToResultStateStr(string str)
        {
            // null and "" both give "". Any other text must be JSON for ResultStatus, whose P
            // member is returned.
            if (str == null) { return ""; }
            if (str != "")
            {
                return JsonConvert.DeserializeObject<ResultStatus>(str).P;
            }
            else
            {
                return "";
            }
        }

        #endregion
        #region 规则转换方式
        /// <summary>
        /// 获取检验项目的菌Id
        /// </summary>
        /// <param name="RangeType">菌规则类型</param>
        /// <param name="RangeId">菌规则唯一ID</param>
        /// <returns></returns>
        public static IList<int> GetGermId(Int16 RangeType, long RangeId)
        {
            //根据菌类型、菌类、菌系统、菌获取菌列表
            IList<Int16> TypeState = new List<Int16>();
            // TypeState limits the germ and class lookups below to the normal state.
            TypeState.Add((Int16)IState.normal); //看是否标志为正常

            IList<int> listMediGerm = new List<int>();
            // gType returns RangeId itself as the only germ id. The other types query germ lists
            // after narrowing RangeId to Int16, so an id outside that range throws from
            // Convert.ToInt16. classType first finds the classes with that id and then the germs
            // in them. An unknown RangeType gives an empty list.
            switch (RangeType)
            {
                case (Int16)EnumType.rangeType.gType:
                    listMediGerm.Add(Convert.ToInt32(RangeId));
                    break;
                case (Int16)EnumType.rangeType.germtType:
                    IList<Int16> germtId = new List<Int16>();//菌类型
                    germtId.Add(Convert.ToInt16(RangeId));
                    listMediGerm = new DictGermDAO().GetDictGermInfo(null, null, TypeState, germtId, null).Select(key => key.Id).ToList();
                    break;
                case (Int16)EnumType.rangeType.classType:
                    IList<Int16> classId = new List<Int16>();//菌类型
                    classId.Add(Convert.ToInt16(RangeId));

                    var temp1 = new DictGermClassDAO().GetDictGermClassInfo(null, TypeState, classId).Select(key => key.Id).ToList();//菌类
                    listMediGerm = new DictGermDAO().GetDictGermInfo(null, null, TypeState, temp1, null).Select(key => key.Id).ToList();
                    break;
                case (Int16)EnumType.rangeType.systermType:
                    IList<Int16> systermId = new List<Int16>();//菌类型
                    systermId.Add(Convert.ToInt16(RangeId));
                    listMediGerm = new DictGermDAO().GetDictGermInfo(null, systermId, TypeState, null, null).Select(key => key.Id).ToList();

                    break;
                case (Int16)EnumType.rangeType.none:
                    IList<Int16> methodId = new List<Int16>();//菌类型
                    methodId.Add(Convert.ToInt16(RangeId));
                    listMediGerm = new DictGermDAO().GetDictGermInfo(null, null, TypeState, null, methodId).Select(key => key.Id).ToList();
                    break;
                default:
                    break;
            }
            return listMediGerm;
        }

        #endregion 

        #region 权限验证
        /// <summary>
        /// 判断该用户是否拥最高权限 或者拥有对应权限
        /// </summary>
        /// <param name="HspId">医院ID</param>
        /// <param name="DepId">科室ID</param>
        /// <param name="Type">1报表权限 2仪器权限 3操作权限</param>
        /// <param name="CheckUserId">筛查的用户ID</param>
        public static bool CheckFunction(int HspId, int DepId, int Type, long CheckUserId)
        {
            // Access is checked in this order: membership in the manager work group grants at
            // once; then a group-based function grant for this hospital and type; then an empty
            // function user list, which grants everyone; and finally an explicit entry for this
            // user.
            IList<int> managerAuth = new List<int>();
            managerAuth.Add((int)EnumType.Manager.manage);
            var BasWgp = new BasWgpUserDAO().CheckBasWgpUserExists(-1, null, managerAuth, CheckUserId).Equals(1);
            if (BasWgp) { return true; }


            // Any positive count of group-based grants for this hospital, type and user is enough.
            var TempCount = new BasFunctionWgpDAO().CheckExistsByType(HspId, Type, CheckUserId);
            if (TempCount > 0) { return true; }
            var listInfoFunctionUser = new InfoFunctionDAO().GetInfoFunctionUser(HspId, Type);
            if (listInfoFunctionUser.Count().Equals(0))
            {
                return true;
            }
            foreach (Model.GetInfoFunctionUser temp in listInfoFunctionUser)
            {
                if (temp.UserId.Equals(CheckUserId))
                {
                    return true;
                }
            }
            return false;
        }
        #endregion 

        /// <summary>
        /// 新增操作日志
        /// </summary>
        /// <param name="BackData"></param>
        /// <param name="RelationId"></param>
        /// <param name="SubmitData"></param>
        /// <param name="Type"></param>
        public static void InsertLog(string BackData, string RelationId, string SubmitData, Int16 Type)
        {
            // String overload: both payloads are stored as given, and CreateTime is stamped from
            // DateTime.Now.
            InfLog infLog = new InfLog();
            infLog.BackData = BackData;
            infLog.CreateTime = System.DateTime.Now;
            infLog.Id = BasCommon.GetSerialNumber((Int16)ISerialNumber.inflog);
            infLog.RelationId = RelationId;
            infLog.SubmitData = SubmitData;
            infLog.Type = Type;
            new InfLogDAO().InsertInfLog(infLog);
        }

        public static void InsertLog(object BackData, string RelationId, object SubmitData, Int16 Type)
        {
            // Object overload: both payloads are serialised to JSON, and DateTime values are
            // written as yyyy-MM-dd HH:mm:ss rather than Newtonsoft's default ISO form.
            var timeConverter = new IsoDateTimeConverter { DateTimeFormat = "yyyy-MM-dd HH:mm:ss" };
            Model.InfLog infLog = new Model.InfLog();
            infLog.BackData = JsonConvert.SerializeObject(BackData, timeConverter);
            infLog.CreateTime = BasCommon.GetCurrentDateTime();
            infLog.Id = BasCommon.GetSerialNumber((Int16)ISerialNumber.inflog);
            infLog.RelationId = RelationId;
            infLog.SubmitData = JsonConvert.SerializeObject(SubmitData, timeConverter);
            infLog.Type = Type;
            new InfLogDAO().InsertInfLog(infLog);
        }
        #region 判断数据同步授权
        /// <summary>
        /// 判断数据同步授权
        /// </summary> 
        public static bool CheckAuthByHspId(int Soft, int HspId, Int16 Type, string TypeName = "")
        {
            // Any Soft other than 9999 is authorised only when the DAO value, narrowed to Int16,
            // is exactly 1. A 0 or any other count denies access.
            if (Soft.Equals(9999)) { return true; }//主程序默认不判断权限

            Int16 CheckHspId = (Int16)new InfSoftDAO().CheckAuthByHspId(Soft, HspId, Type, TypeName);
            if (CheckHspId.Equals(1))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        #endregion 
        #region 转换为HspId
        /// <summary> 
        /// 根据InfBasRel转换Id
        /// </summary> 
        public static void GetBasRealId(int Soft, string DepId1, out int DepId, string OperId1, out long OperId, string OperName1, out string OperName)
        {

            // Each external id is first looked up in InfBasRel for this Soft. A 0 from the DAO
            // means no mapping, and then the external text itself is taken as the internal id, so
            // it must be numeric or Convert throws.
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();
            InfoUserExtendDAO infoUserExtendDAO = new InfoUserExtendDAO();

            //转换接口为Id
            long DepIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.dept, Soft, DepId1);
            if (!DepIdT.Equals(0))
            {
                DepId = Convert.ToInt32(DepIdT);
            }
            else
            {
                DepId = Convert.ToInt32(DepId1);
            }

            long OperIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.user, Soft, OperId1);
            if (!OperIdT.Equals(0))
            {
                OperId = OperIdT;
            }
            else
            {
                OperId = Convert.ToInt64(OperId1);
            }

            // An empty operator name is filled from the user table by the resolved OperId. A
            // non-empty name is kept exactly as sent.
            if (OperName1.Equals(""))
            {
                OperName = infoUserExtendDAO.GetUserNameByUserId(OperId, "");
            }
            else
            {
                OperName = OperName1;
            }
        }


        /// <summary> 
        /// 根据InfBasRel转换Id 带HspID
        /// </summary> 
        public static void GetBasRealId(int Soft, string DepId1, out int DepId, string OperId1, out long OperId, string OperName1, out string OperName, string HspId1, out int HspId)
        {
            // Same steps as the previous overload, followed by the hospital id, which is resolved
            // last with the hsp relation type and the same numeric fallback.
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();
            InfoUserExtendDAO infoUserExtendDAO = new InfoUserExtendDAO();

            //转换接口为Id
            long DepIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.dept, Soft, DepId1);
            if (!DepIdT.Equals(0))
            {
                DepId = Convert.ToInt32(DepIdT);
            }
            else
            {
                DepId = Convert.ToInt32(DepId1);
            }

            long OperIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.user, Soft, OperId1);
            if (!OperIdT.Equals(0))
            {
                OperId = OperIdT;
            }
            else
            {
                OperId = Convert.ToInt64(OperId1);
            }

            if (OperName1.Equals(""))
            {
                OperName = infoUserExtendDAO.GetUserNameByUserId(OperId, "");
            }
            else
            {
                OperName = OperName1;
            }

            long HspIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.hsp, Soft, HspId1);
            if (!HspIdT.Equals(0))
            {
                HspId = Convert.ToInt32(HspIdT);
            }
            else
            {
                HspId = Convert.ToInt32(HspId1);
            }
        }
        /// <summary> 
        /// 根据InfBasRel转换Id
        /// </summary> 
        public static void GetBasRealId(int Soft, string DepId1, out int DepId)
        {
            // Department-only overload. It has the same mapping and fallback, so a department code
            // with no mapping must be numeric text.
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();
            InfoUserExtendDAO infoUserExtendDAO = new InfoUserExtendDAO();

            //转换接口为Id
            long DepIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.dept, Soft, DepId1);
            if (!DepIdT.Equals(0))
            {
                DepId = Convert.ToInt32(DepIdT);
            }
            else
            {
                DepId = Convert.ToInt32(DepId1);
            }
        }
        /// <summary> 
        /// 根据InfBasRel转换FeeId单位
        /// </summary> 
        public static void GetBasRealId(int Soft, string FeeId1, out long FeeId)
        {
            // A fee id with no mapping falls back to TryParse, so non-numeric text gives 0 instead
            // of throwing.
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();

            long FeeIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.feeItemId, Soft, FeeId1);
            if (!FeeIdT.Equals(0))
            {
                FeeId = FeeIdT;
            }
            else
            {
                Int64.TryParse(FeeId1, out FeeId);
            }
        }
        /// <summary> 
        /// 根据InfBasRel转换科室Id
        /// </summary> 
        public static void GetBasRealId(int Soft, string DepId1, out int DepId, string HspId1, out int HspId)
        {
            // Resolves the department and the hospital with their own relation types. Each uses
            // its external text as the id when no mapping exists.
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();
            InfoUserExtendDAO infoUserExtendDAO = new InfoUserExtendDAO();

            //转换接口为Id
            long DepIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.dept, Soft, DepId1);
            if (!DepIdT.Equals(0))
            {
                DepId = Convert.ToInt32(DepIdT);
            }
            else
            {
                DepId = Convert.ToInt32(DepId1);
            }

            long HspIdT = infBasRelDAO.GetIdByTypeSoftRelId((Int16)infBasRelType.hsp, Soft, HspId1);
            if (!HspIdT.Equals(0))
            {
                HspId = Convert.ToInt32(HspIdT);
            }
            else
            {
                HspId = Convert.ToInt32(HspId1);
            }


        }

        /// <summary>
        /// 转换Dict表的RelId
        /// </summary>
        /// <param name="Soft"></param>
        /// <param name="Type"></param>
        /// <param name="MainId"></param>
        /// <param name="Id1"></param>
        public static void GetDictRelId(int Soft, Int16 Type, Int64 MainId, out string Id1)
        {
            // Works in the reverse direction: the internal MainId is mapped to the external RelId
            // recorded for this Soft and Type. Without a record the internal id is returned as
            // text, and with several records the first one is used.
            InfDictRelDAO infDictRelDAO = new InfDictRelDAO();
            IList<InfDictRel> res = infDictRelDAO.GetInfDictRelInfo(-1, new List<short>() { Type }, new List<int>() { Soft }, new List<long>() { MainId }, "");

            if (!res.Count.Equals(0))
            {
                Id1 = res[0].RelId;
            }
            else
            {
                Id1 = MainId.ToString();
            }
        }

        /// <summary>
        /// 转换BasRel表的RelId
        /// </summary>
        /// <param name="Soft"></param>
        /// <param name="Type"></param>
        /// <param name="Id"></param>
        /// <param name="Id1"></param>
        public static void GetBasRelId(int Soft, Int16 Type, Int64 Id, out String Id1)
        {
            // Reverse mapping through InfBasRel. The first RelId found for this Type, Soft and
            // internal Id is returned, or the id itself as text.
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();
            IList<Int64> idlist = new List<Int64>();
            idlist.Add(Id);
            IList<GetInfBasRelInfoByTypeSoft> res = infBasRelDAO.GetInfBasRelInfoByTypeSoft(Type, Soft, null, idlist);

            if (!res.Count.Equals(0))
            {
                Id1 = res[0].RelId;
            }
            else
            {
                Id1 = Id.ToString();
            }

        }

        /// <summary>
        /// 获取InfComplexRel
        /// </summary>
        /// <param name="Soft"></param>
        /// <param name="Type"></param>
        /// <param name="MainId"></param>
        /// <param name="Id1"></param>
        public static void GetComplexRelId(int Soft, Int16 Type, string MainId, out String Id1)
        {
            // Reverse mapping through InfComplexRel using a string MainId. Without a record,
            // MainId is returned unchanged.
            InfComplexRelDAO infComplexRelDAO = new InfComplexRelDAO();
            IList<InfComplexRel> res = infComplexRelDAO.GetInfComplexRelInfo(-1, new List<Int16>() { Type }, new List<int>() { Soft }, MainId, "");
            if (!res.Count.Equals(0))
            {
                Id1 = res[0].RelId;
            }
            else
            {
                Id1 = MainId;
            }
        }

        /// <summary>
        /// 获取InfInspRel
        /// </summary>
        public static void GetInspRealId(int Soft, string ApplyGroupId1, out long ApplyGroupId)
        {
            ApplyGroupId = -9999;
            // Looks up InfInspRel with relation type 0. Without a mapping the text is parsed, and
            // text that is not a number gives 0.
            InfInspRelDAO infComplexRelDAO = new InfInspRelDAO();


            long ApplyGroupIdT = infComplexRelDAO.GetIdByTypeSoftRelId(0, Soft, ApplyGroupId1);
            if (!ApplyGroupIdT.Equals(0))
            {
                ApplyGroupId = ApplyGroupIdT;
            }
            else
            {
                Int64.TryParse(ApplyGroupId1, out ApplyGroupId);
            }

        }
        /// <summary>
        /// Splits a combined sample id. Values above 10000000000 are read as ten digits of SampleId
        /// followed by the SampleFomartId digits. Smaller positive values are the SampleId alone
        /// with SampleFomartId 0, and anything else leaves SampleId at -1. Example: 12345678907
        /// gives SampleId 1234567890 and SampleFomartId 7.
        /// </summary>
        public static void GetDictRealId(int Soft, string SampleId1, out int SampleId, out int SampleFomartId)
        {
            SampleFomartId = 0;
            SampleId = -1;
            long sampleIdSample = -1;
            BasCommon.GetDictRealId(Soft, (Int16)EnumType.dictRelType.inspSample, SampleId1, out sampleIdSample);
            if (sampleIdSample > 10000000000)
            {
                SampleId = Convert.ToInt32(sampleIdSample.ToString().Substring(0, 10));
                SampleFomartId = Convert.ToInt32(sampleIdSample.ToString().Substring(10));
            }
            else if (sampleIdSample > 0)
            {
                SampleId = Convert.ToInt32(sampleIdSample);
            }
        }

        /// <summary>
        /// 根据Soft转换关联码Id
        /// </summary>
        /// <param name="Soft">子系统ID</param> 
        /// <param name="Id">关联表Id</param> 
        /// <param name="Id1">本程序Id</param>
        public static void GetBasRealId(int Soft, Int16 Type, string Id1, out Int64 Id)
        {
            // The text "0" is treated as "-1" before the lookup and the parse, so an external 0
            // resolves to -1 unless "-1" itself is mapped. Text with no mapping that is not a
            // number also gives -1.
            if (Id1.Equals("0"))
            {
                Id1 = "-1";
            }
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();

            long IdT = infBasRelDAO.GetIdByTypeSoftRelId(Type, Soft, Id1);
            long nId = -1;
            if (!IdT.Equals(0))
            {
                Id = IdT;
            }
            else
            {
                if (Int64.TryParse(Id1, out nId))
                {
                    Id = nId;
                }
                else
                {
                    Id = -1;
                }

            }
        }
        /// <summary>
        /// 根据Soft转换关联码Id
        /// </summary>
        /// <param name="Soft">子系统ID</param> 
        /// <param name="Id">关联表Id</param> 
        /// <param name="Id1">本程序Id</param>
        public static void GetBasRealId(int Soft, Int16 Type, string Id1, out IList<Int64> Id)
        {
            // Returns every mapped id for the external text. Without a mapping the list is empty;
            // this overload has no numeric fallback.
            if (Id1.Equals("0"))
            {
                Id1 = "-1";
            }

            Id = new List<long>();
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();

            IList<Int64> IdL = infBasRelDAO.List_GetIdByTypeSoftRelId(Type, Soft, Id1);
            if (!IdL.Count.Equals(0))
            {
                Id = IdL;
            }
            else
            {
                Id.Clear();
            }
        }
        /// <summary>
        /// 根据Soft转换关联码Id
        /// </summary>
        /// <param name="Soft">子系统ID</param> 
        /// <param name="Id">关联表Id</param> 
        /// <param name="Id1">本程序Id</param>
        public static void GetInspRealId(int Soft, Int16 Type, string Id1, out Int64 Id)
        {
            // Maps through InfInspRel for the given Type. Without a mapping the text is parsed,
            // and text that is not a number gives 0.
            InfInspRelDAO InfInspRelDAO = new InfInspRelDAO();

            long IdT = InfInspRelDAO.GetIdByTypeSoftRelId(Type, Soft, Id1);
            long nId = -1;
            if (!IdT.Equals(0))
            {
                Id = IdT;
            }
            else
            {
                Int64.TryParse(Id1, out nId);
                Id = nId;
            }
        }
        /// <summary>
        /// 根据Soft转换关联码Id
        /// </summary>
        /// <param name="Soft">子系统ID</param> 
        /// <param name="Id">关联表Id</param> 
        /// <param name="Id1">本程序Id</param>
        public static void GetDictRealId(int Soft, Int16 Type, string Id1, out Int64 Id)
        {
            // Maps to the MainId in InfDictRel with the same parse fallback, so text with no
            // mapping that is not a number gives 0.
            InfDictRelDAO infDictRelDAO = new InfDictRelDAO();
            var IdT = infDictRelDAO.GetMainIdByTypeSoftRelId(Type, Soft, Id1);
            long nId = -1;
            if (!IdT.Equals(0))
            {
                Id = IdT;
            }
            else
            {
                Int64.TryParse(Id1, out nId);
                Id = nId;
            }

        }
        #endregion

        /// <summary>
        /// 根据发送医院和费用Id获取中心医院的当前费用
        /// </summary>
        /// <param name="FeeId">当前的费用Id</param>
        /// <param name="CenterHsp">中心医院Id</param>
        public static long GetCenterFeeId(long FeeId, int CenterHsp)
        {
            //越级的视为取错 中心医院单位不同返回-1
            long CenterId = -1;
            // A fee already owned by CenterHsp is returned as it is. Otherwise the fee's
            // CenterHspFee row gives a DictFeeId, and the fee of the center hospital mapped to
            // that same DictFeeId is returned. The result is -1 when either step finds nothing.
            InspFee inspFee = new InspFeeDAO().SearchSingleInspFeeById(FeeId);
            if (inspFee.HspId.Equals(CenterHsp))
            {
                CenterId = FeeId;
            }
            else
            {
                IList<int> hspList = new List<int> { inspFee.HspId };
                var oriFeeList = new CenterHspFeeDAO().GetCenterHspFeeInfo(-1, FeeId, null, hspList, -1);
                if (oriFeeList.Count().Equals(0)) { return CenterId; }
                long oriFeeId = oriFeeList[0].DictFeeId;
                var getCenterId = new CenterHspFeeDAO().GetCenterHspFeeInfo(-1, -1, null, new List<int> { CenterHsp }, oriFeeId);
                if (getCenterId.Count > 0)
                {
                    CenterId = getCenterId[0].FeeId;
                }
            }
            return CenterId;
        }

        /// <summary>
        /// 根据病人类型获取独特的病人key需要寻找的条件
        /// </summary>
        /// <param name="PatientType">PatientType病人类型</param>
        /// <param name="HspId">医院ID</param>
        public static List<string> GetPatientKey(Int16 PatientType, int HspId)
        {
            //寻找规则
            var HspConfigKey = CacheInfo.GetHspConfig().Where(key => key.HspId.Equals(HspId)).Where(key => key.Key.Equals("PATIENT_KEY")).ToList();
            // Without a PATIENT_KEY setting, the patient is identified by PatientId alone. With a
            // setting, the first entry for this PatientType supplies the key list. A setting
            // without that type falls back to IdHspOut plus PatientId. GetBound uses these names
            // to choose which fields go into the previous-result query.
            if (HspConfigKey.Count == 0) return new List<string>() { "PatientId" };
            //过滤  
            var GetPatientKeyData = JsonConvert.DeserializeObject<List<PatientKeyData>>(HspConfigKey[0].Description).Where(key => key.PatientType.Equals(PatientType)).ToList();
            if (GetPatientKeyData.Count > 0)
            {
                return GetPatientKeyData[0].PatientKey;
            }
            else
            {
                return new List<string>() { "IdHspOut", "PatientId" };
            }

        }
        /// <summary>
        /// 查询时间查询区域
        /// </summary>
        /// <param name="TimeLimit">时间区域</param> 
        public static IList<string> GetArrayLimit(string TimeLimit)
        {
            // Expands a range name into itself plus every shorter range, starting from Cache. For
            // example, "Month" gives Cache, Week and Month. Unknown names give an empty list, and
            // the match is case-sensitive.
            IList<string> ArryLimit = new List<string>();
            switch (TimeLimit)
            {
                case "All":
                    ArryLimit.Add("Cache");
                    ArryLimit.Add("Week");
                    ArryLimit.Add("Month");
                    ArryLimit.Add("3Month");
                    ArryLimit.Add("Year");
                    ArryLimit.Add("All");
                    break;
                case "Year":
                    ArryLimit.Add("Cache");
                    ArryLimit.Add("Week");
                    ArryLimit.Add("Month");
                    ArryLimit.Add("3Month");
                    ArryLimit.Add("Year");
                    break;
                case "3Month":
                    ArryLimit.Add("Cache");
                    ArryLimit.Add("Week");
                    ArryLimit.Add("Month");
                    ArryLimit.Add("3Month");
                    break;
                case "Month":
                    ArryLimit.Add("Cache");
                    ArryLimit.Add("Week");
                    ArryLimit.Add("Month");
                    break;
                case "Week":
                    ArryLimit.Add("Cache");
                    ArryLimit.Add("Week");
                    break;
                case "Cache":
                    ArryLimit.Add("Cache");
                    break;
                default:
                    break;
            }
            return ArryLimit;
        }

        /// <summary>
        /// 检测物联是否存在（默认）
        /// </summary>
        /// <param name="HspId">医院Id</param>
        /// <param name="BarcodeStatus">条码状态</param> 
        /// <param name="PatientType">病人类型</param> 
        /// <param name="SampleType">样本类型</param> 
        /// <returns>true继续运行false提示</returns>
        public static bool CheckDeliver(int HspId, Int16 BarcodeStatus, Int16 PatientType, Int16 SampleType)
        {
            //先检测是否开启 SIGN_DELIVER_CHECK
            if (CheckHspConfig("SIGN_DELIVER_CHECK", HspId, 1))
            {
                // Applies only when SIGN_DELIVER_CHECK is 1 for the hospital and the barcode
                // status is 1 or 5; every other case returns true. In that case, true requires a
                // SIGN_DELIVER_CHECK_BARRING entry whose SampleType list contains the sample type
                // and whose PatientType equals the patient type. A missing setting or no matching
                // entry returns false.
                if (new List<Int16> { 5, 1 }.Contains(BarcodeStatus))
                {
                    //寻找规则
                    var HspConfigKey = BasCommon.GetFirstHspConfig("SIGN_DELIVER_CHECK_BARRING", HspId);
                    if (HspConfigKey != null)
                    {
                        //过滤  
                        var GetCheckBarringData = JsonConvert.DeserializeObject<List<CheckBarringInfo>>(HspConfigKey.Description);
                        foreach (var temp1 in GetCheckBarringData)
                        {
                            if (temp1.SampleType.Contains(SampleType) && temp1.PatientType.Equals(PatientType))
                            {
                                return true;
                            }
                        }
                    }
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 条码签收前填充
        /// </summary>
        /// <param name="HspId">医院Id</param>
        /// <param name="PatientType">病人类型</param> 
        /// <param name="SampleType">样本类型</param> 
        public static void SignBeforeFill(int HspId, Int64 BarcodeId, Int16 PatientType, Int16 SampleType, string ErrorInfo)
        {
            //先检测是否开启配置SIGN_BEFORE_FILL
            var HspConfigKey = BasCommon.GetFirstHspConfig("SIGN_BEFORE_FILL", HspId);
            // Runs only when SIGN_BEFORE_FILL exists. The first entry that lists both the patient
            // type and the sample type is used. Its TimeRange is "min-max" in minutes before the
            // sign time, and both parts must parse as numbers.
            if (HspConfigKey != null)
            {
                //寻找规则
                var GetFill = JsonConvert.DeserializeObject<List<SignBeforeFillInfo>>(HspConfigKey.Description);
                GetFill = GetFill.Where(key => key.PatientType.Contains(PatientType)).Where(key => key.SampleType.Contains(SampleType)).ToList();
                if (GetFill.Count > 0)
                {
                    //判断采集签收间隔
                    var timeTemp = GetFill[0].TimeRange.Split(new char[] { '-' });
                    //找出上传记录

                    Model.InspCollectLog tempInspCollectLog = null;//采集日志
                    Model.InspCollectLog tempInspCollectLogCheck = null;//采集日志
                    Model.InspDeliverLog tempInspDeliverLog = null;//转运日志
                    Model.InspDeliverLog tempInspDeliverLogCheck = null;//转运日志
                    //上传记录
                    Model.InspPrintLog tempInspPrintLog = new Model.InspPrintLog();

                    //首先看是否已经存储采集日志以及转运日志
                    Model.InspBarcode CheckBarcode = new InspBarcodeDAO().SearchSingleInspBarcode(BarcodeId);

                    // Nothing is filled when the barcode has no print log (PrintLogId -1). The
                    // print log's time, department and operator are the basis for the generated
                    // records.
                    if (!CheckBarcode.PrintLogId.Equals(-1))
                    {
                        tempInspPrintLog = new InspPrintLogDAO().SearchSingleInspPrintLog(CheckBarcode.PrintLogId, Util.GetTimeLimit(CheckBarcode.PrintLogId));
                        if (!CheckBarcode.CollectLogId.Equals(-1))
                        {
                            // An existing collect log counts only when its type is product;
                            // otherwise a new product collect log is generated in its place.
                            tempInspCollectLogCheck = new InspCollectLogDAO().SearchSingleInspCollectLog(CheckBarcode.CollectLogId);
                            if (!tempInspCollectLogCheck.CollectType.Equals((Int16)EnumType.collectLog_Type.product))
                            {
                                tempInspCollectLogCheck = null;
                            }
                        }
                        if (tempInspCollectLogCheck == null)
                        {
                            //时间不得小于上传时间
                            DateTime UploadTime = tempInspPrintLog.PrintTime;
                            Model.InspCollectLog newInspCollectLog = new Model.InspCollectLog();
                            newInspCollectLog.BarcodeId = BarcodeId;
                            newInspCollectLog.CollectType = (Int16)EnumType.collectLog_Type.product;
                            newInspCollectLog.Content = "";
                            // The collect time is a random moment between SignTime minus the
                            // larger offset and SignTime minus the smaller one. Either end that
                            // falls before the print time is raised to the print time. Example:
                            // TimeRange "10-30", sign at 12:00 and print at 11:45 give a window
                            // from 11:45 to 11:50.
                            DateTime StartTime = CheckBarcode.SignTime.AddMinutes(-Double.Parse(timeTemp[1]));
                            DateTime EndTime = CheckBarcode.SignTime.AddMinutes(-Double.Parse(timeTemp[0]));
                            if (StartTime < UploadTime)
                            {
                                StartTime = UploadTime;
                            }
                            if (EndTime < UploadTime)
                            {
                                EndTime = UploadTime;
                            }
                            newInspCollectLog.CreateTime = DateTimeHelper.GetRandomTime(StartTime, EndTime);
                            newInspCollectLog.DepId = tempInspPrintLog.DepId;
                            newInspCollectLog.Id = BasCommon.GetSerialNumber((Int16)ISerialNumber.inspCollectLog);
                            newInspCollectLog.OperId = tempInspPrintLog.OperId;
                            newInspCollectLog.OperName = tempInspPrintLog.OperName;
                            tempInspCollectLog = newInspCollectLog;
                            tempInspCollectLogCheck = newInspCollectLog;
                            // The barcode object gets the new ids and the collect time in memory
                            // only; the final DAO call is what writes them.
                            CheckBarcode.CollectLogId = newInspCollectLog.Id;
                            CheckBarcode.CollectTime = newInspCollectLog.CreateTime;
                        }
                        if (!CheckBarcode.DeliverLogId.Equals(-1))
                        {
                            tempInspDeliverLogCheck = new InspDeliverLogDAO().SearchSingleInspDeliverLog(CheckBarcode.DeliverLogId);
                            if (!tempInspDeliverLogCheck.DeliverType.Equals((Int16)EnumType.deliverLog_Type.product))
                            {
                                tempInspDeliverLogCheck = null;
                            }
                        }
                        if (tempInspDeliverLogCheck == null)
                        {
                            Model.InspDeliverLog newInspDeliverLog = new Model.InspDeliverLog();
                            newInspDeliverLog.BarcodeId = BarcodeId;
                            newInspDeliverLog.Content = "";
                            // A generated deliver log copies its time, department and operator
                            // from the collect log, whether that log already existed or was just
                            // generated.
                            newInspDeliverLog.CreateTime = tempInspCollectLogCheck.CreateTime;
                            newInspDeliverLog.DeliverType = (Int16)EnumType.deliverLog_Type.product;
                            newInspDeliverLog.DepId = tempInspCollectLogCheck.DepId;
                            newInspDeliverLog.Id = BasCommon.GetSerialNumber((Int16)ISerialNumber.inspDeliverLog);
                            newInspDeliverLog.OperId = tempInspCollectLogCheck.OperId;
                            newInspDeliverLog.OperName = tempInspCollectLogCheck.OperName;
                            tempInspDeliverLog = newInspDeliverLog;

                            CheckBarcode.DeliverLogId = newInspDeliverLog.Id;
                        }
                    }
                    // The DAO is called only when at least one log was generated. If both product
                    // logs already existed, nothing is written.
                    if (tempInspCollectLog != null || tempInspDeliverLog != null)
                    {
                        new InspBarcodeDAO().SignBeforeFill(CheckBarcode, tempInspCollectLog, tempInspDeliverLog, out ErrorInfo);
                    }

                }
            }
        }
    }
}
