/*
 * Service operations for center registration: mapping unregistered barcode records, storing and
 * fetching base64 images, generating and printing pre-printed barcodes, listing and printing
 * approval books, and listing application hospitals and areas for a salesman. Each method creates
 * its own DAOs, and the methods share no state. DAO models are copied into Interface.Example DTOs
 * and wrapped in a ReturnDTO, with State 1 on success. The print methods fill a typed report
 * dataset, render it to PDF streams through CrystalReportPrint, and combine those streams into one
 * HttpResponseMessage. The private path helpers turn a comma-separated token string into quoted
 * value and token lists through a dictionary, where an empty-string key acts as a fallback.
 */
using DAO = Data.DAO;
using Model = Data.Model;
using Utility = Interface.Utility;
using Util = Data.Common.Util;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;

namespace Interface.Service
{
    public partial class CenterRegisterService
    {

      
        /// <summary>
        /// Copies Barcode, ApplyHspName and CreateName from each record returned by
        /// CenterBarcodeDAO.GetNoRegBarcodeInfo into a DTO, keeping the DAO's order; an empty DAO
        /// result yields an empty list.
        /// </summary>
        public static IList<Interface.Example.CenterNoRegisterBarcodeInfo> GetNoRegisterBarcodeInfo()
        {
            string timeLimit = "Cache";
            IList<Interface.Example.CenterNoRegisterBarcodeInfo> resultList = new List<Interface.Example.CenterNoRegisterBarcodeInfo>();
            DAO.CenterBatchDAO batchDao = new DAO.CenterBatchDAO();
            DAO.CenterBarcodeGroupDAO groupDao = new DAO.CenterBarcodeGroupDAO();
            DAO.CenterBarcodeDAO barDao = new DAO.CenterBarcodeDAO();
            DAO.CenterBarcodeFeeDAO feeDao = new DAO.CenterBarcodeFeeDAO();
            DAO.CenterRegisterImgeDAO imgeDao = new DAO.CenterRegisterImgeDAO();
            IList<Model.SearchBasDictByClassNoM> sList = new DAO.BasDictDAO()
                                                          .SearchBasDictByClassNo(1174, 1, null);
            IList<Model.GetNoRegBarcodeInfo> tempInfo = barDao.GetNoRegBarcodeInfo();
            foreach (Model.GetNoRegBarcodeInfo entry in tempInfo)
            {
                Interface.Example.CenterNoRegisterBarcodeInfo temp = new Interface.Example.CenterNoRegisterBarcodeInfo();
                temp.Barcode = entry.Barcode;
                temp.ApplyHspName = entry.ApplyHspName;
                temp.CreateName = entry.CreateName;
                resultList.Add(temp);
            }
            return resultList;
        }

        /// <summary>
        /// State is whatever DelCenterRegisterById returns for the image row, and Message is left
        /// unset.
        /// </summary>
        public static Utility.ReturnDTO DelImage(long Id)
        {
            Utility.ReturnDTO result = new Utility.ReturnDTO();
            DAO.CenterRegisterImgeDAO imgeDao = new DAO.CenterRegisterImgeDAO();
            result.State = imgeDao.DelCenterRegisterById(Id);
            return result;
        }

        /// <summary>
        /// Stores the given image text as a new row and reports success through the existence check
        /// that follows, not through the insert's own result.
        /// </summary>
        public static Utility.ReturnDTO UploadImage(string ImgeContent)
        {
            Utility.ReturnDTO result = new Utility.ReturnDTO();
            DAO.CenterRegisterImgeDAO imgeDao = new DAO.CenterRegisterImgeDAO();
            Model.CenterRegisterImge temp = new Model.CenterRegisterImge();
            // The Id comes from serial-number sequence 402 and is generated before the insert, so
            // the same value can be checked and returned afterwards.
            temp.Id = Data.Common.BasCommon.GetSerialNumber(402);
            temp.ImgeContent = ImgeContent;
            temp.RegisterId = -1;
            imgeDao.InsertCenterRegisterImge(temp);
            // State is 1 only when the row just inserted is found. On that path Message carries
            // the new Id, which the caller can later pass to GetImage or DelImage.
            result.State = imgeDao.CheckCenterRegisterImgeExists(temp.Id, -1, -1);
            if (result.State.Equals(1))
            {
                result.Message = temp.Id.ToString();
            }
            return result;
        }

