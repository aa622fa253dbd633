/*
 * Accepts pathology diagnoses sent back for reports, stores the images that come with them on
 * disk, and serves the reports waiting for clinic work together with their images.
 * UpdateClinicInfo checks the report's status and writes each Base64 image through UploadImage. It
 * then registers the stored files through UploadFileByPathology, and only after that saves a new
 * pathology row and log. NeedClinic gathers patient, application-format and image data for each
 * pending report. SureClinic moves reports to SynchStatus 2, and ClinicList lists report ids by
 * SynchStatus. Row ids throughout come from BasCommon serial numbers.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;

namespace Interface.Service
{
    public class PathologyClinicService
    {
        /// <summary>
        /// Saves a clinic's diagnosis for one report. Reports in status 1, 2 or 5 are refused.
        /// Images are written and registered first, and then a newly numbered pathology row with
        /// SynchStatus 3 is saved with one log row. State comes from UpdateReportPathology, or is
        /// -1 when the status check or the image registration fails. An image that cannot be saved
        /// is logged and skipped, so the call can still succeed with fewer images than were sent.
        /// </summary>
        public static ReturnDTO UpdateClinicInfo(RequestUpdateClinicInfo Info)
        {
            ReturnDTO result = new ReturnDTO();
            // The status is read straight from the returned row, so the report id must resolve to
            // an existing report.
            ReportBarcode reportBarcode = new ReportBarcodeDAO().SearchSingleReportBarcode(Info.ReportId, "Cache");
            if (reportBarcode.Status == 5 || reportBarcode.Status == 1 || reportBarcode.Status == 2)
            {
                string strerr = string.Format("状态【{0}】不符，无法回传", reportBarcode.Status);
                LogUtil.WriteErrorLog(strerr, "Pathology/UpdateClinicInfo");
                result.State = -1;
                result.Message = strerr;
                return result;
            }
            ReportPathology reportPathology = new ReportPathology();
            ReportPathologyLog reportPathologyLog = new ReportPathologyLog();
            reportPathologyLog.LogId = reportPathology.Id;
            reportPathologyLog.OperaDepId = -1;
            reportPathologyLog.OperaId = -1;
            reportPathologyLog.OperaName = "auto";
            reportPathologyLog.OperaTime = DateTime.Now;
            reportPathologyLog.Status = (short)1;
            reportPathologyLog.Type = (short)2;
            // The existing pathology data is loaded so that fields this method does not set, such
            // as History or Sample, keep their loaded values in the row being saved. When no row
            // exists, a blank one bound to the report is used.
            reportPathology = new ReportPathologyDAO().GetSingleReportPathologyInfo(Info.ReportId, "Cache");
            if (reportPathology == null)
            {
                reportPathology = new ReportPathology();
                reportPathology.ReportBarcodeId = Info.ReportId;
            }
            reportPathology.Diagnosis = Info.Diagnosis;
            reportPathology.Analysis = Info.Analysis;
            // DateTime.Parse throws on a time string it cannot read, so a bad DiagnosisTime ends
            // the call with an exception before anything is written.
            reportPathology.DiagnosisTime = DateTime.Parse(Info.DiagnosisTime);
            reportPathology.DiagnoseUser = Info.DiagnoseUser;
            // DiagnoseUserImg is treated as a URL: the image is downloaded and kept as a Base64
            // string, which is empty when the request reports not found.
            reportPathology.DiagnoseUserImg = Tools.GetUrlImgBase64String(Info.DiagnoseUserImg);
            reportPathology.AuditUser = Info.AuditUser;
            reportPathology.SynchStatus = 3;
            // A new serial id is assigned even when an existing row was loaded, so each call hands
            // the DAO a new pathology id. The log's LogId is set from it just below, so the log
            // points at this id.
            reportPathology.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.ReportPathology);
            reportPathologyLog.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.ReportPathologyLog);
            reportPathologyLog.LogId = reportPathology.Id;
            reportPathologyLog.Content = "结果回传";
            // Null values become empty strings, and other values are trimmed.
            reportPathology.Organization = Info.firstVisit == null ? string.Empty : Info.firstVisit.Trim();
            reportPathology.Reference = Info.referenceData == null ? string.Empty : Info.referenceData.Trim();
            var ImageList = new List<FileData>();
            foreach (UploadClinicImage ImageInfo in Info.Image2)
            {
                string Error = "";
                var FileName = UploadImage(ImageInfo, out Error);
                if (!Error.Equals(""))
                {
                    LogUtil.WriteErrorLog(Error, "Pathology/UpdateClinicInfo");
                    continue;
                }
                ImageList.Add(new FileData(ImageInfo.Name, FileName));
            }
            // Images are registered before the diagnosis is saved. If registration reports an
            // error, the method returns -1 and the pathology row is not written. The report id is
            // what UploadFileByPathology receives as TemplateId, and the images are linked under
            // picture type 2.
            if (ImageList.Count > 0)
            {
                string ImageError = "";
                UploadFileByPathology(ImageList, 2, Info.ReportId, out ImageError);
                if (!ImageError.Equals(""))
                {
                    result.State = -1;
                    result.Message = ImageError;
                    return result;
                }
            }
            string Error1 = "";
            result.State = new ReportPathologyDAO().UpdateReportPathology(Info.ReportId, reportPathology, reportPathologyLog, out Error1);
            result.Message = Error1;
            return result;
        }

        /// <summary>
        /// Pairs the name the client gave an image with the disk path UploadImage wrote it to. The
        /// name drives file-code matching, and the path becomes the stored location.
        /// </summary>
        public class FileData
        {
            public FileData(string FileName, string Path)
            {
                this.FileName = FileName;
                this.Path = Path;
            }

            public string FileName { get; set; }
            public string Path { get; set; }
        }

        /// <summary>
        /// Builds a file row, a log row and a user row for each file, plus link rows between each
        /// file code and the report. All five lists then go to one DomFileDAO call, whose result
        /// and error are returned, and nothing is written before that call.
        /// </summary>
        private static int UploadFileByPathology(IList<FileData> FileNameList, short PicType, long TemplateId, out string Error)
        {
            Error = "";
            //上传质控限定的模板ID
            string LimitID = "3Month";
            // The lookup window comes from Util.GetTimeLimit for this id; the initial value is
            // replaced before it is ever used.
            LimitID = Util.GetTimeLimit(TemplateId);
            IList<DomFilePathology> filePathologysEdit = new List<DomFilePathology>();
            IList<DomFilePathology> FilePathologysAdd = new List<DomFilePathology>();
            int FolderId = -1;
            DomFileDAO domFileDAO = new DomFileDAO();
            IList<DomFile> domFileAdd = new List<DomFile>();
            IList<DomFileLog> domFileLogAdd = new List<DomFileLog>();
            IList<DomFileUser> domFileUserAdd = new List<DomFileUser>();
            foreach (var item in FileNameList)
            {
                // A fresh file code is drawn, but it is replaced when exactly one existing file
                // matches the key of name plus id inside the window, for example "a.jpg" with id
                // 42 gives "a.jpg42". Sending the same name again for a report therefore adds a
                // new file row under the old code. Zero matches or several matches keep the fresh
                // code.
                long FileCode = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.DomFile);
                IList<DomFile> domFile = domFileDAO.GetDomFileInfo(-1, null, null, -1, item.FileName + TemplateId, LimitID);
                if (domFile.Count.Equals(1))
                {
                    FileCode = domFile[0].FileCode;
                }
                DomFile domFile1 = new DomFile();
                domFile1.DepId = -1;
                domFile1.FileCode = FileCode;
                domFile1.FolderId = FolderId;
                // Id and FileCode come from separate serials: every row gets a new Id, while
                // FileCode may be shared with earlier rows.
                domFile1.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.DomFile);
                domFile1.Location = item.Path;
                domFile1.Name = item.FileName;
                domFile1.Note = "";
                PyWbCode pywbCode = PyWbCode.GetPYWBCode(item.FileName);
                domFile1.PyName = pywbCode.PYCode;
                domFile1.WbCode = pywbCode.WBCode;
                domFile1.Version = "";
                domFileAdd.Add(domFile1);
                DomFileLog domFileLog1 = new DomFileLog();
                domFileLog1.FileId = domFile1.Id;
                domFileLog1.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.DomFileLog);
                domFileLog1.OperaDepId = -1;
                domFileLog1.OperaId = -1;
                domFileLog1.OperaName = "auto";
                domFileLog1.OperaTime = BasCommon.GetCurrentDateTime();
                domFileLog1.Status = (short)1;
                domFileLog1.Type = (short)0;
                domFileLogAdd.Add(domFileLog1);
                DomFileUser domFileUser1 = new DomFileUser();
                domFileUser1.FileCode = domFile1.FileCode;
                domFileUser1.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.DomFileUser);
                domFileUser1.RelId = domFile1.Id;
                domFileUser1.Status = 1;
                domFileUser1.Type = 1;
                domFileUser1.UserId = -1;
                domFileUser1.CreateTime = BasCommon.GetCurrentDateTime();
                domFileUserAdd.Add(domFileUser1);
                // The existing links for this file code and report are compared with a desired set
                // that holds one active link, and ComparerMethod decides which items count as
                // equal. Desired-only items become new links with Status 1. Existing-only items
                // are set to Status 0, and items in both sets are rewritten with Status 1, all
                // tagged with PicType.
                IList<ComparerM> oldItem = (from key in new DomFilePathologyDAO().GetDomFilePathologyInfo(-1, FileCode, TemplateId, null, null, LimitID) select new ComparerM(TemplateId, key.Status, key.Id)).ToList();
                IList<ComparerM> newItem = new List<ComparerM>();
                newItem.Add(new ComparerM(TemplateId, 1, -1));
                IList<ComparerM> newItemList = Enumerable.Except(newItem, oldItem, new ComparerMethod()).ToList();
                IList<ComparerM> delItemList = Enumerable.Except(oldItem, newItem, new ComparerMethod()).ToList();
                IList<ComparerM> noUpdateList = Enumerable.Intersect(oldItem, newItem, new ComparerMethod()).ToList();
                foreach (var item1 in newItemList)
                {
                    // ReportBarcodeId is taken from the comparer item's Key.
                    FilePathologysAdd.Add(new DomFilePathology { Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.DomFilePathology), ReportBarcodeId = item1.Key, Status = 1, FileCode = FileCode, Type = PicType });
                };
                foreach (var item1 in delItemList)
                {
                    filePathologysEdit.Add(new DomFilePathology { Id = item1.Id, Status = 0, Type = PicType });
                };
                foreach (var item1 in noUpdateList)
                {
                    filePathologysEdit.Add(new DomFilePathology { Id = item1.Id, Status = 1, Type = PicType });
                };
            }
            int result = new DomFileDAO().UploadFileByPathology(domFileAdd, domFileLogAdd, domFileUserAdd, filePathologysEdit, FilePathologysAdd, out Error);
            return result;
        }

        /// <summary>
        /// Decodes the Base64 content and writes it under the configured Upload folder, inside a
        /// month subfolder and a day subfolder; missing folders are created. The stored name is an
        /// upper-case GUID plus the extension of the client's name, so "scan.JPG" becomes
        /// "&lt;GUID&gt;.JPG" and two uploads with the same name do not overwrite each other. Any
        /// exception is caught and reported through Error as message, source and stack trace joined
        /// by "\r". Callers test Error, because the returned path may be empty or may already be
        /// set when the failure happens.
        /// </summary>
        private static string UploadImage(UploadClinicImage uploadClinicImage, out string Error)
        {
            string FilePath = "";
            Error = "";
            try
            {
                string serverPath = ConfigurationManager.AppSettings["Upload"];
                serverPath = serverPath + Path.DirectorySeparatorChar + BasCommon.GetCurrentDateTime().ToString("yyyy-MM") + Path.DirectorySeparatorChar + BasCommon.GetCurrentDateTime().ToString("yyyy-MM-dd");

                if (!Directory.Exists(serverPath))
                    Directory.CreateDirectory(serverPath);

                //图片数据以Base64传输，转换为字节
                byte[] ret = Convert.FromBase64String(uploadClinicImage.Content);

                string ext = Path.GetExtension(uploadClinicImage.Name);
                //FileName生成
                string FileName = Guid.NewGuid().ToString().ToUpper() + ext;

                FilePath = serverPath + Path.DirectorySeparatorChar + FileName;

                File.WriteAllBytes(FilePath, ret);

            }
            catch (Exception ex)
            {
                Error = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
            }

            return FilePath;
        }

        public static ReturnDTO UploadClinicImg(UploadClinicImage uploadClinicImage)
        {
            ReturnDTO returnDto = new ReturnDTO();
            //暂不操作
            return returnDto;
        }

        /// <summary>
        /// For each report that InfInspSynchDAO returns for Soft, assembles patient and application
        /// data, the pathology history and sample, and the report's images as Base64. Each report
        /// needs its own set of DAO lookups, and an empty source list returns an empty result at
        /// once.
        /// </summary>
        public static IList<NeedClinicInfo> NeedClinic(int Soft)
        {
            IList<GetReportPathologyInfo> InfoTT = new InfInspSynchDAO().GetReportPathologyInfo(Soft);
            if (InfoTT.Count.Equals(0))
            {
                return new List<NeedClinicInfo>();
            }
            IList<NeedClinicInfo> needClinicInfo = new List<NeedClinicInfo>();
            foreach (var item in InfoTT)
            {
                // Only the first row of the single-id lookup is used. Its times are formatted as
                // "yyyy-MM-dd HH:mm".
                SimpleReportInfoClinic reportBarcode = new ReportBarcodeDAO().GetSimpleReportInfoClinic(new List<long>() { item.ReportBarcodeId }, "Cache", 0, new List<short>() { 0 })[0];
                ReportPathology reportPathology = new ReportPathologyDAO().SearchSingleReportPathology(item.ReportPathologyId);
                NeedClinicInfo tmp = new NeedClinicInfo();
                tmp.InspTime = reportBarcode.InspTime.ToString("yyyy-MM-dd HH:mm");
                tmp.PatientName = reportBarcode.PatientName;
                tmp.Age = reportBarcode.Age;
                tmp.AgeUnit = reportBarcode.AgeUnit;
                tmp.Remark = reportBarcode.Remarks;
                tmp.ReportId = item.ReportBarcodeId;
                tmp.Sex = reportBarcode.Sex;
                tmp.PatientPhone = reportBarcode.PatientPhone;
                tmp.PeyType = reportBarcode.PeyType;
                tmp.BreedType = reportBarcode.BreedType;
                tmp.CollectTime = reportBarcode.CollectTime.ToString("yyyy-MM-dd HH:mm");
                tmp.SignTime = reportBarcode.SignTime.ToString("yyyy-MM-dd HH:mm");
                tmp.OperaName = reportBarcode.OperaName;
                tmp.Phone = reportBarcode.Phone;
                tmp.Email = reportBarcode.Email;
                tmp.ApplyDoc = reportBarcode.ApplyDoc;
                tmp.ApplyHsp = reportBarcode.ApplyHsp;
                ReportBarcodeDAO reportBarcodeDAO = new ReportBarcodeDAO();
                // A result of -1 means no barcode is linked, and FomartInfo is then left empty.
                // Otherwise the register row leads to the pathology application. Its Fomart and
                // FomartInfo JSON arrays, read as ints and strings, are combined with
                // PathologyType by GetPathologyFomart.
                long BarcodeId = reportBarcodeDAO.GetBarcodeIdByTempldateId(item.ReportBarcodeId);
                if (!BarcodeId.Equals(-1))
                {
                    CenterRegister centerRegister = new CenterRegisterDAO().SearchSingleCenterRegister(-1, "Cache", "", null, BarcodeId);
                    PathologyApply pathologyApply = new PathologyApplyDAO().SearchSinglePathologyApply(centerRegister.ApplyId, "Cache");
                    tmp.FomartInfo = BasCommon.GetPathologyFomart(JsonConvert.DeserializeObject<List<int>>(pathologyApply.Fomart), JsonConvert.DeserializeObject<List<string>>(pathologyApply.FomartInfo), pathologyApply.PathologyType);
                }
                else
                {
                    tmp.FomartInfo = "";
                }
                tmp.History = reportPathology.History;
                // Images with link status 1 go to Image1, and those with status 5 go to Image5.
                // Each file is read from its stored location and embedded in full, so the response
                // grows with every picture.
                IList<GetDomFilePathologyAllInfo> HasPic = new DomFilePathologyDAO().GetDomFilePathologyAllInfo(new List<short>() { 1 }, new List<long>() { item.ReportBarcodeId }, "Cache");
                IList<GetDomFilePathologyAllInfo> FailPic = new DomFilePathologyDAO().GetDomFilePathologyAllInfo(new List<short>() { 5 }, new List<long>() { item.ReportBarcodeId }, "Cache");
                tmp.Image1 = new List<NeedClinicImageInfo>();
                tmp.Image5 = new List<NeedClinicImageInfo>();
                foreach (GetDomFilePathologyAllInfo item1 in HasPic)
                {
                    NeedClinicImageInfo now = new NeedClinicImageInfo();
                    string FileName = item1.FileName;
                    // A stored name without a dot takes the extension of its location, so "slide"
                    // at a path ending in ".png" becomes "slide.png".
                    if (FileName.IndexOf('.') == -1)
                    {
                        FileName = FileName + Path.GetExtension(item1.Location);
                    }
                    now.FileName = FileName;
                    byte[] img = ImageTools.GetPictureData(item1.Location);
                    string Content = Convert.ToBase64String(img);
                    now.Content = Content;
                    tmp.Image1.Add(now);
                };
                foreach (GetDomFilePathologyAllInfo item1 in FailPic)
                {
                    NeedClinicImageInfo now = new NeedClinicImageInfo();
                    string FileName = item1.FileName;
                    if (FileName.IndexOf('.') == -1)
                    {
                        FileName = FileName + Path.GetExtension(item1.Location);
                    }
                    now.FileName = FileName;
                    byte[] img = ImageTools.GetPictureData(item1.Location);
                    string Content = Convert.ToBase64String(img);
                    now.Content = Content;
                    tmp.Image5.Add(now);
                };
                tmp.GroupMethod = new ReportBarcodeLogDAO().GetMethodById("Cache", item.ReportBarcodeId);
                tmp.Sample = reportPathology.Sample;
                tmp.PathologyId = reportPathology.Id;
                string Barcode = reportBarcodeDAO.GetBarcodeById(item.ReportBarcodeId);
                // The barcode text falls back to the numeric report id when no barcode is found.
                tmp.Barcode = string.IsNullOrEmpty(Barcode) ? item.ReportBarcodeId.ToString() : Barcode;
                needClinicInfo.Add(tmp);
            }
            return needClinicInfo;
        }

        /// <summary>
        /// Marks each listed report as SynchStatus 2. For each id it saves a newly numbered
        /// pathology row, keeping loaded fields or using a blank row bound to the report, together
        /// with a log row, in one DAO call per id. State becomes 1 when the summed DAO results
        /// exceed zero and otherwise keeps ReturnDTO's default, so an empty list saves nothing.
        /// Error texts from all ids are joined without a separator and trimmed into Message.
        /// </summary>
        public static ReturnDTO SureClinic(IList<long> ReportId)
        {
            ReturnDTO result = new ReturnDTO();
            int Count = 0;
            string Error = "";
            ReportPathologyDAO reportPathologyDAO = new ReportPathologyDAO();
            foreach (var item in ReportId)
            {
                ReportPathology reportPathology = new ReportPathology();
                ReportPathologyLog reportPathologyLog = new ReportPathologyLog();
                reportPathologyLog.OperaDepId = -1;
                reportPathologyLog.OperaId = -1;
                reportPathologyLog.OperaName = "auto";
                reportPathologyLog.OperaTime = DateTime.Now;
                reportPathologyLog.Status = (short)1;
                reportPathologyLog.Type = (short)2;
                reportPathology = reportPathologyDAO.GetSingleReportPathologyInfo(item, "Cache");
                if (reportPathology == null)
                {
                    reportPathology = new ReportPathology();
                    reportPathology.ReportBarcodeId = item;
                }
                reportPathology.SynchStatus = 2;
                reportPathology.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.ReportPathology);
                reportPathologyLog.Id = BasCommon.GetSerialNumber((short)BasEnumDefine.MarsEntityEnum.ReportPathologyLog);
                reportPathologyLog.LogId = reportPathology.Id;
                reportPathologyLog.Content = "确认传输";
                string Error1 = "";
                Count += reportPathologyDAO.UpdateReportPathology(item, reportPathology, reportPathologyLog, out Error1);
                Error += Error1;
            };
            if (Count > 0)
            {
                result.State = 1;
            }
            result.Message = Error.Trim();
            return result;
        }

        /// <summary>
        /// Returns the report ids whose pathology rows carry the given SynchStatus, for example 3
        /// after UpdateClinicInfo or 2 after SureClinic.
        /// </summary>
        public static IList<long> ClinicList(short SynchStatus)
        {
            return new ReportPathologyDAO().GetReportBarcodeIdBySynchV2(null, new List<short> { SynchStatus });
        }
    }
}
