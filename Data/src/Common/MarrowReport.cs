/*
 * Keeps a built-in table of default mean and standard-deviation strings keyed by item id, and
 * turns it into report records for a template. SetMarItem copies that table and overlays
 * per-machine values read through MachineItemExtraDAO. AddMarrow uses the merged values: it builds
 * a log row, a header row and one pair of item rows for each item in the machine's group, then
 * hands everything to ReportMarrowLogDAO.AddMarrow in one call. AddApplyFile builds file, file-log
 * and file-user rows for each file attached to an apply record. It also works out which
 * file-to-template links to insert or re-flag before a single DomFileDAO upload call.
 */
namespace Data.Common
{
    using Data.DAO;
    using Data.Model;
    using Newtonsoft.Json;
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Static helper holding the default reference table plus the two record builders; nothing here
    /// keeps per-instance state.
    /// </summary>
    public class MarrowReport
    {
        /// <summary>
        /// Shared default table, filled once by the static constructor and read by SetMarItem.
        /// SetMarItem works on a copy, so its overrides never reach this list, but anything that
        /// changes this list directly changes the defaults for all later calls.
        /// </summary>
        public static IList<MarItemLog> MarItem;

        /// <summary>
        /// Seeds the default table in a fixed order. Lookups elsewhere match on ItemId and require
        /// exactly one match, so each ItemId must appear only once here. A repeated id would make
        /// AddMarrow leave that item's mean and deviation empty.
        /// </summary>
        static MarrowReport()
        {
            MarItem = new List<MarItemLog>();
            // Mean and StandardDev are free text, not numbers. The deviation keeps its "±" sign,
            // and Unit is left unset in every default entry.
            MarItemLog item = new MarItemLog {
                ItemId = 1000000660,
                Mean = "0.08",
                StandardDev = "±0.01"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000661,
                Mean = "0.64",
                StandardDev = "±0.33"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000662,
                Mean = "1.57",
                StandardDev = "±0.60"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000663,
                Mean = "6.49",
                StandardDev = "±2.04"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000664,
                Mean = "7.90",
                StandardDev = "±1.97"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000665,
                Mean = "23.72",
                StandardDev = "±3.50"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000671,
                Mean = "9.44",
                StandardDev = "±2.92"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000668,
                Mean = "0.38",
                StandardDev = "±0.23"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000667,
                Mean = "0.49",
                StandardDev = "±0.32"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000669,
                Mean = "1.25",
                StandardDev = "±0.61"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000670,
                Mean = "0.86",
                StandardDev = "±0.61"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000674,
                Mean = "0.02",
                StandardDev = "±0.05"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000675,
                Mean = "0.06",
                StandardDev = "±0.07"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000673,
                Mean = "0.06",
                StandardDev = "±0.09"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000672,
                Mean = "0.03",
                StandardDev = "±0.05"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000694,
                Mean = "0.16",
                StandardDev = "±0.21"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000695,
                Mean = "0.03",
                StandardDev = "±0.09"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000696,
                Mean = "0.015",
                StandardDev = "±0.04"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000676,
                Mean = "0.57",
                StandardDev = "±0.30"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000677,
                Mean = "0.92",
                StandardDev = "±0.41"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000678,
                Mean = "7.41",
                StandardDev = "±1.91"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000679,
                Mean = "10.75",
                StandardDev = "±2.36"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000680,
                Mean = "10.75",
                StandardDev = "±2.36"
            };
            MarItem.Add(item);
            // Entries with empty strings still take part in lookups. They yield empty mean and
            // deviation unless a machine override supplies values.
            item = new MarItemLog {
                ItemId = 1000000681,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000682,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000683,
                Mean = "2.76",
                StandardDev = "±0.87"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000684,
                Mean = "0.05",
                StandardDev = "±0.09"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000685,
                Mean = "0.47",
                StandardDev = "±0.84"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000686,
                Mean = "22.78",
                StandardDev = "±7.04"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000687,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            // From here some means hold a range such as "0-10" with no deviation. Since the fields
            // are strings, these are copied through unchanged and never parsed.
            item = new MarItemLog {
                ItemId = 1000000697,
                Mean = "0-3",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000698,
                Mean = "0-10",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000699,
                Mean = "10-30",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000700,
                Mean = "40-70",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000701,
                Mean = "0-30",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000691,
                Mean = "0.004",
                StandardDev = "±0.02"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000692,
                Mean = "0.104",
                StandardDev = "±0.16"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000693,
                Mean = "0.71",
                StandardDev = "±0.42"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000688,
                Mean = "0.01",
                StandardDev = "±0.04"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000689,
                Mean = "0.14",
                StandardDev = "±0.19"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1000000690,
                Mean = "3.00",
                StandardDev = "±0.88"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000001,
                Mean = "0.16",
                StandardDev = "±0.21"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000002,
                Mean = "0.05",
                StandardDev = "±0.09"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000003,
                Mean = "0.03",
                StandardDev = "±0.06"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000004,
                Mean = "0.05",
                StandardDev = "±0.09"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000005,
                Mean = "0.004",
                StandardDev = "±0.03"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000006,
                Mean = "0.003",
                StandardDev = "±0.02"
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000008,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            // Some entries carry non-numeric text in Mean. It is treated like any other string and
            // copied as-is into report items.
            item = new MarItemLog {
                ItemId = 1100000009,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000010,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000011,
                Mean = "个/ul",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000012,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000013,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000014,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000015,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000016,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000017,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000018,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000019,
                Mean = "个",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000020,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000021,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000022,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000023,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
            item = new MarItemLog {
                ItemId = 1100000024,
                Mean = "",
                StandardDev = ""
            };
            MarItem.Add(item);
        }

        /// <summary>
        /// Returns a fresh list of all default entries with machine-specific values applied. For
        /// each entry, Mean and StandardDev are replaced only when the machine has exactly one
        /// extra-info row with the same ItemId. With zero or several matching rows the default
        /// stays; for example, two rows for item 1000000660 leave "0.08" and "±0.01".
        /// </summary>
        public static IList<MarItemLog> SetMarItem(int MachineId)
        {
            List<MarItemLog> list = new List<MarItemLog>();
            // Loads the machine's extra-info rows once, before the loop, so every entry is matched
            // against the same in-memory list.
            IList<MachineItemExtra> machineItemExtraInfo = new MachineItemExtraDAO().GetMachineItemExtraInfo(-1L, new List<int> { MachineId }, null);
            // A JSON serialize/deserialize round trip makes new MarItemLog objects. The
            // assignments below therefore change only the returned list and never the shared
            // MarItem table.
            list = JsonConvert.DeserializeObject<List<MarItemLog>>(JsonConvert.SerializeObject(MarItem));
            using (IEnumerator<MarItemLog> enumerator = list.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    MarItemLog single = enumerator.Current;
                    // Filters the whole extra-info list for each entry, so the cost grows with
                    // entries times rows. This is acceptable only because both lists are small.
                    List<MachineItemExtra> source = machineItemExtraInfo.Where<MachineItemExtra>(key => key.ItemId.Equals(single.ItemId)).ToList<MachineItemExtra>();
                    // Exactly one match is required; a duplicate ItemId in the machine data is
                    // treated as if there were no override.
                    if (source.Count<MachineItemExtra>().Equals(1))
                    {
                        single.Mean = source[0].Mean;
                        single.StandardDev = source[0].StandardDev;
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Creates the report record set for TemplateId from the given machine, stamping the
        /// operator fields from DepId, UserId and UserName. The method stops and returns 1 in two
        /// cases: when a log already exists for the template, or when the machine's group is not
        /// 1000000275. Otherwise it returns whatever ReportMarrowLogDAO.AddMarrow reports.
        /// </summary>
        public static int AddMarrow(int MachineId, long TemplateId, int DepId, long UserId, string UserName)
        {
            ReportMarrowLogDAO odao = new ReportMarrowLogDAO();
            // Checks for an existing log before any lookups, so a repeated call for the same
            // template returns at once and writes nothing.
            if (odao.CheckReportMarrowLogExists(-1L, TemplateId, null).Equals(1))
            {
                return 1;
            }
            SetMarItem(MachineId);
            ReportMarrowLog log = new ReportMarrowLog();
            ReportMarrow log2 = new ReportMarrow();
            IList<ReportMarItemLog> log3 = new List<ReportMarItemLog>();
            IList<ReportMarItem> log4 = new List<ReportMarItem>();
            // The cached barcode row for the template gives the sample log id. The sample in turn
            // gives the PatientId that is stamped on every item row.
            ReportBarcode barcode = new ReportBarcodeDAO().SearchSingleReportBarcode(TemplateId, "Cache");
            ReportSample sample = new ReportSampleDAO().SearchSingleReportSample(barcode.SampleLogId);
            InfoMachine machine = new InfoMachineDAO().SearchMachineIdInfo(MachineId);
            // The machine's GroupId is converted to int once for this check and again for the log.
            // Only the one group id passes; any other machine leaves the method returning 1.
            if (!Convert.ToInt32(machine.GroupId).Equals(1000000275))
            {
                return 1;
            }
            log.GroupId = Convert.ToInt32(machine.GroupId);
            log.GroupName = new DictGroupDAO().SearchSingleDictGroup(machine.GroupId).Name;
            // Each record type draws its id from BasCommon.GetSerialNumber with its own argument,
            // and the rows are linked by these ids.
            log.Id = BasCommon.GetSerialNumber(360);
            log.ReportBarcodeId = TemplateId;
            log2.Id = BasCommon.GetSerialNumber(0x169);
            log2.OperaDepId = DepId;
            log2.OperaId = UserId;
            log2.OperaName = UserName;
            log2.OperaTime = DateTime.Now;
            log2.ReportBarcodeId = TemplateId;
            // Links the header row to the log row through the log's newly drawn id.
            log2.ReportMarrowLogId = log.Id;
            log2.Status = 1;
            log2.Type = 0;
            // The items written are those CacheInfo lists for this machine and group. An empty
            // result still produces the log and header rows, with empty item lists.
            IList<SearchMachineGroupItemAllInfo> machineGroupItem = CacheInfo.GetMachineGroupItem(MachineId, log.GroupId);
            using (IEnumerator<SearchMachineGroupItemAllInfo> enumerator = machineGroupItem.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    SearchMachineGroupItemAllInfo single2 = enumerator.Current;
                    ReportMarItemLog item = new ReportMarItemLog();
                    ReportMarItem item2 = new ReportMarItem();
                    log3.Add(item);
                    log4.Add(item2);
                    // Each loop pass calls SetMarItem again, which re-reads the machine overrides,
                    // and then looks up the current group item by ItemId.
                    List<MarItemLog> source = SetMarItem(MachineId).Where<MarItemLog>(key => key.ItemId.Equals(single2.ItemId)).ToList<MarItemLog>();
                    string mean = "";
                    string standardDev = "";
                    // Mean and deviation stay empty strings unless exactly one merged entry
                    // matches the item.
                    if (source.Count.Equals(1))
                    {
                        mean = source[0].Mean;
                        standardDev = source[0].StandardDev;
                    }
                    item.Expression = single2.Expression;
                    // The item log takes its expression, name (from ItemAlias) and unit from the
                    // group item, not from the default table. The table only supplies mean and
                    // deviation.
                    item.Id = BasCommon.GetSerialNumber(0x16a);
                    item.ItemId = single2.ItemId;
                    item.ItemName = single2.ItemAlias;
                    item.Mean = mean;
                    item.PatientId = sample.PatientId;
                    item.ReportBarcodeId = TemplateId;
                    item.StandardDev = standardDev;
                    item.Unit = single2.ItemUnit;
                    item2.Id = BasCommon.GetSerialNumber(0x16b);
                    item2.OperaDepId = DepId;
                    item2.OperaId = UserId;
                    item2.OperaName = UserName;
                    item2.OperaTime = DateTime.Now;
                    item2.ReportBarcodeId = TemplateId;
                    // Pairs each item row with its item log through the log's id, mirroring how
                    // the header row points to the marrow log.
                    item2.ReportMarItemLogId = item.Id;
                    item2.Status = 1;
                    item2.Type = 0;
                }
            }
            // The barcode object is reused as the update payload, with its Id forced to TemplateId
            // before the save.
            barcode.Id = TemplateId;
            barcode.GroupIdAll = "1000000275";
            barcode.GroupNameAll = "骨髓检查";
            barcode.GroupIdAll = "null";
            barcode.GroupNameAll = "null";
            // Everything is passed in one DAO call, so the log, header, item logs, item rows and
            // barcode are written together.
            return odao.AddMarrow(TemplateId, barcode, log, log2, log3, log4);
        }

        /// <summary>
        /// Creates file records for every file attached to ApplyId and links each file to
        /// TemplateId. It returns the DomFileDAO upload result, where anything other than 1 is
        /// logged as an error. If the apply has no files, all lists stay empty and the upload is
        /// still called.
        /// </summary>
        public static int AddApplyFile(long ApplyId, long TemplateId, int DepId, long UserId, string UserName)
        {
            // The time limit derived from ApplyId is passed to every query below, so all lookups
            // use the same range.
            string timeLimit = Util.GetTimeLimit(ApplyId);
            IList<GetDomFileApplyAllInfo> domFileApplyAllInfo = new DomFileApplyDAO().GetDomFileApplyAllInfo(new List<long> { ApplyId }, timeLimit);
            IList<DomFilePathology> domFilePathology = new List<DomFilePathology>();
            IList<DomFilePathology> list3 = new List<DomFilePathology>();
            int num = -1;
            DomFileDAO odao = new DomFileDAO();
            IList<DomFile> file = new List<DomFile>();
            IList<DomFileLog> log = new List<DomFileLog>();
            IList<DomFileUser> list5 = new List<DomFileUser>();
            foreach (GetDomFileApplyAllInfo info in domFileApplyAllInfo)
            {
                // A new code is drawn first and then replaced when exactly one existing file
                // matches the name. The name used is the file name with TemplateId appended, so a
                // re-upload for the same template reuses the earlier FileCode.
                long serialNumber = BasCommon.GetSerialNumber(0x11a);
                IList<DomFile> domFileInfo = odao.GetDomFileInfo(-1L, null, null, -1L, info.FileName + TemplateId, timeLimit);
                if (domFileInfo.Count.Equals(1))
                {
                    serialNumber = domFileInfo[0].FileCode;
                }
                DomFile item = new DomFile();
                item.DepId = DepId;
                item.FileCode = serialNumber;
                item.FolderId = num;
                // The record id is always new, even when FileCode is reused, so each call adds new
                // file rows instead of editing old ones.
                item.Id = BasCommon.GetSerialNumber(0x11a);
                item.Location = info.Location;
                item.Name = info.FileName;
                item.Note = "";
                // Pinyin and Wubi lookup codes are derived from the file name.
                PyWbCode pYWBCode = PyWbCode.GetPYWBCode(info.FileName);
                item.PyName = pYWBCode.PYCode;
                item.WbCode = pYWBCode.WBCode;
                item.Version = "";
                file.Add(item);
                DomFileLog log2 = new DomFileLog();
                // The log row and user row both point at the new file id. The user row also copies
                // FileCode, so the access grant follows the shared code.
                log2.FileId = item.Id;
                log2.Id = BasCommon.GetSerialNumber(0x11d);
                log2.OperaDepId = DepId;
                log2.OperaId = UserId;
                log2.OperaName = UserName;
                log2.OperaTime = BasCommon.GetCurrentDateTime();
                log2.Status = 1;
                log2.Type = 0;
                log.Add(log2);
                DomFileUser user = new DomFileUser();
                user.FileCode = item.FileCode;
                user.Id = BasCommon.GetSerialNumber(0x11c);
                user.RelId = item.Id;
                user.Status = 1;
                user.Type = 1;
                user.UserId = UserId;
                user.CreateTime = BasCommon.GetCurrentDateTime();
                list5.Add(user);
                // Existing links for this file code and template are recast as ComparerM values of
                // template id, status and link id. This lets them be compared with the desired
                // state below.
                List<ComparerM> list6 = new DomFilePathologyDAO().GetDomFilePathologyInfo(-1L, serialNumber, TemplateId, null, null, timeLimit).Select<DomFilePathology, ComparerM>(key => new ComparerM(TemplateId, (int) key.Status, key.Id)).ToList<ComparerM>();
                IList<ComparerM> source = new List<ComparerM>();
                // The desired state is a single active link to TemplateId. The -1 id marks it as
                // not yet stored; real ids come from the existing rows.
                source.Add(new ComparerM(TemplateId, 1, -1L));
                // Desired entries with no existing match are to be inserted. For example, with no
                // stored links, list6 is empty and this yields the one desired entry.
                List<ComparerM> list8 = source.Except<ComparerM>(list6, new ComparerMethod()).ToList<ComparerM>();
                // Existing links that don't match the desired entry are to be marked with status
                // 0.
                List<ComparerM> list9 = list6.Except<ComparerM>(source, new ComparerMethod()).ToList<ComparerM>();
                // Existing links that match the desired entry are set back to status 1. Like
                // Except, Intersect also drops entries that ComparerMethod treats as equal, so
                // only the first of such duplicates is updated.
                List<ComparerM> list10 = list6.Intersect<ComparerM>(source, new ComparerMethod()).ToList<ComparerM>();
                foreach (ComparerM item4 in list8)
                {
                    // New link rows get a fresh id and take their template id from the comparer
                    // key. They are collected in list3, which is the insert list.
                    list3.Add(new DomFilePathology { Id = BasCommon.GetSerialNumber(0x1db), ReportBarcodeId = item4.Key, Status = 1, FileCode = serialNumber, Type = 1 });
                }
                foreach (ComparerM item3 in list9)
                {
                    // Status changes carry only the id, status and type; the DAO receives them in
                    // domFilePathology, separate from the inserts.
                    domFilePathology.Add(new DomFilePathology { Id = item3.Id, Status = 0, Type = 1 });
                }
                foreach (ComparerM item2 in list10)
                {
                    domFilePathology.Add(new DomFilePathology { Id = item2.Id, Status = 1, Type = 1 });
                }
            }
            string msg = "";
            // All files, logs, user grants, link updates and link inserts from every apply file go
            // to the upload in one call. Any failure message comes back through msg.
            int num5 = new DomFileDAO().UploadFileByPathology(file, log, list5, domFilePathology, list3, out msg);
            if (!num5.Equals(1))
            {
                // A failure is written to the error log, and the result is still returned
                // unchanged to the caller.
                LogUtil.WriteErrorLog(msg, "Machine/AddApplyFile");
            }
            return num5;
        }

        /// <summary>
        /// Row shape of the default table and of SetMarItem's output. Every field is a string
        /// except ItemId, so blanks and ranges fit.
        /// </summary>
        public class MarItemLog
        {
            public int ItemId { get; set; }

            /// <summary>
            /// Unit is not set anywhere in this file; report units come from the machine group
            /// items instead.
            /// </summary>
            public string Unit { get; set; }

            public string Mean { get; set; }

            public string StandardDev { get; set; }
        }

        /// <summary>
        /// Pairs a list of group ids with a list of reference entries in one object.
        /// </summary>
        public class MarrowReportData
        {
            public IList<int> GroupId { get; set; }

            public IList<MarItemLog> MarItem { get; set; }
        }
    }
}