        /// <summary>
        /// Follows the same storage flow as UploadImage, but the content comes from the first file
        /// of the current HttpContext request. That file is base64-encoded and always prefixed with
        /// a JPEG data-URI header, whatever its real type. The request must carry at least one file
        /// for Files[0] to exist.
        /// </summary>
        public static Utility.ReturnDTO UploadFile(System.Web.HttpRequest Request)
        {
            Utility.ReturnDTO result = new Utility.ReturnDTO();

            string str = "data:image/jpeg;base64,";
            str = str + Utility.Tools.getBase64FromInputStream(System.Web.HttpContext.Current.Request.Files[0].InputStream);

            DAO.CenterRegisterImgeDAO imgeDao = new DAO.CenterRegisterImgeDAO();
            Model.CenterRegisterImge temp = new Model.CenterRegisterImge();
            temp.Id = Data.Common.BasCommon.GetSerialNumber(402);
            temp.ImgeContent = str;
            temp.RegisterId = -1;
            imgeDao.InsertCenterRegisterImge(temp);
            result.State = imgeDao.CheckCenterRegisterImgeExists(temp.Id, -1, -1);
            if (result.State.Equals(1))
            {
                result.Message = temp.Id.ToString();
            }
            return result;
        }

        /// <summary>
        /// The lookup window comes from the first six digits of Id, read as two-digit year, month
        /// and day. For example, Id 240315000123 gives "2024-03-15 00:00" before GetTimeLimit
        /// converts it. An Id with fewer than six digits makes Substring throw.
        /// </summary>
        public static string GetImage(long Id)
        {
            string timeLimit = "20" + Id.ToString().Substring(0, 2) + "-" + Id.ToString().Substring(2, 2) + "-" + Id.ToString().Substring(4, 2) + " 00:00";
            timeLimit = Data.Common.Util.GetTimeLimit(timeLimit);
            DAO.CenterRegisterImgeDAO imgeDao = new DAO.CenterRegisterImgeDAO();

            // ImgeContent is read directly off the single-row result, so the row must exist within
            // the window.
            return imgeDao.SearchSingleCenterRegisterImge(Id, timeLimit).ImgeContent;
        }

        #region PrintPreBarcode
        /// <summary>
        /// Renders the comma-separated barcodes onto barcode sheets, four per dataset row,
        /// producing one PDF per group of four and returning them all in one response.
        /// </summary>
        public static HttpResponseMessage PrintPreBarcode(string strBarcode, int ApplyHspId)
        {


            // Takes the first hospital name found for ApplyHspId, so the lookup must return at
            // least one row.
            string CurrentHspName = new Data.DAO.InfoHspDAO().SearchInfoHspNameByHspId(ApplyHspId)[0].Name;
            RepData.PrintBarcode.PrintBarcodeDataSet ds = new RepData.PrintBarcode.PrintBarcodeDataSet();
            IList<string> listBarcode = new List<string>();

            // A string with no comma becomes a one-element list. Otherwise Split keeps empty
            // segments, so "A,,B" yields an empty middle barcode.
            if (strBarcode.IndexOf(',').Equals(-1))
            {
                listBarcode.Add(strBarcode);
            }
            else
            {
                listBarcode = strBarcode.Split(',').ToList();
            }

            IList<System.IO.Stream> list = new List<System.IO.Stream>();

            // Steps by four: six barcodes run i=0 (items 1 to 4) and i=4 (items 5 and 6 plus two
            // empty slots), giving two PDFs.
            for (int i = 0; i < listBarcode.Count; i += 4)
            {
                // Clearing the table on each pass keeps every PDF to the single row of the current
                // group.
                ds.条码预打印.Clear();
                var singleStrBarcode = listBarcode[i];
                var secondStrBarcode = listBarcode.Count > i + 1 ? listBarcode[i + 1] : "";
                var thirdStrBarcode = listBarcode.Count > i + 2 ? listBarcode[i + 2] : "";
                var fourStrBarcode = listBarcode.Count > i + 3 ? listBarcode[i + 3] : "";
                // The first slot passes the type before the text, while the other three pass the
                // text before the type. This argument order has to follow the row's column order.
                ds.条码预打印.Add条码预打印Row("", Interface.Utility.CrystalReportPrint.ToBarcodeType(singleStrBarcode.ToString()), singleStrBarcode.ToString(),
                                                secondStrBarcode, Interface.Utility.CrystalReportPrint.ToBarcodeType(secondStrBarcode.ToString()),
                                                 thirdStrBarcode, Interface.Utility.CrystalReportPrint.ToBarcodeType(thirdStrBarcode.ToString()),
                                                 fourStrBarcode, Interface.Utility.CrystalReportPrint.ToBarcodeType(fourStrBarcode.ToString()), "", CurrentHspName);
                string reportPath = "检验中心-条码单";

                System.IO.Stream stream = new Interface.Utility.CrystalReportPrint().CreatePDF(reportPath,
    ds, null, null);
                list.Add(stream);
            }
            // All group PDFs are combined into a single HttpResponseMessage.
            HttpResponseMessage result = Interface.Utility.CrystalReportPrint.HttpResponseMessage(list, "");
            return result;
        }

