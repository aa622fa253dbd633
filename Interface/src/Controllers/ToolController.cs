/*
 * Exposes anonymous Web API endpoints under api/Tool. Most of them hand their query parameters to
 * DAO, cache, print or service classes and return the result directly. Several endpoints parse a
 * comma-separated list of numeric IDs the same way and pass it to PrintTool, BarcodeTool or the
 * zip helpers in Tools, which send PDFs, images or barcodes back as HttpResponseMessage content.
 * CheckLogin checks a signature the client builds against one rebuilt from the stored password.
 * ReportPrintEncryption first gets its ID list back through the private AesDecryptECB helper. The
 * controller keeps no state between calls, and each action creates its own DAO instances.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Web.Http;

using Data.Common;
using Data.DAO;
using Data.Model;

using Interface.Utility;
using Interface.Service;

namespace Interface.Controllers
{
    /// <summary>
    /// InfectionTool控制器
    /// </summary>
    [AllowAnonymous]
    [RoutePrefix("api/Tool")]
    public class ToolController : ApiController
    {
        #region 时间戳
        /// <summary>
        /// Returns the current server time from BasCommon, converted to a Unix timestamp by
        /// InterfaceTools.
        /// </summary>
        [HttpGet]
        [Route("GetTimeStamp")]
        public long GetTimeStamp()
        {
            return new InterfaceTools().DateTimeToUnixTimestamp(BasCommon.GetCurrentDateTime());
        }
        #endregion

        #region 获取医院ID
        /// <summary>
        /// 获取医院ID
        /// </summary>
        [HttpGet]
        [Route("GetHspId")]
        public IList<GetInfBasRelInfoByTypeSoft> GetHspId(int SoftId)
        {

            // Converts each hospital key returned for the soft ID to long so the list can be used
            // as the ID filter for the relation lookup.
            List<long> HspIds = new InfSoftHspDAO().GetHspBySoftId(SoftId).Select(key => Convert.ToInt64(key)).ToList();
            // An empty hospital list ends the call with an empty result, except for soft ID 9999.
            // That ID goes on and passes the empty list to the relation query.
            if (HspIds.Count.Equals(0) && !SoftId.Equals(9999))
            {
                return new List<GetInfBasRelInfoByTypeSoft>();
            }
            // Type code 0 selects hospital relations in this lookup, and GetDepId uses 1 for
            // departments.
            return new InfBasRelDAO().GetInfBasRelInfoByTypeSoft(0, SoftId, null, HspIds);
        }
        #endregion

        #region 获取科室ID
        /// <summary>
        /// 获取科室ID
        /// </summary>
        [HttpGet]
        [Route("GetDepId")]
        public IList<GetInfBasRelInfoByTypeSoft> GetDepId(int SoftId, int HspId)
        {

            // Collects the department IDs that belong to the given hospital and converts them to
            // long for the relation filter.
            List<long> DepIds = new InfoDepDAO().GetDepByHsp(HspId).Select(key => Convert.ToInt64(key)).ToList();

            // With no departments there is nothing to map, so the relation query is skipped and an
            // empty list is returned.
            if (DepIds.Count.Equals(0))
            {
                return new List<GetInfBasRelInfoByTypeSoft>();
            }

            return new InfBasRelDAO().GetInfBasRelInfoByTypeSoft(1, SoftId, null, DepIds);
        }
        #endregion

        #region 关系ID换InfBas-Id
        /// <summary>
        /// 关系ID换InfBas-Id
        /// </summary>
        [HttpGet]
        [Route("GetBasId")]
        public long GetBasId(int SoftId, short Type, string RelId)
        {

            // Maps a relation ID for the given type and soft ID to its InfBas ID. GetBasRelId does
            // the reverse mapping.
            return new InfBasRelDAO().GetIdByTypeSoftRelId(Type, SoftId, RelId);
        }
        #endregion

        #region InfBas-Id换关系Id
        /// <summary>
        /// InfBas-Id换关系Id
        /// </summary>
        [HttpGet]
        [Route("GetBasRelId")]
        public string GetBasRelId(int SoftId, short Type, long Id)
        {

            // Reverse of GetBasId: finds the relation ID stored for an InfBas ID under the given
            // type and soft ID.
            return new InfBasRelDAO().GetRelIdByTypeSoftId(Type, SoftId, Id);
        }
        #endregion

        #region 获取机器列表
        /// <summary>
        /// 获取机器列表
        /// </summary>
        [HttpGet]
        [Route("MachineList")]
        public IList<GetDepProfMachine> MachineList()
        {
            IList<GetDepProfMachine> list = new List<GetDepProfMachine>();
            // The empty list created above is replaced by the DAO result, so the caller gets
            // whatever GetDepProfMachine returns.
            list = new InfoMachineDAO().GetDepProfMachine();
            return list;
        }
        #endregion

        #region 获取病原本药敏机构中心字典
        /// <summary>
        /// 获取病原本药敏机构中心字典
        /// </summary>
        [HttpGet]
        [Route("GetDict")]
        public IList<SearchBasDictByClassNoM> GetDict(int ClassNo)
        {
            BasDictDAO dao = new BasDictDAO();
            // Only dictionary entries in state 1 are requested. The third argument is null here,
            // while GetContagionType passes a list of type codes in that position.
            int dictState = 1;
            return dao.SearchBasDictByClassNo(ClassNo, dictState, null);
        }
        #endregion

        #region 检查登录
        /// <summary>
        /// Checks a login without sending the password. The client sends an HMAC-style signature
        /// over UserName + TimeStamp, keyed by the password. JobLevel -1 skips the job-level check.
        /// On success State is 1 and Message holds the user's numeric ID. On failure Message holds
        /// the reason.
        /// </summary>
        [HttpGet]
        [Route("CheckLogin")]
        public ReturnDTO CheckLogin(string UserName, string PasswordSign, string TimeStamp, short JobLevel)
        {
            ReturnDTO dto = new ReturnDTO();
            InfoUserDAO UserDao = new InfoUserDAO();

            InfoUserExtendDAO UserExtDao = new InfoUserExtendDAO();
            // Looks up the user by name. A missing user ends the check before any signature work.
            InfoUser UserInfo = UserDao.SearchSingleInfoUser(UserName);

            if (UserInfo == null)
            {
                dto.Message = "用户名不存在";
                return dto;
            }


            // Rebuilds the signature on the server with the same input order (user name followed
            // by the timestamp string), UTF-8 encoding and the stored password. If the client
            // changes the order or the encoding, every login fails.
            string Signsamp = new InterfaceTools().GetSign(UserName + TimeStamp, "utf-8", UserInfo.Password);//服务器端加密
            // The comparison is an exact, case-sensitive string match, so the client must format
            // the signature exactly as GetSign does.
            if (!PasswordSign.Equals(Signsamp))
            {
                dto.Message = "密码错误";
                return dto;
            }


            // -1 means any job level. Any other value must match the JobLevel stored in the user's
            // extended record.
            if (!JobLevel.Equals(-1))
            {
                if (!UserExtDao.SearchSingleInfoUserExtend(UserInfo.Id).JobLevel.Equals(JobLevel))
                {
                    dto.Message = "类型错误";
                    return dto;
                }
            }

            // State stays unset on every failure path and is set to 1 only here.
            dto.State = 1;
            dto.Message = UserInfo.Id.ToString();
            return dto;
        }
        #endregion

        #region 获取用户头像
        /// <summary>
        /// Returns the user's image as raw bytes. CenterRegisterService supplies it as a Base64
        /// string with a fixed prefix ahead of the payload.
        /// </summary>
        [Route("GetImage")]
        [HttpGet]
        public HttpResponseMessage GetImage(long Id)
        {
            string base64Image = CenterRegisterService.GetImage(Id);
            // Drops the first 22 characters ahead of the Base64 data. A string shorter than that
            // makes Remove throw.
            base64Image = base64Image.Remove(0, 22);
            // Removes '%' and ',' characters and turns spaces back into '+', which URL form
            // decoding would have changed to spaces.
            string dummyData = base64Image.Trim().Replace("%", "").Replace(",", "").Replace(" ", "+");
            // Base64 length must be a multiple of 4. For example, a 10-character string has
            // remainder 2 and is padded with "==" to 12 characters.
            if (dummyData.Length % 4 > 0)
                dummyData = dummyData.PadRight(dummyData.Length + 4 - dummyData.Length % 4, '=');
            byte[] bit = Convert.FromBase64String(dummyData);

            //--HttpResponseMessage中输出图片
            HttpResponseMessage result = new HttpResponseMessage(System.Net.HttpStatusCode.OK) { Content = new ByteArrayContent(bit) };
            // The content type is always set to image/jpg, whatever format the decoded bytes are
            // in.
            result.Content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("image/jpg");
            return result;
        }
        #endregion

        #region 获取报告的打印
        /// <summary>
        /// 获取报告的打印，不带病人信息。
        /// </summary>
        [HttpGet]
        [Route("ReportPrint")]
        public HttpResponseMessage ReportPrint(string ReportId)
        {
            // The calling soft ID comes from the "Soft" request header. Convert.ToInt32 turns a
            // missing header (null) into 0.
            int soft = Convert.ToInt32((Request.Properties["MS_HttpContext"] as System.Web.HttpContextWrapper).Request.Headers["Soft"]);
            // The soft ID and the request path are checked through BasCommon. A refusal returns
            // 401 before any report is loaded.
            if (!BasCommon.CheckAuthByHspId(soft, -1, -1, Request.RequestUri.AbsolutePath)) { return new HttpResponseMessage(HttpStatusCode.Unauthorized); }
            List<long> ReportIds = new List<long>();
            // Accepts either a single ID or a comma-separated list. For example, "12,34" becomes
            // [12, 34]. An empty or non-numeric entry, such as the one left by a trailing comma,
            // makes Convert.ToInt64 throw.
            if (ReportId.IndexOf(',').Equals(-1))
            {
                ReportIds.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                string[] reportIds = ReportId.Split(',');
                foreach (string r in reportIds)
                {
                    ReportIds.Add(Convert.ToInt64(r));
                }
            }
            // Passes a date string 90 days before now, together with the same fixed flags used by
            // ReportPrintEncryption.
            return PrintTool.ReportPrint(ReportIds, BasCommon.GetCurrentDateTime().AddDays(-90).ToString(), 0, -1L, -1, "查阅", -1, 1);
        }

        /// <summary>
        /// 获取报告的打印，不带病人信息。
        /// </summary>
        [HttpGet]
        [Route("ReportPrintEncryption")]
        public HttpResponseMessage ReportPrintEncryption(string ReportId)
        {
            HttpResponseMessage result = null;
            // The ReportId argument is Base64 ciphertext. Its decrypted text must be an ID or a
            // comma-separated ID list in the same format ReportPrint accepts.
            ReturnDTO dto = AesDecryptECB(ReportId);
            // Any decryption failure answers 403, and nothing from the ciphertext is parsed.
            if (!(dto.State == 1)) { result = new HttpResponseMessage(HttpStatusCode.Forbidden); return result; }
            // From here on the steps match ReportPrint, except that the Soft header check is not
            // applied.
            ReportId = dto.Message;
            List<long> ReportIds = new List<long>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                ReportIds.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                string[] reportIds = ReportId.Split(',');
                foreach (string r in reportIds)
                {
                    ReportIds.Add(Convert.ToInt64(r));
                }
            }
            return PrintTool.ReportPrint(ReportIds, BasCommon.GetCurrentDateTime().AddDays(-90).ToString(), 0, -1L, -1, "查阅", -1, 1);
        }

        /// <summary>
        /// Aes 解密
        /// </summary>
        /// <param name="decryptStr"></param>
        /// <returns></returns>
        private ReturnDTO AesDecryptECB(string decryptStr)
        {
            // Decrypts Base64 AES ciphertext in ECB mode with PKCS7 padding, using a key built
            // from a fixed string. It returns State 1 and the UTF-8 plaintext. On error it returns
            // State -1 and a message that repeats the ciphertext.
            ReturnDTO reDto = new ReturnDTO();
            try
            {
                string strKey = "PLACEHOLDER_KEY!";
                // The key string's UTF-8 bytes become the AES key. Their count must be 16, 24 or
                // 32, otherwise setting Key throws and the catch block reports a failure.
                byte[] byKey = System.Text.Encoding.UTF8.GetBytes(strKey);
                byte[] byEnc = Convert.FromBase64String(decryptStr);

                RijndaelManaged cipher = new RijndaelManaged();
                cipher.Padding = PaddingMode.PKCS7;
                // ECB mode uses no IV, so the same key alone decrypts every value.
                cipher.Mode = CipherMode.ECB;
                cipher.Key = byKey;

                ICryptoTransform cryptoTransform = cipher.CreateDecryptor();
                // TransformFinalBlock throws if the length is not a whole number of blocks or the
                // padding is invalid, which covers a wrong key or corrupted input.
                byte[] result=cryptoTransform.TransformFinalBlock(byEnc, 0,byEnc.Length);
                cryptoTransform.Dispose();
                reDto.State = 1;
                reDto.Message = System.Text.Encoding.UTF8.GetString(result);
            }
            catch
            {
                reDto.State = -1;
                reDto.Message = "密文[" + decryptStr + "]解密失败！";
            }
            return reDto;
        }
        #endregion

        #region 检验仪器字典缓存更新
        /// <summary>
        /// 检验仪器字典缓存更新
        /// </summary>
        [HttpGet]
        [Route("UpdateCache")]
        public ReturnDTO UpdateCache(long Id)
        {
            ReturnDTO dto = new ReturnDTO();

            #region 缓存更新
            // Reloads each machine, knowledge and dictionary cache held by CacheInfo, one after
            // another. The response reports State 1 only after all of them return.
            CacheInfo.UpdateSampleMachine();
            CacheInfo.UpdateMachineGroupItem();
            CacheInfo.UpdateMachineConfig();
            CacheInfo.UpdateMachineScopeAge();
            CacheInfo.UpdateItemValues();
            CacheInfo.UpdateKnowledgeItem();
            CacheInfo.UpdateKnowledgeMedi();
            CacheInfo.UpdateMachineGroupPurpose();

            CacheInfo.UpdateDictGerm();
            CacheInfo.UpdateGermAmount();
            CacheInfo.UpdateDictSum();
            CacheInfo.UpdateDictDepSumInfo();
            CacheInfo.UpdateDictMedi();
            CacheInfo.UpdateMachineItem();
            CacheInfo.UpdateMediBound();
            CacheInfo.UpdateDepMachine();
            CacheInfo.UpdateTatConfig();
            CacheInfo.UpdateHspConfig();
            CacheInfo.UpdateMachineValidity();
            CacheInfo.UpdateTemplateMedi();
            CacheInfo.UpdateGermNaturalMedi();
            CacheInfo.UpdateMediChannelInfo();
            CacheInfo.UpdateGermChannelInfo();
            CacheInfo.UpdateDiagnosis();
            // Refreshes the medicine group, type and paper caches for each short code from 0 to 5.
            for (int i = 0; i < 6; i++)
            {
                CacheInfo.UpdateMediGroup(Convert.ToInt16(i));
                CacheInfo.UpdateMediGroup(Convert.ToInt16(i));
                CacheInfo.UpdateMediGroup(Convert.ToInt16(i));
                CacheInfo.UpdateMediType(Convert.ToInt16(i));
                CacheInfo.UpdateMediType(Convert.ToInt16(i));
                CacheInfo.UpdateMediType(Convert.ToInt16(i));
                CacheInfo.UpdateMediPaper(Convert.ToInt16(i));
                CacheInfo.UpdateMediPaper(Convert.ToInt16(i));
                CacheInfo.UpdateMediPaper(Convert.ToInt16(i));
            }


            #endregion

            dto.State = 1;
            return dto;
        }
        #endregion

        #region 获取用户信息 AllServices 用到。

        /// <summary>
        /// Routed as GetUserInfo. Looks up a user's extended record by ID, by name, or by both.
        /// </summary>
        [Route("GetUserInfo")]
        [HttpGet]
        public ReturnDTO<GetUserInfoData> GetRealName(string UserName, long UserId)
        {
            ReturnDTO<GetUserInfoData> result = new ReturnDTO<GetUserInfoData>();

            // A missing UserName is turned into an empty string so the Equals check below cannot
            // throw.
            if (UserName == null) { UserName = ""; }
            // Rejects the request only when neither search key is given, meaning UserId is -1 and
            // the name is empty.
            if (UserId == -1 && UserName.Equals(""))
            {
                result.State = -1;
                result.Message = "查询条件不能为空";
     

                return result;
            }

            InfoUserExtendDAO dao = new InfoUserExtendDAO();
            InfoUserExtend userExtend = dao.GetUserExtendInfoByUserIdName(UserId, UserName);
            if (userExtend == null)
            {
                result.State = -1;
                result.Message = "未找到用户信息";
  
                return result;
            }

            result.State = 1;
            // Returns only name, job level and user ID from the extended record.
            result.Obj = new GetUserInfoData { Name = userExtend.Name, JobLevel = userExtend.JobLevel, UserId = userExtend.UserId };
            result.Message = "";

            return result;
        }

        /// <summary>
        /// Response shape for GetUserInfo. It holds the subset of InfoUserExtend fields sent to
        /// callers.
        /// </summary>
        public class GetUserInfoData
        {
            public string Name { get; set; }
            public short JobLevel { get; set; }
            public long UserId { get; set; }
        }
        #endregion

        #region 获取接触方式 & 接触部位
        /// <summary>
        /// 获取接触方式
        /// </summary>
        [HttpGet]
        [Route("GetContagionType")]
        public IList<SearchBasDictByClassNoM> GetContagionType(int ContagionId, int HspId)
        {
            // Loads the contact-type rows for this contagion whose state list is {1}. The other
            // filters are left as -1 or null.
            IList<ContagionType> contagionType = new ContagionTypeDAO().GetContagionTypeInfo(-1, new List<short>() { 1 }, null, new List<int>() { ContagionId }, null);

            // Each row's Type becomes an int code used to filter dictionary class 1168.
            var Types = contagionType.Select(key => Convert.ToInt32(key.Type)).ToList();

            // Returns only the class-1168 dictionary entries in state 1 whose codes match the
            // contagion's types.
            return new BasDictDAO().SearchBasDictByClassNo(1168, 1, Types);
        }

        /// <summary>
        /// 获取接触部位
        /// </summary>
        [HttpGet]
        [Route("GetContagionArea")]
        public IList<ContagionArea> GetContagionArea(int ContagionId)
        {
            // Returns the contact-area rows with state 1 for the given contagion ID.
            IList<ContagionArea> list = new ContagionAreaDAO().GetContagionAreaInfo(-1, new List<short>() { 1 }, new List<int>() { ContagionId });
            return list;
        }

        #endregion

        #region 获取多条报告的PDF压缩包。
        /// <summary>
        /// 获取报告的PDF压缩包。
        /// </summary>
        [HttpGet]
        [Route("ReportDowload")]
        public HttpResponseMessage ReportDowload(string ReportId)
        {
            // Same single-or-comma-separated parsing as ReportPrint, with the same exceptions on
            // bad entries.
            List<long> ReportIds = new List<long>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                ReportIds.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                string[] reportIds = ReportId.Split(',');
                foreach (string r in reportIds)
                {
                    ReportIds.Add(Convert.ToInt64(r));
                }
            }

            Dictionary<string, Stream> ListData = new Dictionary<string, Stream>();

            // Each report is rendered on its own so that every PDF gets its own file name inside
            // the zip.
            foreach (long id in ReportIds)
            {
                string BarCode = "";
                string RegisterID = "";
                string printTaskNo = "";
                List<long> t = new List<long>();
                t.Add(id);

                // The out parameters return the report's barcode, print task number and register
                // ID, which are used to name the file.
                IList<Stream> slist = PrintTool.ReportPdf(t, BasCommon.GetCurrentDateTime().AddDays(-90).ToString(), 0, -1, -1, "", -1, out BarCode, out printTaskNo, out RegisterID,1);
                // Reports with no PDF stream or an empty print task number are left out of the zip
                // without any error.
                if (slist.Count > 0 && !printTaskNo.Equals(""))
                {
                    if (!string.IsNullOrEmpty(RegisterID) && !string.IsNullOrEmpty(BarCode))
                    {
                        // Replaces the barcode's leading characters with the register ID. For
                        // example, BarCode "AB123" with RegisterID "XY" gives "XY123". Replace
                        // also changes any later repeat of that prefix, and a register ID longer
                        // than the barcode makes Substring throw.
                        BarCode = BarCode.Replace(BarCode.Substring(0, RegisterID.Length), RegisterID);
                        // Dictionary.Add throws on a duplicate name, so the same report ID listed
                        // twice fails the request.
                        ListData.Add(BarCode + "_" + printTaskNo + "_" + id + ".pdf", slist[0]);
                    }
                    else
                    {
                        // Without both a register ID and a barcode, the name starts with the print
                        // task number instead.
                        ListData.Add(printTaskNo + "_" + BarCode + "_" + id + ".pdf", slist[0]);
                    }
                }
            }

            // All collected PDF streams are packed into one zip and returned as a download named
            // 报告PDF.zip.
            HttpResponseMessage resultMessage = Tools.ExportZip(Tools.PackageManyZip(ListData), "报告PDF.zip");
            return resultMessage;
        }
        #endregion

        #region 获取年龄by生日 CA端报告审批需要调用。使用中心医院特殊处理方式。

        /// <summary>
        /// Computes a patient age from the birth date. The CenterHsp app setting selects how
        /// Util.GetAge treats the center hospital. A missing or non-numeric setting makes int.Parse
        /// throw.
        /// </summary>
        [HttpGet]
        [Route("GetAge")]
        public PatientAge GetAge(DateTime BirthDate)
        {
            int CenterHsp =int.Parse(ConfigurationManager.AppSettings["CenterHsp"]);
            var age = Util.GetAge(BirthDate, CenterHsp);
            return age;
        }

        #endregion 

        #region 获取多条报告的图片压缩包【CA 报告下载用到】（外送机构下载报告）
        /// <summary>
        /// 获取报告的图片压缩包。
        /// </summary>
        [HttpGet]
        [Route("ReportImage")]
        public HttpResponseMessage ReportImage(string ReportId)
        {
            List<long> ReportIds = new List<long>();
            if (ReportId.IndexOf(',').Equals(-1))
            {
                ReportIds.Add(Convert.ToInt64(ReportId));
            }
            else
            {
                string[] reportIds = ReportId.Split(',');
                foreach (string r in reportIds)
                {
                    ReportIds.Add(Convert.ToInt64(r));
                }
            }
            if(ReportIds.Count>0)
            {
                ReportBarcodeLogDAO dao = new ReportBarcodeLogDAO();
                // Loads the barcode record of each report from the "3Month" source given to the
                // DAO.
                IList<GetReportBarcodeKeyInfo> list = dao.GetReportBarcodeKeyInfo("3Month", ReportIds);

                IDictionary<string, List<long>> listPar = new Dictionary<string, List<long>>();

                foreach (GetReportBarcodeKeyInfo item in list)
                {
                    // Groups reports by barcode. Reports with an empty barcode are grouped under
                    // their own ReportBarcodeId, so each stays separate.
                    string barcode = item.Barcode.Equals("") ? item.ReportBarcodeId.ToString() : item.Barcode;
                    if (!listPar.ContainsKey(barcode))
                    {
                        listPar.Add(barcode, new List<long>());
                    }
                    listPar[barcode].Add(item.ReportBarcodeId);
                }

                Dictionary<string, Stream> ListData = new Dictionary<string, Stream>();
                foreach (KeyValuePair<string, List<long>> item in listPar)
                {
                    string outPrintTaskNo = "";
                    string outBarCode = "";
                    string outRegisteId = "";
                    // Renders one PDF set per barcode group, using a fixed date string and the
                    // label 外送机构下载报告.
                    IList<Stream> slist = PrintTool.ReportPdf(item.Value, "2020-09-01", 1, -1, -1, "外送机构下载报告", -1, out outPrintTaskNo, out outBarCode, out outRegisteId,1);
                    IList<Stream> sPicList = new List<Stream>();
                    // PdfToPicture fills sPicList with one image stream for each rendered page.
                    PdfToPicture.RenderPage(slist, ref sPicList);
                    // The group key replaces the out value, so the images are named after the
                    // barcode, not a print task number.
                    outPrintTaskNo = item.Key;
                    int n = 1;
                    // Pages are numbered from 1. For example, a two-page report for barcode K
                    // gives K_1.jpeg and K_2.jpeg.
                    foreach (Stream s in sPicList)
                    {
                        ListData.Add(outPrintTaskNo + "_" + n + ".jpeg", s);
                        n++;
                    }

                }


                HttpResponseMessage resultMessage = Tools.ExportZip(Tools.PackageManyZip(ListData), "报告Image.zip");

                return resultMessage;
            }
            else
            {
                HttpResponseMessage resultMessage = new HttpResponseMessage(HttpStatusCode.OK);
                return resultMessage;
            }
            
        }
        #endregion

        #region 验证码打印（用迁移平台）
        /// <summary>
        /// 打印验证码。
        /// </summary>
        [HttpGet]
        [Route("BarcodePrint")]
        public HttpResponseMessage BarcodePrint(int HspId,string BarcodeId)
        {
            // BarcodeId holds numeric barcode record IDs, one or comma-separated, parsed like the
            // report IDs above.
            List<long> Ids = new List<long>();
            if (BarcodeId.IndexOf(',').Equals(-1))
            {
                Ids.Add(Convert.ToInt64(BarcodeId));
            }
            else
            {
                string[] Barcodes = BarcodeId.Split(',');
                foreach (string r in Barcodes)
                {
                    Ids.Add(Convert.ToInt64(r));
                }
            }

            IList<Stream> StreamList = new List<Stream>();
            // Builds the barcode image streams for the given hospital and IDs. CrystalReportPrint
            // wraps them in the response.
            StreamList = BarcodeTool.GenerateBarcode(HspId, Ids);

            HttpResponseMessage result = CrystalReportPrint.HttpResponseMessage(StreamList, "");

            return result;
        }
        #endregion

        #region 条码打印
        [HttpGet]
        [Route("BarcodePrintV2")]
        public HttpResponseMessage BarcodePrintV2(int HspId, string Barcode)
        {
            // Unlike BarcodePrint, this takes barcode text and turns each entry into a record ID.
            List<long> Ids = new List<long>();
            if (Barcode.IndexOf(',').Equals(-1))
            {
                // Searches by barcode string in the "Cache" source. Unknown barcodes are skipped
                // without an error.
                InspBarcode single = new InspBarcodeDAO().SearchSingleInspBarcode(-1, Barcode, "Cache");
                if (single != null)
                {
                    Ids.Add(Convert.ToInt64(single.Id));
                }
            }
            else
            {
                string[] Barcodes = Barcode.Split(',');
                foreach (string r in Barcodes)
                {
                    InspBarcode single = new InspBarcodeDAO().SearchSingleInspBarcode(-1, r, "Cache");
                    if (single != null)
                    {
                        Ids.Add(Convert.ToInt64(single.Id));
                    }
                }
            }

            IList<Stream> StreamList = new List<Stream>();
            // Barcode generation runs only when at least one barcode was found. Otherwise the
            // empty stream list is still passed to the response builder.
            if (Ids.Count>0)
            {
                StreamList = BarcodeTool.GenerateBarcode(HspId, Ids);
            }
               
            HttpResponseMessage result = CrystalReportPrint.HttpResponseMessage(StreamList, "");

            return result;
        }
        #endregion

        #region 外送交接单打印
        /// <summary>
        /// 打印接待登记单。
        /// </summary>
        [Route("ApprovalPrint")]
        [HttpGet]
        public HttpResponseMessage ApprovalPrint(long ApprovalId, string Barcode,string PrintName)
        {

            // Builds the handover-sheet print response in CenterRegisterService from the approval
            // ID, barcode and print name.
            return CenterRegisterService.ApprovalPrint(ApprovalId, Barcode, PrintName);
        }
        #endregion

        #region 预登记码打印
        /// <summary>
        /// 打印预登记条码（先生成条码）。
        /// </summary>
        [Route("PrintPreBarcode")]
        [HttpGet]
        public HttpResponseMessage PrintPreBarcode(string Barcodes, int ApplyHspId)
        {
            
            // CenterRegisterService generates and prints the pre-registration barcodes from the
            // Barcodes string and the applying hospital.
            return CenterRegisterService.PrintPreBarcode(Barcodes,ApplyHspId);
        }
        #endregion


    }
}
