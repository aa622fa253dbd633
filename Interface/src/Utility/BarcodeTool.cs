/*
 * Builds PDF label streams for a list of barcode IDs. Before any label is built, it passes -1 and
 * each barcode to ReportBarcodeLogDAO.PDbaBackBusinessTables. Then, for each barcode, it refills
 * one shared typed dataset with that barcode's patient, application and hospital rows and renders
 * the dataset through CrystalReportPrint. When the hospital's per-machine option applies, one PDF
 * is rendered per barcode, machine and profession, repeated by the print count. Otherwise one PDF
 * is rendered per barcode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using Code128Convert;
using Data.Common;
using Data.DAO;
using System.Data;
using Data.Model;
using RepData.PrintBarcode;

namespace Interface.Utility
{
    public class BarcodeTool
    {
        /// <summary>
        /// 生成单向试管标签
        /// </summary>
        public static IList<Stream> GenerateBarcode(int HspId, IList<long> BarcodeIdList)
        {
            // The result of checking the hospital's BARCODE_PRINT_MACHINE setting against the
            // 按照仪器增设 option decides whether labels are split per machine further down.
            bool isAnimal = BasCommon.CheckHspConfig("BARCODE_PRINT_MACHINE", HspId, (short)BCodeWays.条码增设方式.按照仪器增设);

            // This loop finishes for every barcode before the first label is built.
            foreach(long Barcode in BarcodeIdList)
            {
                ReportBarcodeLogDAO backDao = new ReportBarcodeLogDAO();
                backDao.PDbaBackBusinessTables(-1, Barcode);
            }
             
            IList<Stream> res = new List<Stream>();
            // One dataset is reused for all barcodes, so its tables are cleared at the start of
            // each pass.
            PrintBarcodeDataSet ds = new PrintBarcodeDataSet();
            foreach (long barcode in BarcodeIdList)
            {
                ds.患者基本信息.Clear();
                ds.申请信息.Clear();
                ds.医院信息.Clear();
                ds._申请_仪器组合.Clear();

                // The DAOs take lists, so a one-element list limits every query to the current
                // barcode.
                List<long> barcodeId = new List<long>() { barcode };
                IList<InspApplyPrintPatient> result = new InspApplyDAO().ApplyPrintPatient(barcodeId, null);
                foreach (InspApplyPrintPatient item in result)
                {
                    // Arguments are positional and follow the column order of 患者基本信息. IdHspOut
                    // fills two columns and one column gets an empty string.
                    ds.患者基本信息.Add患者基本信息Row
                        (
                        item.PatientName,
                        item.Sex,
                        item.SampleId + "",
                        item.IdCard,
                        item.Remarks,
                        item.Age,
                        item.PatientType + "",
                        item.Diagnosis,
                        item.OperateName,
                        item.DepName,
                        item.OpenTime.ToString("yyyy-MM-dd HH:mm:ss"),
                        item.IdHspOut,
                        item.BedNo,
                        item.BarcodeId + "",
                        item.SupportFree + "",
                        item.FastFlag + "",
                        item.IdHspOut,
                        item.PatientId,
                        item.HspId + "",
                        "",
                        item.ApplyDoc,
                        item.PetTypeName,
                        item.BreedTypeName,
                        item.DealersName
                        );
                }

                IList<InspApplyPrintBarcode> result2 = new InspApplyDAO().ApplyPrintBarcode(barcodeId);
                foreach (InspApplyPrintBarcode item in result2)
                {
                    // The barcode goes in three times: as plain text, through
                    // CrystalReportPrint.ToBarcodeType, and through CrystalReportPrint.GetBarcode.
                    ds.申请信息.Add申请信息Row
                        (
                        item.Id + "",
                        item.SampleId + "",
                        item.IdHspOut + "",
                        item.SampleName,
                        item.SampleFomartName,
                        item.FeeNames,
                        item.Barcode + "",
                        CrystalReportPrint.ToBarcodeType(item.Barcode + ""),
                        item.TubeName,
                        CrystalReportPrint.GetBarcode(item.Barcode),
                        item.RelBarcode
                        );
                }
                // Hospital IDs come from the patient rows. With no patient rows, no hospital rows
                // are added.
                List<string> patientHsp = result.Select(key => key.HspId + "").ToList();
                IList<InfoHspName> nameResult = new InfoHspDAO().SearchNameByHsp(patientHsp);
                foreach (InfoHspName item in nameResult)
                {
                    ds.医院信息.Add医院信息Row(item.Name, item.Province, item.Id + "");
                }

                if (isAnimal)
                {
                    //按照仪器拆解
                    IList<GetFeeGroupNameByBarcode> inspApplyGroupList = new InspApplyGroupDAO().GetFeeGroupNameByBarcode(barcodeId, null, HspId);
                    // Both dictionaries use the same key, BarcodeId_MachineName_ProfName, for
                    // example "1001_M1_Chem". One collects group aliases and the other collects
                    // print counts.
                    IDictionary<string, List<string>> BarGroupDic = new Dictionary<string, List<string>>();
                    IDictionary<string, List<short>> BarGroupDic2 = new Dictionary<string, List<short>>();
                    foreach (GetFeeGroupNameByBarcode item in inspApplyGroupList)
                    {
                        // Groups for which this check returns 1 are skipped, so they appear on no
                        // label.
                        int flag = new MachineGroupDAO().CheckGroupIdByMachineIdNoPrint(item.MachineId, item.GroupId);
                        if (flag.Equals(1))
                        {
                            continue;
                        }
                        else
                        {
                            if (!BarGroupDic.ContainsKey(item.BarcodeId + "_" + item.MachineName + "_" + item.ProfName))
                            {
                                BarGroupDic.Add(item.BarcodeId + "_" + item.MachineName + "_" + item.ProfName, new List<string>());
                            }
                            if (!BarGroupDic2.ContainsKey(item.BarcodeId + "_" + item.MachineName + "_" + item.ProfName))
                            {
                                BarGroupDic2.Add(item.BarcodeId + "_" + item.MachineName + "_" + item.ProfName, new List<short>());
                            }
                            BarGroupDic[item.BarcodeId + "_" + item.MachineName + "_" + item.ProfName].Add(item.GroupAlias);
                            BarGroupDic2[item.BarcodeId + "_" + item.MachineName + "_" + item.ProfName].Add(item.MachinePrintCount);
                        }
                    }
                    // Counts the labels made so far for each barcode, so that they are numbered 1,
                    // 2 and so on.
                    IDictionary<long, int> BarGroupDicSum = new Dictionary<long, int>();
                    foreach (string key in BarGroupDic.Keys)
                    {
                        // Cleared for each key, so each PDF carries a single machine row.
                        ds._申请_仪器组合.Clear();
                        // This parsing requires that no part of the key contains '_'. Otherwise
                        // the indexes pick up the wrong pieces.
                        string[] keySplit = key.Split('_');
                        string barcode2 = keySplit[0];
                        string prof_name = keySplit[2];
                        string MachineName = keySplit[1];
                        string groupstr = String.Join(",", BarGroupDic[key]);
                        if (!BarGroupDicSum.ContainsKey(long.Parse(barcode2)))
                        {
                            BarGroupDicSum.Add(long.Parse(barcode2), 0);
                        }
                        // For example, keys 1001_A_X and then 1001_B_Y produce num values "1" and
                        // "2".
                        BarGroupDicSum[long.Parse(barcode2)] = BarGroupDicSum[long.Parse(barcode2)] + 1;
                        string num = BarGroupDicSum[long.Parse(barcode2)] + "";
                        ds._申请_仪器组合.Add_申请_仪器组合Row(barcode2, prof_name, groupstr, num, MachineName);
                        // Inside this branch isAnimal is true, so the 仪器-院内条码单 report is used.
                        Stream now = new CrystalReportPrint().CreatePDF(isAnimal ? "仪器-院内条码单" : "院内条码单", ds);
                        // The largest print count among the key's groups sets the copies: counts
                        // {2,3} give 3. A negative maximum becomes 1, and zero adds no copy.
                        short howmany = BarGroupDic2[key].Max();
                        if (howmany < 0)
                        {
                            howmany = 1;
                        }
                        for (int i = 0; i < howmany; i++)
                        {
                            // The list holds the same Stream object each time, not separate
                            // copies.
                            res.Add(now);
                        }
                    }
                }
                else
                {
                    // Here isAnimal is false, so one 院内条码单 PDF is made per barcode.
                    Stream now = new CrystalReportPrint().CreatePDF(isAnimal ? "仪器-院内条码单" : "院内条码单", ds);
                    res.Add(now);
                }

            }

            return res;
        }
    }
}