        #endregion


        /// <summary>
        /// 根据生成预打印条码
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        public static Utility.ReturnDTO GeneratePreBarcode(int CenterHspId, int ApplyHspId)
        {
            // Creates one pre-printed barcode along with placeholder barcode, apply, register and
            // sample-failed records, and persists all four through a single InsertInspSampleFailed
            // call.
            Data.DAO.InspSampleFailedDAO failedDao = new Data.DAO.InspSampleFailedDAO();
            Utility.ReturnDTO result = new Utility.ReturnDTO();
            int fromDepId = 0;

            // Uses the first executing department id found for the center hospital, so that list
            // must be non-empty.
            fromDepId = new Data.DAO.InfoDepGroupDAO().GetExcuteDepIdByHspId(CenterHspId)[0];
            string barcode = Data.Common.BasCommon.GetCenterBarcode(ApplyHspId, CenterHspId, 0);

            Model.InspBarcode inspBarcode = new Model.InspBarcode();
            inspBarcode.Barcode = barcode;
            // Each record draws its id from its own serial-number type. inspBarcode and inspApply
            // are built first because centerRegister and inspSampleFailed take their ids.
            inspBarcode.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.BasCommon.SerialNumType.InspBarcode);
            inspBarcode.Status = 1;
            inspBarcode.IdHspOut = "";

            Model.InspApply inspApply = new Model.InspApply();
            inspApply.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.BasCommon.SerialNumType.InspApply);
            inspApply.IdHspOut = "";
            // The apply record carries no patient data: its text fields are empty strings and both
            // dates are the current time.
            inspApply.BirthDate = System.DateTime.Now;
            inspApply.UpdateTime = System.DateTime.Now;
            inspApply.Diagnosis = "";
            inspApply.History = "";
            inspApply.BedNo = "";
            inspApply.Address = "";
            inspApply.IdCard = "";
            inspApply.IdHspOut = "";
            inspApply.PatientId = "";
            inspApply.PatientIdCard = "";
            inspApply.PatientName = "";
            inspApply.PatientPhone = "";
            inspApply.Remarks = "";

            Model.CenterRegister centerRegister = new Model.CenterRegister();
            centerRegister.BarcodeId = inspBarcode.Id;
            centerRegister.Id = Data.Common.BasCommon.GetSerialNumber((short)Data.Common.BasCommon.SerialNumType.CenterRegister);
            centerRegister.Status = 1;
            centerRegister.ApplyId = inspApply.Id;

            Model.InspSampleFailed inspSampleFailed = new Model.InspSampleFailed();
            // Uses serial-number sequence 240 directly; OperId -1, OperName "auto", InspType -1
            // and RefuseType are fixed values.
            inspSampleFailed.Id = Data.Common.BasCommon.GetSerialNumber(240);
            inspSampleFailed.BarcodeId = inspBarcode.Id;
            inspSampleFailed.CreateTime = Data.Common.BasCommon.GetCurrentDateTime();
            inspSampleFailed.DepId = fromDepId;
            inspSampleFailed.InspType = -1;
            inspSampleFailed.OperId = -1;
            inspSampleFailed.OperName = "auto";
            inspSampleFailed.RefuseType = 1000009999;

            string msg = "";
            // State is the DAO's result. On 1, Message is the new barcode; on any other value it
            // is the DAO's out message.
            result.State = failedDao.InsertInspSampleFailed(inspSampleFailed, inspBarcode, inspApply, centerRegister, out msg);
            if (result.State.Equals(1))
            { result.Message = barcode; }
            else
            {
                result.Message = msg;
            }
           

