/*
 * Synchronises goods master data and purchase orders between this system and an external software
 * identified by Soft, using the InfBasRel mapping to turn external ids into local ones and back.
 * UpdateGdsInfo finds or creates each lookup record a goods-buyer combination needs (buyer, type,
 * unit, basis, size, factory, goods info) and returns the local GdsBuyers id as the text of the
 * reply message. The AddGdsBuyInfo overload without a purchase plan calls UpdateGdsInfo first and
 * parses that id back out of the message. It then writes a purchase, its detail and an optional
 * InfInspRel sync record in one DAO call. GetGdsBuyInfo reads the purchases awaiting sync and maps
 * local ids back to external ones, while the BuyId overload records a partial or full receipt
 * against an existing purchase.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System;
using System.Collections.Generic;

namespace Interface.Service
{
    /// <summary>
    /// 物品Service
    /// </summary>
    public class GdsService
    {
        /// <summary>
        /// 物品信息更新
        /// </summary>
        public static ReturnDTO UpdateGdsInfo(RequestUpdateGdsInfoData updateGdsInfo, int Soft)
        {
            ReturnDTO ret = new ReturnDTO();           

            // The same DAO instance serves the six-name lookup, and in the existing-record branch
            // it also serves the fetch and the update.
            GdsBuyersDAO gdsBuyersIndexDAO = new GdsBuyersDAO();

            int depId = 0;
            // Type 1 maps an external department id to a local one, and zero means no mapping
            // exists. In that case the raw DepId is used, so it must then be numeric for
            // Convert.ToInt32. For example, DepId "12" with no mapping gives depId 12.
            long getDepId = new InfBasRelDAO().GetIdByTypeSoftRelId(1, Soft , updateGdsInfo.DepId);

            if (!getDepId.Equals(0))
            {
                depId = Convert.ToInt32(getDepId);
            }
            else
            {
                depId = Convert.ToInt32(updateGdsInfo.DepId);
            }

            //去除多余空格
            updateGdsInfo.BuyersName = updateGdsInfo.BuyersName.Trim();
            // All names are trimmed before any lookup, so names that differ only in outer spaces
            // match the same records. A null name field throws here.
            updateGdsInfo.GdsName = updateGdsInfo.GdsName.Trim();
            updateGdsInfo.SizeName = updateGdsInfo.SizeName.Trim();
            updateGdsInfo.UnitName = updateGdsInfo.UnitName.Trim();
            updateGdsInfo.TypeName = updateGdsInfo.TypeName.Trim();
            updateGdsInfo.FactoryName = updateGdsInfo.FactoryName.Trim();

            // Matching on all six names plus the department decides the path. With no match, every
            // missing piece and a new GdsBuyers row are created. With a match, only the price and
            // approval of the first hit are updated.
            IList<GetBuyerInfoByKey> gdsbuyerlist = gdsBuyersIndexDAO.GetBuyerInfoByKey(updateGdsInfo.BuyersName, updateGdsInfo.GdsName, updateGdsInfo.SizeName, updateGdsInfo.UnitName, updateGdsInfo.TypeName, updateGdsInfo.FactoryName, depId);

            if (gdsbuyerlist.Count.Equals(0))
            {
                // count is reused after each insert to re-read the new id. Any result other than 1
                // ends the method with State -1 and a message naming the table.
                int count = 0;
                //GdsBuyersInfo 操作
                long Buyersinfoid = 0;

                // The buyer is looked up by name alone, not by department, and zero means none
                // exists.
                Buyersinfoid = new GdsBuyersInfoDAO().GetGdsBuyersId(updateGdsInfo.BuyersName);
                if (Buyersinfoid.Equals(0))
                {
                    GdsBuyersInfo gdsbuyersinfo = new GdsBuyersInfo();
                    // PyWbCode supplies the PYCode and WBCode stored next to the name.
                    PyWbCode py = PyWbCode.GetPYWBCode(updateGdsInfo.BuyersName);
                    // Ids come from BasCommon.GetSerialNumber with a per-table key before the
                    // insert, so the new id is known in advance and used both for the check and
                    // for later rows.
                    gdsbuyersinfo.Id = BasCommon.GetSerialNumber(334);
                    gdsbuyersinfo.DepId = depId;
                    gdsbuyersinfo.Name = updateGdsInfo.BuyersName;
                    gdsbuyersinfo.Note = "";
                    gdsbuyersinfo.PyName = py.PYCode;
                    gdsbuyersinfo.Status = 1;
                    gdsbuyersinfo.WbCode = py.WBCode;

                    new GdsBuyersInfoDAO().InsertGdsBuyersInfo(gdsbuyersinfo);

                    count = new GdsBuyersInfoDAO().SearchGdsBuyersInfoCount(new List<long>() { gdsbuyersinfo.Id });
                    if (!count.Equals(1))
                    {
                        ret.State = -1;
                        ret.Message = "GdsBuyersInfo 添加错误";
                        return ret;
                    }
                    else
                    {
                        Buyersinfoid = gdsbuyersinfo.Id;
                    }
                }

                //BasDict 操作type
                short typeid = 0;

                // Type entries live in BasDict under class 1110. GetSubClassNo returns the
                // sub-class number for the name, or zero when absent. Convert.ToInt16 throws if
                // that number exceeds 32767.
                typeid = Convert.ToInt16(new BasDictDAO().GetSubClassNo(1110, updateGdsInfo.TypeName));
                //如果不存在，添加
                if (typeid.Equals(0))
                {
                    // A new entry takes the highest sub-class number plus one. If the highest type
                    // is 7, the new type gets 8. Reading it back by name then confirms the insert
                    // and yields that number.
                    int subclassno = new BasDictDAO().GetMaxSubClassNo(1110);
                    //添加type
                    new BasDictDAO().InsertBasDict(new BasDict() { ClassNo = 1110, ClassName = "物品类型", SubClassNo = subclassno + 1, SubClassName = updateGdsInfo.TypeName, Describe = "", Status = 1 });
                    typeid = Convert.ToInt16(new BasDictDAO().GetSubClassNo(1110, updateGdsInfo.TypeName));
                    if (typeid.Equals(0))
                    {
                        ret.State = -1;
                        ret.Message = "物品类型 添加错误";
                        return ret;
                    }
                }

                //BasDict 操作unit
                short unitid = 0;

                // Units follow the same find-or-add pattern under class 1111.
                unitid = Convert.ToInt16(new BasDictDAO().GetSubClassNo(1111, updateGdsInfo.UnitName));
                if (unitid.Equals(0))
                {
                    int subclassno = new BasDictDAO().GetMaxSubClassNo(1111);
                    //添加unit
                    new BasDictDAO().InsertBasDict(new BasDict() { ClassNo = 1111, ClassName = "物品单位", SubClassNo = subclassno + 1, SubClassName = updateGdsInfo.UnitName, Describe = "", Status = 1 });
                    unitid = Convert.ToInt16(new BasDictDAO().GetSubClassNo(1111, updateGdsInfo.UnitName));
                    if (unitid.Equals(0))
                    {
                        ret.State = -1;
                        ret.Message = "物品单位 添加错误";
                        return ret;
                    }
                }

                //GdsBasis
                int basisid = 0;
                // The basis is found by goods name alone. A new basis stores the type and unit
                // resolved above, so those two steps must run first.
                basisid = new GdsBasisDAO().GetGdsBasisId(updateGdsInfo.GdsName);
                if (basisid.Equals(0))
                {
                    GdsBasis gdsBasis = new GdsBasis();
                    PyWbCode pywb = PyWbCode.GetPYWBCode(updateGdsInfo.GdsName);

                    gdsBasis.EngName = updateGdsInfo.GdsEngName;
                    // GetSerialNumberSmall's result is narrowed to int because these tables use
                    // int ids.
                    gdsBasis.Id = Convert.ToInt32(BasCommon.GetSerialNumberSmall(278));
                    gdsBasis.Name = updateGdsInfo.GdsName;
                    gdsBasis.PyName = pywb.PYCode;
                    gdsBasis.WbCode = pywb.WBCode;
                    gdsBasis.ShortName = updateGdsInfo.GdsShortName;
                    gdsBasis.Status = 1;
                    gdsBasis.Type = typeid;
                    gdsBasis.Unit = unitid;
                    new GdsBasisDAO().InsertGdsBasis(gdsBasis);
                    count = new GdsBasisDAO().SearchGdsBasisCount(new List<long>() { gdsBasis.Id });
                    if (!count.Equals(1))
                    {
                        ret.State = -1;
                        ret.Message = "GdsBasis 添加错误";
                        return ret;
                    }
                    else
                    {
                        basisid = gdsBasis.Id;
                    }
                }

                //GdsSize 基础数据规格
                int sizeid = 0;
                // The size record is found by size name, independent of the goods.
                sizeid = new GdsSizeInfoDAO().GetGdsSizeId(updateGdsInfo.SizeName);
                if (sizeid.Equals(0))
                {
                    GdsSizeInfo size = new GdsSizeInfo();
                    size.Id = Convert.ToInt32(BasCommon.GetSerialNumberSmall(152));
                    size.Name = updateGdsInfo.SizeName;
                    size.Status = 1;
                    new GdsSizeInfoDAO().InsertGdsSizeInfo(size);
                    count = new GdsSizeInfoDAO().SearchGdsSizeInfoCount(new List<long>() { size.Id });
                    if (!count.Equals(1))
                    {
                        ret.State = -1;
                        ret.Message = "GdsSizeInfo 添加错误";
                        return ret;
                    }
                    else
                    {
                        sizeid = size.Id;
                    }
                }

                //GdsSize 物品规格（同于采购）
                long gdssizecount = new GdsSizeDAO().CheckGdsSizeExists(null, new List<int>() { sizeid }, new List<int>() { basisid }, null);
                if (gdssizecount.Equals(0))
                {
                    GdsSize gdsSize = new GdsSize();
                    gdsSize.GdsBasisId = basisid;
                    gdsSize.Id = Convert.ToInt32(BasCommon.GetSerialNumberSmall(275));
                    gdsSize.SizeId = sizeid;
                    gdsSize.Status = 1;
                    new GdsSizeDAO().InsertGdsSize(gdsSize);
                    count = new GdsSizeDAO().SearchGdsSizeCount(new List<long>() { gdsSize.Id });
                    if (!count.Equals(1))
                    {
                        ret.State = -1;
                        ret.Message = "GdsSize 添加错误";
                        return ret;
                    }
                }

                //GdsFactory 基础数据厂商
                int factoryid = 0;
                // The factory is found by name. Its id, existing or new, goes into
                // GdsBuyers.Factory.
                factoryid = new GdsFactoryInfoDAO().GetGdsFactoryId(updateGdsInfo.FactoryName);
                if (factoryid.Equals(0))
                {
                    GdsFactoryInfo factoryInfo = new GdsFactoryInfo();
                    factoryInfo.Id = Convert.ToInt32(BasCommon.GetSerialNumberSmall(151));
                    factoryInfo.Name = updateGdsInfo.FactoryName;
                    factoryInfo.Status = 1;
                    new GdsFactoryInfoDAO().InsertGdsFactoryInfo(factoryInfo);
                    count = new GdsFactoryInfoDAO().SearchGdsFactoryInfoCount(new List<long>() { factoryInfo.Id });
                    if (!count.Equals(1))
                    {
                        ret.State = -1;
                        ret.Message = "GdsFactoryInfo 添加错误";
                        return ret;
                    }
                    else
                    {
                        factoryid = factoryInfo.Id;
                    }
                }

                //GdsInfo 操作
                long gdsinfoCount = new GdsInfoDAO().CheckGdsInfoExists(null, new List<int>() { basisid }, null, null, null, null, null, null, new List<int>() { depId });
                // GdsInfo is keyed by basis and department. A new row gets LimitOne 1 and
                // SaveCondition and SaveLocation -1.
                if (gdsinfoCount.Equals(0))
                {
                    GdsInfo info = new GdsInfo();
                    info.DepId = depId;
                    info.GdsBasisId = basisid;
                    info.Id = Convert.ToInt32(BasCommon.GetSerialNumberSmall(277));
                    info.LimitOne = 1;
                    info.Note = "";
                    info.SaveCondition = -1;
                    info.SaveLocation = -1;
                    info.Status = 1;
                    new GdsInfoDAO().InsertGdsInfo(info);
                    count = new GdsInfoDAO().SearchGdsInfoCount(new List<long>() { info.Id });
                    if (!count.Equals(1))
                    {
                        ret.State = -1;
                        ret.Message = "GdsInfo 添加错误";
                        return ret;
                    }
                }

                GdsBuyers indexData = new GdsBuyers();
                indexData.Approval = updateGdsInfo.Approval;
                indexData.BuyersId = Buyersinfoid;
                indexData.DepId = depId;
                indexData.Factory = factoryid;
                indexData.GdsBasisId = basisid;
                indexData.Id = BasCommon.GetSerialNumber(336);
                // A price of -1 is stored as 0; any other price is kept as sent. For example, -1
                // becomes 0 and 12.5 stays 12.5.
                indexData.Price = updateGdsInfo.Price.Equals(-1) ? 0 : updateGdsInfo.Price;
                indexData.Size = sizeid;
                indexData.Status = 1;
                indexData.Unit = unitid;

                //同步记录
                InfBasRel INF = new InfBasRel();
                // The sync record reuses the new GdsBuyers id and stores the external GdsBuyersId
                // under type 4. GetGdsBuyInfo later reads that key back and splits it on
                // underscores. InsertGdsBuyers writes both rows, and a return of 1 counts as
                // success.
                INF.Id = indexData.Id;
                INF.RelId = updateGdsInfo.GdsBuyersId;
                INF.Type = 4;
                INF.SoftId = Soft;
                count = new GdsBuyersDAO().InsertGdsBuyers(indexData, INF);
                if (!count.Equals(1))
                {
                    ret.State = -1;
                    ret.Message = "GdsBuyers 添加错误";
                    return ret;
                }
                else
                {
                    ret.State = 1;
                    // On success the message holds only the numeric id. AddGdsBuyInfo parses it
                    // with Convert.ToInt64, so any added text would break that caller.
                    ret.Message = indexData.Id.ToString();
                    return ret;
                }
            }
            else
            {
                // Only the first match is used, and it is read again in full before the update.
                GdsBuyers gdsBuyersData = gdsBuyersIndexDAO.SearchSingleGdsBuyers(gdsbuyerlist[0].Id);

                // Both variables point to the same object, so the id put in the reply is that of
                // the updated row. In this branch the price is written exactly as sent, without
                // the create branch's -1 to 0 mapping.
                GdsBuyers newgdsBuyersData = gdsBuyersData;

                newgdsBuyersData.Price = updateGdsInfo.Price;
                newgdsBuyersData.Approval = updateGdsInfo.Approval;

                if (gdsBuyersIndexDAO.UpdateGdsBuyers(newgdsBuyersData).Equals(1))
                {
                    ret.State = 1;
                    ret.Message = gdsBuyersData.Id.ToString();
                    return ret;
                }
                else
                {
                    ret.State = -1;
                    ret.Message = "GdsBuyers 修改错误";
                    return ret;
                }

            }
        }
        /// <summary>
        /// 采购接口
        /// </summary>
        public static IList<GetGdsBuyInfoData> GetGdsBuyInfo(int Soft)
        {
            IList<GetGdsBuyInfoData> buyInfolist = new List<GetGdsBuyInfoData>();
            InfBasRelDAO infBasRelDAO = new InfBasRelDAO();
            // NeedSynchGdsBuyInfo selects the purchases to send to this Soft. Each one becomes a
            // reply item unless its goods-buyer has no mapping.
            IList<NeedSynchGdsBuyInfo> buyList = new GdsBuyDAO().NeedSynchGdsBuyInfo(Soft);
            foreach (NeedSynchGdsBuyInfo buy in buyList)
            {
                GetGdsBuyInfoData buyInfo = new GetGdsBuyInfoData();

                buyInfo.AuditDate = buy.AuditDate.ToString("yyyy-MM-dd HH:mm");

                string auditId = "";
                // Type 2 reverse-maps a local user id to the external one. A null or empty result
                // falls back to the local id as text.
                auditId = infBasRelDAO.GetRelIdByTypeSoftId(2, Soft, buy.AuditId);
                if (auditId == null)
                {
                    auditId = "";
                }
                if (auditId.Equals(""))
                {
                    auditId = buy.AuditId.ToString();
                }
                buyInfo.AuditId = auditId;

                string gdsbuyer = "";
                // A purchase whose goods-buyer has no type 4 mapping is skipped entirely, because
                // the external goods, buyer and factory ids come only from that key.
                gdsbuyer = infBasRelDAO.GetRelIdByTypeSoftId(4, Soft, buy.GdsBuyersId);

                if (gdsbuyer == null || gdsbuyer.Equals(""))
                {
                    continue;
                }

                // The key is built in AddGdsBuyInfo as GdsId_BuyersId_FactoryId. For example,
                // "A1_B2_C3" gives GdsId A1, BuyersId B2 and FactoryId C3. A key with fewer than
                // three parts throws IndexOutOfRangeException.
                string[] array = gdsbuyer.Split('_');

                buyInfo.BuyersId = array[1];
                buyInfo.GdsId = array[0];
                buyInfo.FactoryId = array[2];

                buyInfo.BuyersName = buy.BuyersName;
                buyInfo.BuyId = buy.BuyId;
                buyInfo.CreateDate = buy.CreateTime.ToString("yyyy-MM-dd HH:mm");

                string createDepId = "";
                // The creating department is reverse-mapped with type 1, falling back to the local
                // id as text.
                createDepId = infBasRelDAO.GetRelIdByTypeSoftId(1, Soft, buy.CreateDepId);
                if (createDepId == null)
                {
                    createDepId = "";
                }
                if (createDepId.Equals(""))
                {
                    createDepId = buy.CreateDepId.ToString();
                }
                buyInfo.CreateDepId = createDepId;

                string createId = "";
                // The creator is mapped as a user with type 2, just as the auditor is.
                createId = infBasRelDAO.GetRelIdByTypeSoftId(2, Soft, buy.CreateId);
                if (createId == null)
                {
                    createId = "";
                }
                if (createId.Equals(""))
                {
                    createId = buy.CreateId.ToString();
                }
                buyInfo.CreateId = createId;

                buyInfo.FactoryName = buy.Factory;
                buyInfo.GdsName = buy.GdsName;
                // LatestDate is sent as a date only, while the audit and create times include
                // hours and minutes.
                buyInfo.LatestDate = buy.LatestDate.ToString("yyyy-MM-dd");
                buyInfo.Level = buy.Level;
                buyInfo.Note = buy.Note;
                buyInfo.Number = buy.Number;
                buyInfo.Price = buy.Price;

                buyInfo.Size = buy.Size; //规格
                buyInfo.Unit = buy.Unit;
                buyInfolist.Add(buyInfo);
            }
            // The list is empty when no purchase needs sync or none has a goods-buyer mapping.
            return buyInfolist;
        }

        /// <summary>
        /// 采购接口，无采购计划
        /// </summary>
        public static ReturnDTO AddGdsBuyInfo(int Soft, RequestAddGdsBuyInfoData addGdsBuyInfoData)
        {
            ReturnDTO ret = new ReturnDTO();
            int depId = 0;//申请科ID

            // The department is mapped the same way as in UpdateGdsInfo, falling back to the raw
            // DepId.
            long getDepId = new InfBasRelDAO().GetIdByTypeSoftRelId(1, Soft, addGdsBuyInfoData.DepId);

            if (!getDepId.Equals(0))
            {
                depId = Convert.ToInt32(getDepId);
            }
            else
            {
                depId = Convert.ToInt32(addGdsBuyInfoData.DepId);
            }

            // The department's hospital id selects which GDS_FACTORY_CODE setting applies further
            // down.
            int hspId = new InfoDepDAO().SearchSingleInfoDep(depId).HspId;

            long confirmId = -1;
            string confirmName = "";
            // An unmapped confirming user leaves confirmId at -1 with an empty name, and the
            // purchase is still written.
            long getCFMId = new InfBasRelDAO().GetIdByTypeSoftRelId(2, Soft, addGdsBuyInfoData.ConfirmUser); //验收人

            if (!getCFMId.Equals(0))
            {
                confirmId = Convert.ToInt64(getCFMId);
                confirmName = new InfoUserDAO().SearchSingleInfoUserNameById(confirmId);
            }

            long auditId = -1;
            string auditName = "";
            // The audit user also becomes CreateId, so an unmapped auditor stores -1 in both
            // fields.
            long getADTId = new InfBasRelDAO().GetIdByTypeSoftRelId(2, Soft, addGdsBuyInfoData.AuditUser); //操作人

            if (!getADTId.Equals(0))
            {
                auditId = Convert.ToInt64(getADTId);
                auditName = new InfoUserDAO().SearchSingleInfoUserNameById(auditId);
            }

            RequestUpdateGdsInfoData updateGdsInfo = new RequestUpdateGdsInfoData();
            updateGdsInfo.Approval = addGdsBuyInfoData.Approval;
            updateGdsInfo.BuyersName = addGdsBuyInfoData.BuyersName;
            updateGdsInfo.DepId = addGdsBuyInfoData.DepId;
            updateGdsInfo.FactoryName = addGdsBuyInfoData.FactoryName;
            updateGdsInfo.GdsEngName = addGdsBuyInfoData.GdsEngName;
            updateGdsInfo.GdsName = addGdsBuyInfoData.GdsName;
            updateGdsInfo.GdsNote = "";
            updateGdsInfo.GdsShortName = addGdsBuyInfoData.GdsShortName;
            updateGdsInfo.Price = addGdsBuyInfoData.Price;
            updateGdsInfo.SizeName = addGdsBuyInfoData.SizeName;
            updateGdsInfo.TypeName = addGdsBuyInfoData.TypeName;
            updateGdsInfo.UnitName = addGdsBuyInfoData.UnitName;
            // This composite key is what GetGdsBuyInfo later splits, so the field order and the
            // underscore separator must match there.
            updateGdsInfo.GdsBuyersId = addGdsBuyInfoData.GdsId + "_" + addGdsBuyInfoData.BuyersId + "_" + addGdsBuyInfoData.FactoryId;

            // Any non-success state from UpdateGdsInfo is replaced by a generic message, which
            // drops the specific table error.
            ret = UpdateGdsInfo(updateGdsInfo, Soft);
            if (!ret.State.Equals(1))
            {
                ret.State = -1;
                ret.Message = "物品基础设置有误";
                return ret;
            }
            // After a successful call the message is the GdsBuyers id, which is parsed here and
            // used to load the row.
            long buyid = Convert.ToInt64(ret.Message);

            GdsBuyersDAO gbdo = new GdsBuyersDAO();
            Data.Model.GdsBuyers GB = gbdo.SearchSingleGdsBuyers(buyid);

            //判断采购计划（无采购计划）是否存在同步过的信息
            InfInspRelDAO iir = new InfInspRelDAO();
            IList<short> iiType = new List<short>();
            iiType.Add(5);
            IList<int> iiSoft = new List<int>();
            iiSoft.Add(Soft);

            // With a non-empty RelId, an existing type 5 sync record for this Soft returns success
            // without inserting anything. Resending the same purchase therefore adds no duplicate,
            // though UpdateGdsInfo has already run. A null RelId throws here.
            if (!addGdsBuyInfoData.RelId.Equals(""))
            {
                IList<string> iiRelId = new List<string>();
                iiRelId.Add(addGdsBuyInfoData.RelId);
                if (!iir.CheckInfInspRelExists(-1, iiType, iiSoft, iiRelId).Equals(0))
                {
                    ret.State = 1;
                    ret.Message = "采购单（无采购计划）同步成功";
                    return ret;
                }
            }
            GdsBuy gdsBuy = new GdsBuy();
            gdsBuy.ApplyDepId = depId;
            gdsBuy.AuditDate = BasCommon.GetCurrentDateTime();
            gdsBuy.AuditId = auditId;
            gdsBuy.AuditName = auditName;
            gdsBuy.BuyersId = GB.BuyersId;
            gdsBuy.ConfirmDate = BasCommon.GetCurrentDateTime();
            gdsBuy.ConfirmId = confirmId;
            gdsBuy.ConfirmName = confirmName;
            gdsBuy.ConfirmNumber = addGdsBuyInfoData.Number;
            gdsBuy.CreateId = auditId;
            gdsBuy.CreateTime = BasCommon.GetCurrentDateTime();
            gdsBuy.DepId = depId;
            gdsBuy.Factory = GB.Factory;
            gdsBuy.GdsBasisId = GB.GdsBasisId;
            gdsBuy.GdsBuyersId = GB.Id;
            // This one id is shared by the purchase, the detail's BuyId and the sync record.
            gdsBuy.Id = BasCommon.GetSerialNumber(265);
            gdsBuy.LatestDate = BasCommon.GetCurrentDateTime();
            gdsBuy.Note = addGdsBuyInfoData.Note;
            gdsBuy.Number = addGdsBuyInfoData.Number;
            gdsBuy.Price = addGdsBuyInfoData.Price;
            gdsBuy.ProfId = -1;
            gdsBuy.Size = GB.Size;
            // The purchase is written as status 3 with ConfirmNumber equal to Number. That is the
            // status the receipt overload sets once the full quantity has arrived.
            gdsBuy.Status = 3;
            gdsBuy.Unit = GB.Unit;
            // When GDS_FACTORY_CODE is enabled for the hospital, the barcode comes from the
            // GdsBuyers Code. Otherwise it comes from the request.
            if (BasCommon.CheckHspConfig("GDS_FACTORY_CODE", hspId, 1))
            {
                gdsBuy.FactoryBarcode = GB.Code;
            }
            else
            {
                gdsBuy.FactoryBarcode = addGdsBuyInfoData.FactoryBarcode;
            }

            gdsBuy.BatchNumber = addGdsBuyInfoData.BatchNumber;
            // ValidityDay is parsed unconditionally here, so an empty or malformed value throws.
            // The receipt overload skips the parse when the value is empty.
            gdsBuy.ValidityDay = DateTime.Parse(addGdsBuyInfoData.ValidityDay);

            GdsBuyDetail gdsBuyDetail = new GdsBuyDetail();
            gdsBuyDetail.BuyId = gdsBuy.Id;
            gdsBuyDetail.ConfirmDate = BasCommon.GetCurrentDateTime();
            gdsBuyDetail.ConfirmId = confirmId;
            gdsBuyDetail.ConfirmName = confirmName;
            gdsBuyDetail.ConfirmNumber = addGdsBuyInfoData.Number;
            gdsBuyDetail.Status = 1;
            gdsBuyDetail.Id = BasCommon.GetSerialNumber(328);

            InfInspRel infInspRel = new InfInspRel();
            // The sync record is built only when there is an external RelId. Otherwise null is
            // passed, and InsertGdsBuy receives no sync record.
            if (!addGdsBuyInfoData.RelId.Equals(""))
            {
                infInspRel.CreateTime = BasCommon.GetCurrentDateTime();
                infInspRel.Id = gdsBuy.Id;
                infInspRel.RelId = addGdsBuyInfoData.RelId;
                infInspRel.SoftId = Soft;
                infInspRel.Type = 5;
            }
            else
            {
                infInspRel = null;
            }

            // The purchase, its detail and the optional sync record go to the DAO in a single
            // call, and 1 means success.
            int result = new GdsBuyDAO().InsertGdsBuy(gdsBuy, gdsBuyDetail, infInspRel);

            if (result.Equals(1))
            {
                ret.State = 1;
                ret.Message = "采购单（无采购计划）同步成功" + gdsBuy.Id.ToString();
                return ret;
            }
            else
            {
                // On failure State carries the raw DAO result rather than -1.
                ret.State = result;
                ret.Message = "同步失败";
                return ret;
            }
        }


        /// <summary>
        /// 采购接口
        /// </summary>
        public static ReturnDTO AddGdsBuyInfo(int Soft, Int64 BuyId, string ConfirmUser
            ,string FactoryBarcode = "" ,decimal Number = 0 ,string BatchNumber = "" ,string ValidityDay = "")
        {
            ReturnDTO ret = new ReturnDTO();
            long confirmId = -1;
            string confirmName = "";
            // The confirming user is mapped as in the no-plan overload. Unmapped users stay -1
            // with an empty name.
            long getCFMId = new InfBasRelDAO().GetIdByTypeSoftRelId(2, Soft, ConfirmUser); //验收人

            if (!getCFMId.Equals(0))
            {
                confirmId = Convert.ToInt32(getCFMId);
                confirmName = new InfoUserDAO().SearchSingleInfoUserNameById(confirmId);
            }

            GdsBuy gdsBuyData = new GdsBuy();
            IList<GdsBuyDetail> gdsBuyDetaillist = new List<GdsBuyDetail>();
            GdsBuyDetail gdsBuyDetaildata = new GdsBuyDetail();

            GdsBuyDAO GBDAO = new GdsBuyDAO();
            // The existing purchase supplies the totals, goods fields and department that the
            // checks below rely on.
            GdsBuy GB = GBDAO.SearchSingleGdsBuy(BuyId, "Cache",-1);

            int hspId = new InfoDepDAO().SearchSingleInfoDep(GB.DepId).HspId;

            // A Number of 0 means receiving everything still outstanding. With 10 ordered and 4
            // confirmed, Number becomes 6.
            Number = Number.Equals(0) ? GB.Number - GB.ConfirmNumber : Number; 
            // Tools.CheckNumber judges the quantity against the purchase's goods-buyer, size,
            // buyer, factory, basis and department. A false result rejects the receipt.
            if (!Interface.Utility.Tools.CheckNumber(GB.GdsBuyersId, GB.Size, GB.BuyersId, GB.Factory, GB.GdsBasisId, Number, GB.DepId))
            {
                ret.State = -1;
                ret.Message = "数量不合法";
                return ret;
            }

            IList<short> STAType = new List<short>();
            STAType.Add(1);
            // Only purchases in status 1 may be received. Otherwise the method returns the message
            // text without setting State here.
            long count = GBDAO.CheckGdsBuyExists(BuyId, null, null, null, null, -1, -1, STAType, -1, null, null, null);
            if (count.Equals((long)0))
            {
                ret.Message = "采购单状态有变";
                return ret;
            }

            // gdsBuyData holds only the id and the fields being changed, and that partial object
            // is passed to UpdateGdsBuy.
            gdsBuyData.Id = BuyId;
            if (BasCommon.CheckHspConfig("GDS_FACTORY_CODE", hspId, 1))
            {
                gdsBuyData.FactoryBarcode = new GdsBuyersDAO().SearchSingleGdsBuyers(GB.GdsBuyersId).Code;
            }
            else
            {
                gdsBuyData.FactoryBarcode = FactoryBarcode;
            }

            gdsBuyData.ConfirmDate = BasCommon.GetCurrentDateTime();
            gdsBuyData.ConfirmId = confirmId;
            gdsBuyData.ConfirmName = confirmName;

            // An empty ValidityDay leaves the field unset, while a malformed value throws from
            // DateTime.Parse.
            if (!string.IsNullOrEmpty(ValidityDay))
            {
                gdsBuyData.ValidityDay = DateTime.Parse(ValidityDay);
            }
            gdsBuyData.BatchNumber = BatchNumber;

            // The running total may not exceed the ordered quantity. With 10 ordered and 4
            // confirmed, receiving 7 gives 11, so the receipt is rejected.
            if (GB.ConfirmNumber + Number <= GB.Number)
            {
                gdsBuyData.ConfirmNumber = GB.ConfirmNumber + Number;
            }
            else
            {
                ret.State = -1;
                ret.Message = "实际到货数量有误";
                return ret;
            }

            // When the total reaches the ordered quantity, the status becomes 3. A partial receipt
            // leaves Status unset on gdsBuyData.
            if (gdsBuyData.ConfirmNumber.Equals(GB.Number))
            {
                gdsBuyData.Status = 3;
            }

            gdsBuyDetaildata.BuyId = BuyId;
            gdsBuyDetaildata.ConfirmDate = BasCommon.GetCurrentDateTime();
            gdsBuyDetaildata.ConfirmId = confirmId;
            gdsBuyDetaildata.ConfirmName = confirmName;
            // The detail row records this delivery's quantity only, while the purchase holds the
            // cumulative total.
            gdsBuyDetaildata.ConfirmNumber = Number;
            gdsBuyDetaildata.Status = 1;
            gdsBuyDetaildata.Id = BasCommon.GetSerialNumber(328);
            gdsBuyDetaillist.Add(gdsBuyDetaildata);

            // Any positive result counts as success, and the reply message then carries the
            // purchase id.
            int result = GBDAO.UpdateGdsBuy(gdsBuyData, gdsBuyDetaillist);
            if (result > 0)
            {
                ret.State = 1;
                ret.Message = "采购单同步成功" + gdsBuyData.Id.ToString();
            }
            return ret;
        }
    }
}
