/*
 * Reads and writes inspection fee item records through the SqlMapper that BaseIBatisDao provides.
 * Each method packs its arguments into a parameter object and names one mapped statement, mostly
 * in the InspFee namespace. Simple lookups pass a scalar, an id list or an entity straight
 * through. The filtered searches pack many optional lists and strings into a Hashtable or a
 * ParameterSearchInspFeeInfo, and all filtering is left to the mapped SQL. SynchFeeInfo and
 * SynchFeePriceInfo are the only methods here that open a transaction: they run batches of inserts
 * and updates, check row counts after each batch, and report the outcome as a short status code
 * instead of throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    public class InspFeeDAO : BaseIBatisDao
    {
        /// <summary>
        /// "SqlMap.config" is handed to the base class, so every statement id used below must be
        /// defined in the maps that configuration loads.
        /// </summary>
        public InspFeeDAO()
            : base("SqlMap.config")
        { }

        public IList<InspFee> SearchInspFee()
        {
            IList<InspFee> _InspFeeList;
            // A null parameter object means the statement takes no input and returns every row it
            // selects.
            _InspFeeList = this.SqlMapper.QueryForList<InspFee>("InspFee.SearchInspFee", null);
            return _InspFeeList;
        }
        public IList<PageKey> SearchInspFeeByWhere(InspFee _InspFee)
        {
            IList<PageKey> _InspFeeList;
            // The result is PageKey rows, not InspFee objects; full rows for a set of ids come
            // from SearchInspFeeByContent.
            _InspFeeList = this.SqlMapper.QueryForList<PageKey>("InspFee.SearchInspFeeByWhere", _InspFee);
            return _InspFeeList;
        }
        public IList<InspFee> SearchInspFeeByContent(IList<long> Ids)
        {
            IList<InspFee> _InspFeeList;
            // The id list itself is the parameter object, so the statement must iterate it
            // directly rather than read it from a named property.
            _InspFeeList = this.SqlMapper.QueryForList<InspFee>("InspFee.SearchInspFeeByContent", Ids);
            return _InspFeeList;
        }
        public int UpdateInspFee(InspFee _InspFee)
        {
            // Returns the affected row count. SynchFeeInfo and SynchFeePriceInfo sum this same
            // statement's result and expect exactly one row per item.
            return this.SqlMapper.Update("InspFee.UpdateInspFee", _InspFee);

        }
        public void InsertInspFee(InspFee _InspFee)
        {
            // The value returned by Insert is discarded, so callers learn nothing about the new
            // row from this method.
            this.SqlMapper.Insert("InspFee.InsertInspFee", _InspFee);
        }

        /// <summary>
        /// 根据检验本院 科室 查询对应检验项目(项目维护界面)
        /// </summary>
        public IList<SearchInspFeeInfo> SearchInspFeeInfo(List<int> InspType, List<int> TemplateId, int[] FeeType, int HspId, int CenterHspId = -1, int Check = 0, IList<long> listFee = null,
            string FeeName = "", IList<long> NotFeeId = null, string PyFeeName = "", string WbFeeName = "", IList<long> DictFeeId = null,
            string DictCode = "", string Order = "")
        {
            ParameterSearchInspFeeInfo Parameter;
            IList<SearchInspFeeInfo> _RemarkList;
            // A typed parameter object is used here, unlike the Hashtable in the sibling searches.
            // The defaults are -1 for CenterHspId, 0 for Check and null or empty for the other
            // filters, and the mapped statement decides how each of those values filters.
            Parameter = new ParameterSearchInspFeeInfo();
            Parameter.FeeType = FeeType;
            Parameter.InspType = InspType;
            Parameter.TemplateId = TemplateId;
            Parameter.HspId = HspId;
            Parameter.CenterHspId = CenterHspId;
            Parameter.Check = Check;
            // The listFee argument is stored under the FeeId property, so the statement sees it as
            // FeeId.
            Parameter.FeeId = listFee;
            Parameter.FeeName = FeeName;
            Parameter.NotFeeId = NotFeeId;
            Parameter.PyFeeName = PyFeeName;
            Parameter.WbFeeName = WbFeeName;
            Parameter.DictFeeId = DictFeeId;
            Parameter.DictCode = DictCode;
            Parameter.Order = Order;
            _RemarkList = this.SqlMapper.QueryForList<SearchInspFeeInfo>("InspFee.SearchInspFeeInfo", Parameter);
            return _RemarkList;
        }
        /// <summary>
        /// 根据检验医院 科室  查询对应检验项目(队列维护界面)
        /// </summary>
        public IList<SearchInspDisFeeInfo> SearchInspDisFeeInfo(List<int> InspType, int[] FeeType, int HspId, int CenterHspId, IList<long> FeeId, string FeeName, IList<long> NotFeeId, string PyFeeName, string WbFeeName, long ShareId,List<int> TemplateId = null, string DictCode = "", string Order = "")
        {
            IDictionary Parameter;
            IList<SearchInspDisFeeInfo> _RemarkList;
            // Hashtable keys must match the property names the statement references exactly, since
            // iBATIS resolves inline parameters by key; null values such as an omitted TemplateId
            // are added as entries too.
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("InspType", InspType);
            Parameter.Add("FeeType", FeeType);
            Parameter.Add("HspId", HspId);
            Parameter.Add("CenterHspId", CenterHspId);
            Parameter.Add("FeeId", FeeId);
            Parameter.Add("FeeName", FeeName);
            Parameter.Add("NotFeeId", NotFeeId);
            Parameter.Add("PyFeeName", PyFeeName);
            Parameter.Add("WbFeeName", WbFeeName);
            // ShareId is the one filter this queue-maintenance search has that SearchInspFeeInfo
            // lacks.
            Parameter.Add("ShareId", ShareId);
            Parameter.Add("TemplateId", TemplateId);
            Parameter.Add("DictCode", DictCode);
            Parameter.Add("Order", Order);
            _RemarkList = this.SqlMapper.QueryForList<SearchInspDisFeeInfo>("InspFee.SearchInspDisFeeInfo", Parameter);
            return _RemarkList;
        }

        /// <summary>
        /// 检验项目标本简表
        /// </summary>
        public IList<SearchInspFeeSampleInfo> SearchInspFeeSampleInfo(long FeeId)
        {
            // FeeId is passed as a bare scalar, so the statement refers to it as the whole
            // parameter rather than by name.
            return this.SqlMapper.QueryForList<SearchInspFeeSampleInfo>("InspFee.SearchInspFeeSampleInfo", FeeId); 
        }

        /// <summary>
        /// 检验项目标本简表
        /// </summary>
        public IList<SearchInspFeeDepSampleInfo> SearchInspFeeDepSampleInfo()
        {
            IList<SearchInspFeeDepSampleInfo> _RemarkList;
            _RemarkList = this.SqlMapper.QueryForList<SearchInspFeeDepSampleInfo>("InspFee.SearchInspFeeDepSampleInfo", null);
            return _RemarkList;
        }
        /// <summary>
        /// 根据Id查询对应项目类容
        /// </summary>
        public SearchSingleInspFee SearchSingleInspFee(long Id)
        {
            SearchSingleInspFee _RemarkList;
            // QueryForObject is used, so the statement is expected to yield at most one row for
            // this Id.
            _RemarkList = this.SqlMapper.QueryForObject<SearchSingleInspFee>("InspFee.SearchSingleInspFee", Id);
            return _RemarkList;

        }
        /// <summary>
        /// 查询对应检验项目修改医院
        /// </summary>
        public IList<AllInspFee> SearchAllInspFee(int HspId)
        {
            // The statement id differs from the method name; a rename in the map must be matched
            // here.
            return this.SqlMapper.QueryForList<AllInspFee>("InspFee.searAllInspFeeSampleInfoMap", HspId);
        }

        /// <summary>
        /// 根据检验模板查询对应的检验项目
        /// </summary>
        public IList<AllInspFee> AccordModalFindFee(int TemplateId)
        {
            IList<AllInspFee> _RemarkList;
            _RemarkList = this.SqlMapper.QueryForList<AllInspFee>("InspFee.AccordModalFindFee", TemplateId);
            return _RemarkList;
        }
        /// <summary>
        /// 查询医院 检验项目
        /// </summary>
        public IList<SearchHspFeeInfo> SearchHspFeeInfo(int HspId)
        {
            return this.SqlMapper.QueryForList<SearchHspFeeInfo>("InspFee.SearchHspFeeInfo", HspId);
        }
        /// <summary>
        /// 根据检验项Id查询项目
        /// </summary>
        public InspFee SearchSingleInspFeeById(long Id)
        {
            InspFee _Entity;
            // Same single-row lookup as SearchSingleInspFee, but it maps to the full InspFee
            // entity instead of the SearchSingleInspFee view.
            _Entity = this.SqlMapper.QueryForObject<InspFee>("InspFee.SearchSingleInspFeeById", Id);
            return _Entity;
        }
        /// <summary>
        /// 判断相同参数的检验项目是否存在
        /// </summary>
        public int CheckInspFeeExists(long Id, IList<short> FeeType, IList<short> InspType, IList<short> Status, IList<short> PrintFlag, IList<short> SupportFree, IList<short> MediFlag, IList<int> HspId, IList<long> NotId, string FeeName, IList<short> FlagMaterial = null, IList<long> Ids = null)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("Id", Id);
            Parameter.Add("FeeType", FeeType);
            Parameter.Add("InspType", InspType);
            Parameter.Add("Status", Status);
            Parameter.Add("PrintFlag", PrintFlag);
            Parameter.Add("SupportFree", SupportFree);
            Parameter.Add("MediFlag", MediFlag);
            Parameter.Add("HspId", HspId);
            Parameter.Add("NotId", NotId);
            Parameter.Add("FeeName", FeeName);
            Parameter.Add("FlagMaterial", FlagMaterial);
            Parameter.Add("Ids", Ids);
            // Returns whatever integer the statement selects. Id and NotId are both passed so the
            // statement can exclude the record being edited from the duplicate match.
            return this.SqlMapper.QueryForObject<int>("InspFee.CheckInspFeeExists", Parameter);
        }
        /// <summary>
        /// 同步同项目属性检验项
        /// </summary>
        public short SynchFeeInfo(IList<InspFee> insertInspFee, IList<InspFee> updateInspFee, IList<InfBasRel> insertInfBasRel, out string ErrorInfo)
        {
            ErrorInfo = "";
            // tran stays null only until the branch below assigns it, so the finally block can
            // always call Complete on it.
            IBatisNet.DataMapper.ISqlMapSession tran = null;
            short flag = 1;
            int count = 0;
            // Passes true to open a connection only when the mapper has no local session yet;
            // otherwise the transaction starts on the existing session.
            if (this.SqlMapper.LocalSession == null)
            {
                tran = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                tran = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                // Each stage runs only while flag is still 1 and its list is non-empty. A null
                // list throws here, which the catch turns into -1 with ErrorInfo filled.
                if ((flag.Equals((short)1)) && (!insertInspFee.Count.Equals(0)))
                {
                    count = 0;
                    foreach (InspFee item in insertInspFee)
                    {
                        // Per-insert results are not counted. Success is checked afterwards by
                        // counting the stored rows by id.
                        this.SqlMapper.Insert("InspFee.InsertInspFee", item);
                    }
                    
                    //查询新增的条数是否正确
                    var _feedId = insertInspFee.Select(key => key.Id).ToList();
                    // The ids are read after the inserts, so each item's Id must be set by then,
                    // either by the caller or by the insert statement.
                    count = this.SqlMapper.QueryForObject<int>("InspFee.SearchInspFeeCount", _feedId);
                    // Example: 3 items inserted but only 2 found by id gives count 2 ≠ 3, so the
                    // transaction is rolled back, flag becomes -12 and the update and relation
                    // stages are skipped.
                    if (!count.Equals(insertInspFee.Count))
                    {
                        tran.RollBackTransaction(false);
                        flag = -12;
                    }
                }
                if ((flag.Equals((short)1)) && (!updateInspFee.Count.Equals(0)))
                {
                    count = 0;
                    foreach (InspFee item in updateInspFee)
                    {
                        // Sums the affected rows. Example: 4 updates where one matches no row
                        // gives count 3 ≠ 4, so the transaction is rolled back with -13 and the
                        // relation inserts never run.
                        count += this.SqlMapper.Update("InspFee.UpdateInspFee", item);
                    }
                    if (!count.Equals(updateInspFee.Count))
                    {
                        tran.RollBackTransaction(false);
                        flag = -13;
                    }
                }
                //插入基础项目和检验项目关系
                if ((flag.Equals((short)1)) && (!insertInfBasRel.Count.Equals(0)))
                {
                    count = 0;
                    foreach (InfBasRel item in insertInfBasRel)
                    {
                        // The relation rows go through the InfBasRel map but share this
                        // transaction, so a failure here also undoes the fee inserts and updates
                        // above.
                        this.SqlMapper.Insert("InfBasRel.InsertInfBasRel", item);
                    }


                    var _feedId = insertInfBasRel.Select(key => key.Id).ToList();
                    // The check works the same way as the fee insert check, again relying on each
                    // InfBasRel.Id being set after insertion; a mismatch yields -14.
                    count = this.SqlMapper.QueryForObject<int>("InfBasRel.SearchInfBasRelCount", _feedId);
                    if (!count.Equals(insertInfBasRel.Count))
                    {
                        tran.RollBackTransaction(false);
                        flag = -14;
                    }
                }




                if (flag.Equals((short)1))
                {
                    // The commit happens only when no stage set a failure code, so the three
                    // batches land together or not at all.
                    tran.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // ErrorInfo joins the exception message, source and stack trace with "\r". It
                // stays empty for the count-mismatch codes.
                ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                tran.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                // Complete runs on every path, whether the transaction was committed, rolled back
                // or failed.
                tran.Complete();
            }
            // The return codes are 1 for success, -12/-13/-14 for an insert, update or relation
            // count mismatch, and -1 for any exception.
            return flag;
        }

        /// <summary>
        /// 根据FeeId 查询出FeeName
        /// </summary>
        public IList<string> GetFeeName(IList<long> Ids)
        {
            return this.SqlMapper.QueryForList<string>("InspFee.GetFeeName", Ids);
        }
        /// <summary>
        /// 根据Id获取ItemType 
        /// </summary>
        public short GetInspTypeByBarcodeId(long BarcodeId, string TimeLimit = "Cache")
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("BarcodeId", BarcodeId);
            Parameter.Add("TimeLimit", TimeLimit);
            // TimeLimit defaults to "Cache" and is passed to the statement unchanged.
            return this.SqlMapper.QueryForObject<short>("InspFee.GetInspTypeByBarcodeId", Parameter);
        }
        /// <summary>
        /// 获取收检 结果检查 检验项目  
        /// </summary>
        public IList<InspFee> GetInspFeeInfo(IList<long> Id, IList<short> FeeType, IList<short> InspType, IList<short> Status, IList<short> PrintFlag, IList<short> SupportFree, IList<short> MediFlag, IList<int> HspId, IList<long> NotId = null, short DictStatus = -1, long DictFeeId = -1, string FeeName = "")
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("Id", Id);
            Parameter.Add("FeeType", FeeType);
            Parameter.Add("InspType", InspType);
            Parameter.Add("Status", Status);
            Parameter.Add("PrintFlag", PrintFlag);
            Parameter.Add("SupportFree", SupportFree);
            Parameter.Add("MediFlag", MediFlag);
            Parameter.Add("HspId", HspId);
            Parameter.Add("NotId", NotId);
            // DictStatus and DictFeeId default to -1, and FeeName to empty; the mapped statement
            // decides whether these act as "no filter".
            Parameter.Add("DictStatus", DictStatus);
            Parameter.Add("DictFeeId", DictFeeId);
            Parameter.Add("FeeName", FeeName);
            return this.SqlMapper.QueryForList<InspFee>("InspFee.GetInspFeeInfo", Parameter);
        }

        /// <summary>
        /// 获取医院下所有状态的检验项目
        /// </summary>
        public IList<GetInspFeeAllInfo> GetInspFeeAllInfo(IList<long> Id, IList<short> FeeType, IList<short> InspType, IList<short> Status, IList<short> PrintFlag, IList<short> SupportFree, IList<short> MediFlag, IList<int> HspId, IList<long> NotId = null, short DictStatus = -1)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("Id", Id);
            Parameter.Add("FeeType", FeeType);
            Parameter.Add("InspType", InspType);
            Parameter.Add("Status", Status);
            Parameter.Add("PrintFlag", PrintFlag);
            Parameter.Add("SupportFree", SupportFree);
            Parameter.Add("MediFlag", MediFlag);
            Parameter.Add("HspId", HspId);
            Parameter.Add("NotId", NotId);
            // This takes the same filters as GetInspFeeInfo minus DictFeeId and FeeName, but maps
            // to the GetInspFeeAllInfo row type.
            Parameter.Add("DictStatus", DictStatus);
            return this.SqlMapper.QueryForList<GetInspFeeAllInfo>("InspFee.GetInspFeeAllInfo", Parameter);
        }
        /// <summary>
        /// 更新申请项目
        /// </summary>
        public int UpdateApplyFeeInfo(int CenterHspId, long DictFeeId)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("CenterHspId", CenterHspId);
            Parameter.Add("DictFeeId", DictFeeId);
            // Returns the number of rows the update affected; no transaction is opened here.
            return this.SqlMapper.Update("InspFee.UpdateApplyFeeInfo", Parameter);
        }

        /// <summary>
        /// 获取本院的项目 InspFee
        /// </summary>
        public IList<GetDictFeeIdByDictFeeId> GetDictFeeIdByDictFeeId(IList<int> HspId, int CenterHspId, IList<long> DictFeeId, IList<int> NotHspId)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("HspId", HspId);
            Parameter.Add("CenterHspId", CenterHspId);
            Parameter.Add("DictFeeId", DictFeeId);
            Parameter.Add("NotHspId", NotHspId);
            // HspId and NotHspId are both lists, so the statement can include some hospitals and
            // exclude others in one query.
            return this.SqlMapper.QueryForList<GetDictFeeIdByDictFeeId>("InspFee.GetDictFeeIdByDictFeeId", Parameter);
        }


        /// <summary>
        /// 同步同项目属性检验项
        /// </summary>
        public short SynchFeePriceInfo(IList<InspFee> updateInspFee)
        {
            // This repeats only the update stage of SynchFeeInfo, with the same transaction
            // handling and count check.
            int count = 0;
            short flag = 1;
            IBatisNet.DataMapper.ISqlMapSession tran = null;
            if (this.SqlMapper.LocalSession == null)
            {
                tran = this.SqlMapper.BeginTransaction(true);
            }
            else
            {
                tran = this.SqlMapper.BeginTransaction(false);
            }
            try
            {
                if ((flag.Equals((short)1)) && (!updateInspFee.Count.Equals(0)))
                {
                    count = 0;
                    foreach (InspFee item in updateInspFee)
                    {
                        count += this.SqlMapper.Update("InspFee.UpdateInspFee", item);
                    }
                    // Example: 5 items with 5 affected rows in total commit and return 1; any
                    // other total rolls back and returns -13.
                    if (!count.Equals(updateInspFee.Count))
                    {
                        tran.RollBackTransaction(false);
                        flag = -13;
                    }
                }
                if (flag.Equals((short)1))
                {
                    tran.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Exception details are dropped here; the caller sees only -1, unlike
                // SynchFeeInfo, which fills ErrorInfo.
                tran.RollBackTransaction(false);
                flag = -1;
            }
            finally
            {
                tran.Complete();
            }
            return flag;
        }

        /// <summary>
        /// 根据暂存的小组查询对应的检验项目
        /// </summary>
        public IList<InspFee> GetInspFeeByDepGroup(long DepGroupId, int HspId)
        {
            IDictionary Parameter;
            Parameter = new System.Collections.Hashtable();
            Parameter.Add("DepGroupId", DepGroupId);
            Parameter.Add("HspId", HspId);
            // Both the department group and the hospital are passed as named keys of a Hashtable.
            return this.SqlMapper.QueryForList<InspFee>("InspFee.GetInspFeeByDepGroup", Parameter);

        }


        /// <summary>
        /// 查询没有分配到暂存小组的项目
        /// </summary>
        public IList<InspFee> GetInspFeeByNotDepGroup(int HspId)
        {
            // This is the counterpart of GetInspFeeByDepGroup; only the hospital id is passed, as
            // a bare scalar.
            return this.SqlMapper.QueryForList<InspFee>("InspFee.GetInspFeeByNotDepGroup", HspId);
        }
    }
}