            return result;
        }

        /// <summary>
        /// 预打印
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <param name="ApplyHspId"></param>
        /// <returns></returns>
        public static Utility.ReturnDTO<IList<string>> BatchGeneratePreBarcode(int CenterHspId, int ApplyHspId, int Count)
        {
            // Only asks GetCenterBarcode for Count barcode strings; unlike GeneratePreBarcode, no
            // records are built or passed to a DAO here. A Count of zero or less gives an empty
            // list, with State still 1.
            Utility.ReturnDTO<IList<string>> result = new Utility.ReturnDTO<IList<string>>();
            result.State = 1;
            IList<string> listBarCode = new List<string>();
            
            for (int i = 0; i < Count; i++) 
            {
                var barcode = Data.Common.BasCommon.GetCenterBarcode(ApplyHspId, CenterHspId, 0);
                listBarCode.Add(barcode);
            }
          
            result.Obj = listBarCode;
            return result;
        }

        /// <summary>
        /// 获取申请医院（先根据业务员获取，如无匹配的介绍人则展示所有的独立检验医院
        /// </summary>
        /// <param name="CenterHspId"></param>
        /// <param name="BusinessId"></param>
        /// <returns></returns>
        public static Utility.ReturnDTO<IList<Interface.Example.GetApplyHspInfoByBusinessInfo>> GetApplyHspInfoByBusinessInfo(int CenterHspId, long BusinessId)
        {
            // Lists the hospitals a salesman may apply for, with a manager-only fallback to every
            // hospital under the center.
            Utility.ReturnDTO<IList<Interface.Example.GetApplyHspInfoByBusinessInfo>> result = new Utility.ReturnDTO<IList<Example.GetApplyHspInfoByBusinessInfo>>();
            IList<Interface.Example.GetApplyHspInfoByBusinessInfo> resultList = new List<Example.GetApplyHspInfoByBusinessInfo>();

            // A BusinessId of -1 skips every lookup and returns an empty list with State 1.
            if (!BusinessId.Equals(-1))
            {
                // Hospitals linked to this salesman, filtered with status list {1}.
                IList<Model.GetInfoHspSalesmanInfo> getInfoHspSalesmanInfoList = new Data.DAO.InfoHspSalesmanDAO().GetInfoHspSalesmanInfo(-1, new List<short> { 1 }, null, BusinessId, "", "", "");
                foreach (Model.GetInfoHspSalesmanInfo entry in getInfoHspSalesmanInfoList)
                {
                    Interface.Example.GetApplyHspInfoByBusinessInfo temp = new Example.GetApplyHspInfoByBusinessInfo();
                    temp.Id = entry.HspId;
                    temp.Name = entry.Name;
                    temp.PyCode = entry.PyCode;
                    temp.Rule = entry.Rule;
                    temp.WbCode = entry.WbCode;
                    resultList.Add(temp);
                }

                // This fallback runs only when the salesman has no hospitals. If CheckManager
                // returns 1 for that user's name, every hospital from GetHspLevelInfo under
                // CenterHspId is listed instead; a non-manager gets an empty list.
                if (resultList.Count.Equals(0))
                {
                    // The user must exist, because its Name is read right away.
                    Model.InfoUser currentUser = new Data.DAO.InfoUserDAO().SearchSingleInfoUserByUserId(BusinessId);

                    if (new Data.DAO.InfoUserDAO().CheckManager(currentUser.Name).Equals(1))
                    {
                        IList<Model.GetHspLevelInfo> getHspLevelInfoList = new Data.DAO.InfoHspDAO().GetHspLevelInfo(CenterHspId, CenterHspId, new List<short> { 1 }, null);
                        foreach (Model.GetHspLevelInfo HspLevelInfo in getHspLevelInfoList)
                        {
                            Interface.Example.GetApplyHspInfoByBusinessInfo temp = new Example.GetApplyHspInfoByBusinessInfo();
                            temp.Id = HspLevelInfo.Id;
                            temp.Name = HspLevelInfo.Name;
                            temp.PyCode = HspLevelInfo.PyCode;
                            temp.Rule = HspLevelInfo.Rule;
                            temp.WbCode = HspLevelInfo.WbCode;
                            resultList.Add(temp);
                        }
                    }
                }
  
            }
            result.State = 1;
            result.Obj = resultList;
            return result;
        }

        public static Utility.ReturnDTO<IList<Interface.Example.ApprovalBookInfo>> ApprovalList()
        {
         // Lists approval books filtered by status lists {0,1} and {1}. Each book is labelled with
         // the SubClassName whose SubClassNo equals its Type in dictionary class 1171.
         Utility.ReturnDTO<IList<Interface.Example.ApprovalBookInfo>> result = new Utility.ReturnDTO<IList<Example.ApprovalBookInfo>>();
            IList<Interface.Example.ApprovalBookInfo> resultList = new List<Example.ApprovalBookInfo>();

            IList<Model.ApprovalBook> data = new Data.DAO.ApprovalBookDAO().GetApprovalBookInfo(null, new List<short> { 0, 1 }, new List<short> { 1 }, -1, null, -1, "", "", "");
            IList<Model.SearchBasDictByClassNoM> typeList = new Data.DAO.BasDictDAO().SearchBasDictByClassNo(1171, 1, null);
            foreach (Model.ApprovalBook entry in data)
            {
                Interface.Example.ApprovalBookInfo temp = new Example.ApprovalBookInfo();
                temp.BeginNum = entry.BeginNum;
                temp.CurrentNum = entry.CurrentNum;
                temp.EndNum = entry.EndNum;
                temp.GetName = entry.GetName;
                temp.GetTime = entry.GetTime.ToString("yyyy-MM-dd HH:mm");
                // First throws when no dictionary entry matches the book's Type, so every listed
                // book needs a matching entry.
                temp.TypeName = typeList.Where(key => key.SubClassNo.Equals(Convert.ToInt32(entry.Type))).Select(key => key.SubClassName).First();
                temp.ApprovalId = entry.Id;
                resultList.Add(temp);
            }

            result.Obj = resultList;
            result.State = 1;
            return result;
        }


        /// <summary>
        /// 打印票据
        /// </summary>
        /// <param name="ApprovalId"></param>
        /// <param name="Barcode"></param>
        /// <returns></returns>
        public static HttpResponseMessage ApprovalPrint(long ApprovalId, string Barcode,string PrintName)
        {
            // Assigns the next free number of an approval book to the register found by Barcode,
            // updates the book's status and current number, then renders the ticket PDF. Each
            // failure before rendering returns State -1 and a message serialized as JSON instead
            // of a PDF.
            string timeLimit = "Year";
            DAO.ApprovalBookDAO approvalBookDAO = new DAO.ApprovalBookDAO();
            DAO.ApprovalDetailDAO approvalDetailDAO = new DAO.ApprovalDetailDAO();
            DAO.CenterApplyPriceDAO centerApplyPriceDAO = new DAO.CenterApplyPriceDAO();
            DAO.CenterRegisterDAO centerRegisterDAO = new DAO.CenterRegisterDAO();
            IList<short> weixinPrint = new List<short>();
            weixinPrint.Add(1);
            Utility.ReturnDTO result = new Utility.ReturnDTO();
            // The book must match ApprovalId and the status filters, including the weixinPrint
            // list {1}; only the first match is used.
            IList<Model.ApprovalBook> tempApprovalBook = approvalBookDAO.GetApprovalBookInfo(new List<long> { ApprovalId }, new List<short> { 0, 1 }, new List<short> { 1 }, -1, weixinPrint, -1, "", "", "");
            if (tempApprovalBook.Count.Equals(0))
            {
                result.State = -1;
                result.Message = "请设置一个可用发票本";
                return Interface.Utility.Tools.ToJson(result);
            }
            long bookId = tempApprovalBook[0].Id;
            Model.CenterRegister tempRegister = centerRegisterDAO.SearchSingleCenterRegister(-1, timeLimit, "", new List<string> { Barcode }, -1);
            if (tempRegister == null)
            {
                result.State = -1;
                result.Message = "未找到登记信息";
                return Interface.Utility.Tools.ToJson(result);
            }
            long registerId = tempRegister.Id;
            // Amount is the sum of DisPrice over every fee line of the barcode within the "Year"
            // window.
            var amount = centerApplyPriceDAO.GetDisPriceByBarcode(Barcode, timeLimit).Sum(c => c.DisPrice);
            // Fetches the book's next available number row. Its Id is reused below, so the update
            // fills that existing detail row instead of inserting a new one.
            Model.GetCurrentNumberByBookId tempCurrentNumberByBookId = approvalDetailDAO.GetCurrentNumberByBookId(bookId);

            if (tempCurrentNumberByBookId == null)
            {
                result.State = -1;
                result.Message = "当前票据本没有可用票据号";
                return Interface.Utility.Tools.ToJson(result);

            }
            var currentNum = tempCurrentNumberByBookId == null ? "" : tempCurrentNumberByBookId.CurrentNum;
            Model.ApprovalDetail temp = new Model.ApprovalDetail();
            temp.Amount = amount;
            temp.BookId = bookId;
            temp.CurrentNum = currentNum;
            temp.Id = tempCurrentNumberByBookId.Id;
            temp.RegisterId = registerId;
            temp.UseStatus = 1;
            temp.UpdateTime = Data.Common.BasCommon.GetCurrentDateTime();
            // UpdateApprovalDetail must report exactly 1, and any other value aborts before the
            // book itself is touched.
            int flag = approvalDetailDAO.UpdateApprovalDetail(temp);


            if (!flag.Equals(1))
            {
                result.State = -1;
                result.Message = "关联票据号失败";
                return Interface.Utility.Tools.ToJson(result);
            }

            // Queried again after the update, so it now returns the number after the one just
            // used. If none is left, the book's UseStatus becomes 2; otherwise UseStatus becomes 1
            // and CurrentNum moves to that next number. The number is committed before the PDF is
            // rendered.
            Model.GetCurrentNumberByBookId CurrentNumberByBookId = approvalDetailDAO.GetCurrentNumberByBookId(bookId);
            if (CurrentNumberByBookId == null)
            {
                Model.ApprovalBook warningApprovalBook = approvalBookDAO.SearchSingleApprovalBook(bookId, "Cache");
                warningApprovalBook.UseStatus = 2;
                approvalBookDAO.UpdateApprovalBook(warningApprovalBook);
            }
            else
            {
                Model.ApprovalBook showApprovalBook = approvalBookDAO.SearchSingleApprovalBook(bookId, "Cache");
                showApprovalBook.UseStatus = 1;
                showApprovalBook.CurrentNum = CurrentNumberByBookId.CurrentNum;
                approvalBookDAO.UpdateApprovalBook(showApprovalBook);
            }

            IList<System.IO.Stream> list = new List<System.IO.Stream>();
            //票据打印

            RepData.Approval.ApprovalDataSet ds = new RepData.Approval.ApprovalDataSet();
            IList<Model.SearchBasDictByClassNoM> typeList = new Data.DAO.BasDictDAO().SearchBasDictByClassNo(1171, 1, null);

            // The header row pairs PrintName with the name of the book's type. First throws if
            // that type has no entry in class 1171.
            ds.其他信息.Add其他信息Row(PrintName, typeList.Where(key => key.SubClassNo.Equals(tempApprovalBook[0].Type)).Select(key => key.SubClassName).First());
            // Samples for this barcode; each one adds a sample row plus one fee row per priced
            // item.
            IList<Model.GetApprovalSampleAllInfo> detailSamples = approvalDetailDAO.GetApprovalSampleAllInfo(timeLimit, "", "", -1, -1, "", Barcode, "", 1, null
                , null);
            foreach (Model.GetApprovalSampleAllInfo sample in detailSamples)
            {
                ds.标本信息.Add标本信息Row(sample.PatientName, sample.Barcode, sample.IdHspOut, sample.RegisterTime.ToString("yyyy-MM-dd HH:mm"));
                IList<Model.GetDisPriceByBarcode> FeeInfo = centerApplyPriceDAO.GetDisPriceByBarcode(sample.Barcode, timeLimit);
                foreach (Model.GetDisPriceByBarcode priceList in FeeInfo)
                {
                    // The ratio is DisPrice over Price to two decimals, so Price 100 and DisPrice
                    // 80 give "0.80". Both amounts also go through Util.GetChineseMoneyByMoneys.
                    ds.医嘱信息.Add医嘱信息Row(priceList.FeeName, priceList.Price.ToString(), priceList.DisPrice.ToString(), (priceList.DisPrice / priceList.Price).ToString("F2"),
                                             Util.GetChineseMoneyByMoneys(priceList.Price),  Util.GetChineseMoneyByMoneys(priceList.DisPrice),
                                             sample.Barcode, sample.ApprovalDis.ToString());
                }
            }
            string reportPath = "票据单";
            System.IO.Stream stream = new Interface.Utility.CrystalReportPrint().CreatePDF(reportPath,
ds, null, null);
            list.Add(stream);

            HttpResponseMessage returnResult = Interface.Utility.CrystalReportPrint.HttpResponseMessage(list, "");
            return returnResult;
        }

        public static Utility.ReturnDTO<IList<Example.GetDictFeeInfo>> GetDictFeeInfo(string FeeName, string PyFeeName)
        {
            // Maps the fee dictionary matches for FeeName and PyFeeName to id and name pairs;
            // State is 1 even when nothing matches.
            Utility.ReturnDTO<IList<Example.GetDictFeeInfo>> result = new Utility.ReturnDTO<IList<Example.GetDictFeeInfo>>();
            IList<Example.GetDictFeeInfo> resultList = new List<Example.GetDictFeeInfo>();
            IList<Model.SearchDictFeeInfo> SearchDictFeeInfoList = new Data.DAO.DictFeeDAO().SearchDictFeeInfo(FeeName, PyFeeName);
            foreach (Model.SearchDictFeeInfo SearchDictFeeInfo in SearchDictFeeInfoList)
            {
                Example.GetDictFeeInfo temp = new Example.GetDictFeeInfo();
                temp.DictFeeId = SearchDictFeeInfo.Id;
                temp.FeeName = SearchDictFeeInfo.FeeName;
                resultList.Add(temp);
            }
            result.Obj = resultList;
            result.State = 1;
            return result;
        }

        public static Utility.ReturnDTO<IList<Interface.Example.GetApplyAreaInfoByBusinessInfo>> GetApplyAreaInfoByBusinessInfo(int CenterHspId, long BusinessId)
        {
            // Groups the salesman's hospitals by area; a BusinessId of -1 gives an empty list with
            // State 1.
            Utility.ReturnDTO<IList<Interface.Example.GetApplyAreaInfoByBusinessInfo>> result = new Utility.ReturnDTO<IList<Example.GetApplyAreaInfoByBusinessInfo>>();
            IList<Interface.Example.GetApplyAreaInfoByBusinessInfo> resultList = new List<Interface.Example.GetApplyAreaInfoByBusinessInfo>();
            if (!BusinessId.Equals(-1))
            {
                IList<Model.GetInfoHspSalesmanInfo> getInfoHspSalesmanInfoList = new Data.DAO.InfoHspSalesmanDAO().GetInfoHspSalesmanInfo(-1, new List<short> { 1 }, null, BusinessId, "", "", "");
                IList<Model.CenterArea> centerAreaList = new Data.DAO.CenterAreaDAO().GetCenterAreaInfo(-1, null, "", null);
                IDictionary<string, IList<Example.GetApplyHspInfoByBusinessInfo>> tempAreaDic=new Dictionary<string,IList<Example.GetApplyHspInfoByBusinessInfo>>();
                foreach (Model.GetInfoHspSalesmanInfo entry in getInfoHspSalesmanInfoList)
                {
                    // The key joins id and name with '|' so that one dictionary groups on both.
                    // Rows (5, East, h1), (5, East, h2) and (7, West, h3) give two keys: 5|East
                    // with two hospitals and 7|West with one.
                    string areaId = entry.AreaId + "|" + entry.AreaName;
                    if (!tempAreaDic.ContainsKey(areaId))
                    {
                        tempAreaDic.Add(areaId, new List<Example.GetApplyHspInfoByBusinessInfo>());
                    }
                    Interface.Example.GetApplyHspInfoByBusinessInfo temp = new Example.GetApplyHspInfoByBusinessInfo();
                    temp.Id = entry.HspId;
                    temp.Name = entry.Name;
                    temp.PyCode = entry.PyCode;
                    temp.Rule = entry.Rule;
                    temp.WbCode = entry.WbCode;
                    tempAreaDic[areaId].Add(temp);
                }
                foreach (KeyValuePair<string, IList<Example.GetApplyHspInfoByBusinessInfo>> entry in tempAreaDic)
                {
                    // The key is split back into id and name. AreaId must parse as a long, and a
                    // name containing '|' keeps only the text before its first '|'.
                    string[] tempArea = entry.Key.Split('|');
                    Interface.Example.GetApplyAreaInfoByBusinessInfo temp = new Example.GetApplyAreaInfoByBusinessInfo();
                    temp.AreaId = long.Parse(tempArea[0]);
                    temp.HspInfo = entry.Value;
                    temp.Name = tempArea[1];
                    resultList.Add(temp);
                }
            }
            result.State = 1;
            result.Obj = resultList;
            return result;
        }


        public static IList<Interface.Example.GetApplyAreaInfo> GetApplyAreaInfo()
        {
            // Returns the id and name of the areas matching status list {1}.
            IList<Model.CenterArea> centerAreaList = new Data.DAO.CenterAreaDAO().GetCenterAreaInfo(-1, new List<short> { 1 }, "", null);
            return centerAreaList.Select(key => new Example.GetApplyAreaInfo { AreaId = key.Id, AreaName = key.Name }).ToList();
        }


        public static IList<long> GetBarcodeIdByPreGernerate()
        {
            return new Data.DAO.CenterRegisterDAO().GetBarcodeIdByPreGernerate();
        }

        public static Utility.ReturnDTO UpdateRegisterPreGenerate(IList<long> BarcodeId)
        {
            Utility.ReturnDTO result = new Utility.ReturnDTO();
            // State is set to 1 when UpdateRegisterPreGenerate, called with 0 for these barcode
            // ids, returns a non-zero count; otherwise State keeps ReturnDTO's default.
            if (!new Data.DAO.CenterRegisterDAO().UpdateRegisterPreGenerate(BarcodeId, 0).Equals(0))
            {
                result.State = 1;
            }
            return result;
        }




        /// <summary>
        /// 根据info=pathId,pathId,pathId解析出pathInfo=['GMD0100000003','GMD0100000003'] pathId=['1','2']
        /// </summary>
        /// <param name="info"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static List<String> GetPathIdInfo(string info, Dictionary<string, int> list)
        {
            // Splits info on commas, dropping empty tokens, and maps each token through the
            // dictionary. A token absent from it uses the entry keyed by the empty string, if one
            // exists. A token with neither makes the whole call return an empty list, discarding
            // earlier matches. Example: with {a:1, "":0} and info "a,,b", result[0] is ["1","0"]
            // and result[1] is ["a","b"].
            List<String> result = new List<String>();
            string[] names = info.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool Isexist = false;
            string pathInfo = string.Empty;
            string pathId = string.Empty;
            foreach (var name in names)
            {
                if (list.Keys.Contains(name))
                {
                    pathId += string.Format("\"{0}\",", name);
                    pathInfo += string.Format("\"{0}\",", list[name].ToString());
                    Isexist = true;
                }
                else if (!list.Keys.Contains(name) && list.Keys.Contains(String.Empty)) //匹配不可能路线
                {
                    pathId += string.Format("\"{0}\",", name);
                    pathInfo += string.Format("\"{0}\",", list[String.Empty].ToString());
                    Isexist = true;
                }

                else
                {
                    return new List<String>();
                }
            }
            // Empty or comma-only info leaves Isexist false and yields an empty list.
            if (Isexist)
            {
                result.Add(string.Format("[{0}]", pathInfo.TrimEnd(new char[] { ',' })));
                result.Add(string.Format("[{0}]", pathId.TrimEnd(new char[] { ',' })));
            }
            return result;
        }



        /// <summary>
        /// 根据info=pathId,pathId,pathId解析出pathInfo=['GMD0100000003','GMD0100000003'] pathId=['1','2']
        /// </summary>
        /// <param name="info"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static List<String> GetPathIdInfo(string info, Dictionary<string, string> list)
        {
            // Same mapping as the int overload, but with string values; the values are still
            // quoted in the output.
            List<String> result = new List<String>();
            string[] names = info.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool Isexist = false;
            string pathInfo = string.Empty;
            string pathId = string.Empty;
            foreach (var name in names)
            {
                if (list.Keys.Contains(name))
                {
                    pathId += string.Format("\"{0}\",", name);
                    pathInfo += string.Format("\"{0}\",", list[name].ToString());
                    Isexist = true;
                }
                else if (!list.Keys.Contains(name) && list.Keys.Contains(String.Empty)) //匹配不可能路线
                {
                    pathId += string.Format("\"{0}\",", name);
                    pathInfo += string.Format("\"{0}\",", list[String.Empty].ToString());
                    Isexist = true;
                }

                else
                {
                    return new List<String>();
                }
            }
            if (Isexist)
            {
                result.Add(string.Format("[{0}]", pathInfo.TrimEnd(new char[] { ',' })));
                result.Add(string.Format("[{0}]", pathId.TrimEnd(new char[] { ',' })));
            }
            return result;
        }



        /// <summary>
        /// 根据info=pathId,pathId,pathId解析出pathInfo=['GMD0100000003','GMD0100000003'] pathId=['1','2']
        /// </summary>
        /// <param name="info"></param>
        /// <param name="list"></param>
        /// <returns></returns>
        private static List<String> GetPathIdOnlyInfo(string info, Dictionary<string, string> list)
        {
            // Same mapping as GetPathIdInfo, but returns the quoted lists without brackets, each
            // still ending in a comma. This lets the nine-system GetPathIdInfo append several
            // results and trim only once.
            List<String> result = new List<String>();
            string[] names = info.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            bool Isexist = false;
            string pathInfo = string.Empty;
            string pathId = string.Empty;
            foreach (var name in names)
            {
                if (list.Keys.Contains(name))
                {
                    pathId += string.Format("\"{0}\",", name);
                    pathInfo += string.Format("\"{0}\",", list[name].ToString());
                    Isexist = true;
                }
                else if (!list.Keys.Contains(name) && list.Keys.Contains(String.Empty)) //匹配不可能路线
                {
                    pathId += string.Format("\"{0}\",", name);
                    pathInfo += string.Format("\"{0}\",", list[String.Empty].ToString());
                    Isexist = true;
                }

                else
                {
                    return new List<String>();
                }
            }
            if (Isexist)
            {
                // Index 0 holds the mapped values and index 1 the tokens; the earlier example
                // gives "1","0", and "a","b",.
                result.Add(pathInfo);
                result.Add(pathId);
            }
            return result;
        }

    }
}
