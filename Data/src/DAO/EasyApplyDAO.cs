/*
 * Wraps named iBatis.NET mapped statements behind typed methods. Each method packs its arguments
 * into one parameter object, which is a Hashtable, an entity or an id list, and returns the
 * mapper's result unchanged. The read and single-write methods use the inherited SqlMapper with no
 * transaction of their own. SubmitApply works differently: it runs a fixed sequence of inserts and
 * updates across many tables inside one transaction. It checks each step by re-counting the rows
 * just written and reports success, or the first step that failed, as a short integer code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    /// <summary>
    /// The SqlMapper used by every method comes from BaseIBatisDao; this class declares no fields,
    /// so it holds no state between calls.
    /// </summary>
    public class EasyApplyDAO : BaseIBatisDao
    {
        /// <summary>
        /// The config file name goes to the base constructor. Every statement id used below, such
        /// as "EasyApply.SearchSingleEasyApply", has to exist in the maps that configuration loads,
        /// or the call fails at run time rather than at compile time.
        /// </summary>
        public EasyApplyDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 函数功能：根据主键ID查询数据
        /// </summary>
        /// <returns></returns>
        public EasyApply SearchSingleEasyApply(long Id, string TimeLimit = "Cache")
        {

            // Keys in this Hashtable are the parameter names the mapped statement reads, so
            // renaming a key here breaks the query without any compile error.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();

            // TimeLimit defaults to "Cache"; this method passes it through untouched and leaves
            // its meaning to the statement.
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Id", Id);

            // QueryForObject maps a single row; when nothing matches, the result for this class
            // type is null, so callers should check before use.
            EasyApply ret = SqlMapper.QueryForObject<EasyApply>("EasyApply.SearchSingleEasyApply", ht);

            return ret;
        }

        public IList<PageKey> SearchEasyApplyByWhere(EasyApply _EasyApply)
        {

            // The whole entity is the parameter object, so whichever of its properties the
            // statement tests act as filters; the rows come back as PageKey objects, not full
            // entities.
            IList<PageKey> ret = SqlMapper.QueryForList<PageKey>("EasyApply.SearchEasyApplyByWhere", _EasyApply);

            return ret;
        }

        public IList<EasyApply> SearchEasyApplyByContent(IList<long> Ids)
        {

            // The id list itself is the parameter object, so the statement iterates over it; an
            // empty list reaches the statement as-is, since nothing here guards against it.
            IList<EasyApply> ret = SqlMapper.QueryForList<EasyApply>("EasyApply.SearchEasyApplyByContent", Ids);

            return ret;
        }

        public int UpdateEasyApply(EasyApply _EasyApply)
        {

            // Returns the affected row count. SubmitApply runs the same statement and treats
            // anything other than 1 as failure, while this method leaves that judgement to its
            // caller.
            int ret = SqlMapper.Update("EasyApply.UpdateEasyApply", _EasyApply);

            return ret;
        }

        public void InsertEasyApply(EasyApply _EasyApply)
        {
            // Insert's return value is discarded; to confirm the row exists, count it by Id with
            // SearchEasyApplyCount, as SubmitApply does for its recall rows.
            SqlMapper.Insert("EasyApply.InsertEasyApply", _EasyApply);
        }

        public int SearchEasyApplyCount(IList<long> Ids)
        {

            // SubmitApply uses the same statement as a check after inserting: three ids inserted
            // and 3 returned means all three rows were found.
            return SqlMapper.QueryForObject<int>("EasyApply.SearchEasyApplyCount", Ids);
        }

        public IList<EasyApply> SearchEasyApplyById(IList<long> Ids)
        {

            // Same id-list parameter shape as SearchEasyApplyByContent but a different mapped
            // statement, so the two can return different rows or columns for the same ids.
            IList<EasyApply> ret = SqlMapper.QueryForList<EasyApply>("EasyApply.SearchEasyApplyById", Ids);

            return ret;
        }

        /// <summary>
        /// 判断是否已经存在相同数据的申请单
        /// </summary>
        /// <param name="Id">申请单id</param>
        /// <param name="CreateId">创建人code</param>
        /// <param name="CreateDepId">申请医院id</param>
        /// <param name="Sex">性别</param>
        /// <param name="AgeUnit">年龄单位</param>
        /// <param name="Age">年龄</param>
        /// <param name="ApplyDep">检验科室</param>
        /// <param name="ApplyDocId">检验医生code</param>
        /// <param name="PatientType">患者类型</param>
        /// <param name="Status">状态</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="IdHspOut">医院外部系统主键</param> 
        /// <param name="CollectDocId">采血人code</param>
        /// <param name="NotId">排除申请单id(默认设置为-1)</param>		
        /// <returns></returns>
        public int CheckEasyApplyExists(long Id, long CreateId, IList<int> CreateDepId, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, IList<short> PatientType, IList<short> Status, IList<short> CardType, long CollectDocId, string IdHspOut = "", long NotId = -1, string TimeLimit = "Cache")
        {

            // All fifteen arguments go in under their own names, including the list filters and
            // the defaults NotId = -1, IdHspOut = "" and TimeLimit = "Cache"; which of them
            // actually filter is decided by the statement.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();			
			// Hashtable.Add throws on a repeated key, so each name may appear only once in this
			// block.
			ht.Add("Id", Id);
            ht.Add("CreateId", CreateId);
            ht.Add("CreateDepId", CreateDepId);
            ht.Add("Sex", Sex);
            ht.Add("AgeUnit", AgeUnit);
            ht.Add("Age", Age);
            ht.Add("ApplyDep", ApplyDep);
            ht.Add("ApplyDocId", ApplyDocId);
            ht.Add("PatientType", PatientType);
            ht.Add("Status", Status);
            ht.Add("CardType", CardType);			
			ht.Add("CollectDocId", CollectDocId);
			ht.Add("IdHspOut", IdHspOut);
			ht.Add("NotId", NotId);
			ht.Add("TimeLimit", TimeLimit);
			
            // The integer is returned exactly as the statement produces it; this method does not
            // turn it into a yes/no answer.
            int ret = SqlMapper.QueryForObject<int>("EasyApply.CheckEasyApplyExists", ht);

            return ret;
        }
        /// <summary>
        /// 获取申请单
        /// </summary>
        /// <param name="Id">申请单id</param>
        /// <param name="CreateId">创建人code</param>
        /// <param name="CreateDepId">申请医院id</param>
        /// <param name="Sex">性别</param>
        /// <param name="AgeUnit">年龄单位</param>
        /// <param name="Age">年龄</param>
        /// <param name="ApplyDep">检验科室</param>
        /// <param name="ApplyDocId">检验医生code</param>
        /// <param name="PatientType">患者类型</param>
        /// <param name="Status">状态</param>
        /// <param name="CardType">卡类型</param>
        /// <param name="IdHspOut">医院外部系统主键</param> 
        /// <param name="CollectDocId">采血人code</param>
        /// <param name="NotId">排除申请单id(默认设置为-1)</param>		
        /// <returns></returns>
        public IList<EasyApply> GetEasyApplyInfo(long Id, long CreateId, IList<int> CreateDepId, IList<short> Sex, IList<short> AgeUnit, IList<short> Age, IList<int> ApplyDep, long ApplyDocId, IList<short> PatientType, IList<short> Status, IList<short> CardType, long CollectDocId, string IdHspOut = "", long NotId = -1, string TimeLimit = "Cache")
        {

            // Builds the same fifteen-key parameter set as CheckEasyApplyExists. Adding a filter
            // to one method and not the other would let the existence check and this lookup
            // disagree.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();			
			ht.Add("Id", Id);
            ht.Add("CreateId", CreateId);
            ht.Add("CreateDepId", CreateDepId);
            ht.Add("Sex", Sex);
            ht.Add("AgeUnit", AgeUnit);
            ht.Add("Age", Age);
            ht.Add("ApplyDep", ApplyDep);
            ht.Add("ApplyDocId", ApplyDocId);
            ht.Add("PatientType", PatientType);
            ht.Add("Status", Status);
            ht.Add("CardType", CardType);			
			ht.Add("CollectDocId", CollectDocId);
			ht.Add("IdHspOut", IdHspOut);
			ht.Add("NotId", NotId);
			ht.Add("TimeLimit", TimeLimit);
			
            // Returns full EasyApply rows for the same inputs for which CheckEasyApplyExists
            // returns only an integer.
            IList<EasyApply> ret = SqlMapper.QueryForList<EasyApply>("EasyApply.GetEasyApplyInfo", ht);

            return ret;
        }

        public IList<SearchEasyApplyInfo> SearchEasyApplyInfo(IList<int> CreateDepId, string BeginTime, string EndTime, string PatientName, string PatientIdCard, string PatientPhone, long CreateId, string TimeLimit)
        {

            // Unlike the methods above, TimeLimit has no default here. The time range arrives as
            // strings, so their format must match whatever the statement compares them against.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("PatientName", PatientName);
            ht.Add("PatientIdCard", PatientIdCard);
            ht.Add("PatientPhone", PatientPhone);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("CreateDepId", CreateDepId);
            ht.Add("CreateId", CreateId);

            // Rows map to SearchEasyApplyInfo rather than EasyApply, so this result carries the
            // statement's own column set.
            IList<SearchEasyApplyInfo> ret = SqlMapper.QueryForList<SearchEasyApplyInfo>("EasyApply.SearchEasyApplyInfo", ht);

            return ret;
        }

        /// <summary>
        /// 获取对应的条码行数据
        /// </summary>
        /// <param name="Id">申请单ID</param>
        /// <param name="TimeLimit">获取缓存数据</param>
        /// <returns></returns>
        public IList<long> GetBarcodeId(IList<long> Id, string TimeLimit)
        {

            // Id is a list of ids despite its singular name; the result is a flat list of long
            // values selected by the statement.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("Id", Id);

            IList<long> ret = SqlMapper.QueryForList<long>("EasyApply.GetBarcodeId", ht);

            return ret;
        }

        /// <summary>
        /// 申请提交
        /// </summary>
        /// <param name="listEasyApplyGroup">删除EasyApplyGroup的数据</param>
        /// <param name="_EasyApply">修改申请单简易申请单标志</param>
        /// <param name="_InspApply">InspApply的相关表的新增相关数据</param>
        /// <param name="listCenterApplyPrice">新增相关数据只有在i直接的时候才会存在</param>
        /// <param name="listCenterRegister">新增预约数据表.修改对应申请单状态</param>
        /// <param name="listAddEasyApply">召回时新增数据</param>
        /// <returns></returns>
        public int SubmitApply(IList<EasyApplyGroup> listEasyApplyGroup, EasyApply _EasyApply, InspApply _InspApply, IList<InspApplyGroup> listInspApplyGroup, IList<InspOpenLog> listInspOpenLog, IList<InspBarcode> listInspBarcode, IList<InspBarcodeGroup> listInspBarcodeGroup, IList<InspCollectLog> listInspCollectLog, IList<InspSignLog> listInspSignLog, IList<InspGroupMain> listInspGroupMain, IList<CenterApplyPrice> listCenterApplyPrice = null, AnimalApply _AnimalApply = null, IList<CenterRegister> listCenterRegister = null, IList<EasyApply> listAddEasyApply = null, IList<EasyAnimalApply> listAddEasyAnimalApply = null)
        {
            // A local alias of the mapper. Every insert, update and count below runs through it,
            // so they all work in the session obtained on the following lines.
            IBatisNet.DataMapper.ISqlMapper _SqlMap = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _SqlMapSession;

            //标志
            Int16 mark = 1;
            // ret_int holds the current step's count or update result and is reset at the start of
            // each step. mark is the method's result: 1 while every step succeeds, otherwise a
            // negative code for the step that failed.
            Int32 ret_int = 0;

            // The boolean is BeginTransaction's openConnection flag, so a new connection is opened
            // only when no LocalSession exists yet.
            if (_SqlMap.LocalSession == null) _SqlMapSession = _SqlMap.BeginTransaction(true);  //如果外部未产生事务，自己开启事务
            else _SqlMapSession = _SqlMap.BeginTransaction(false); //如果外部已产生事务，则参与外部事务

            // Each block below runs only while mark is still 1. The first failed check rolls back
            // once and every later step is skipped, so the return value identifies that first
            // failure.
            try
            {
                //插入InspApply
                if (mark.Equals(1))
                {

                    ret_int = 0;
                    // Insert's return is ignored; success is proved instead by counting rows with
                    // the new Id, which must come back as exactly 1.
                    _SqlMap.Insert("InspApply.InsertInspApply", _InspApply);

                    //再次查询
                    IList<long> list_check = new List<long>();
                    list_check.Add(_InspApply.Id);
                    ret_int = _SqlMap.QueryForObject<int>("InspApply.SearchInspApplyCount", list_check);
                    if (!ret_int.Equals(1))
                    {
                        // Passing false keeps the connection open after rollback; the finally
                        // block's Complete deals with the session on every path.
                        _SqlMapSession.RollBackTransaction(false);
                        // -2 means the InspApply row was not found after insert; because mark is
                        // no longer 1, nothing after this runs.
                        mark = -2;
                    }
                }
                //插入 animalApply
                if (mark.Equals(1) && _AnimalApply != null)
                {

                    // Optional step: a null _AnimalApply skips the block without touching mark; a
                    // failed re-count gives -12.
                    ret_int = 0;
                    _SqlMap.Insert("AnimalApply.InsertAnimalApply", _AnimalApply);

                    //再次查询
                    IList<long> list_check = new List<long>();
                    list_check.Add(_AnimalApply.Id);
                    ret_int = _SqlMap.QueryForObject<int>("AnimalApply.SearchAnimalApplyCount", list_check);
                    if (!ret_int.Equals(1))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -12;
                    }
                }
                //绑定组套
                if (mark.Equals(1))
                {
                    // This step and the InspOpenLog step have no empty-list guard. An empty list
                    // still runs the count with no ids and passes only if that count is 0, and a
                    // null list throws, ending in the catch with -1.
                    ret_int = 0;

                    //插入
                    foreach (InspApplyGroup listIndex in listInspApplyGroup)
                    {
                        _SqlMap.Insert("InspApplyGroup.InsertInspApplyGroup", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspApplyGroup.Select(key => key.Id).ToList();
                    // Ids are read from the objects after the inserts, and the count must equal
                    // the list length. For example, 4 groups inserted and 3 found sets mark to -3.
                    ret_int = _SqlMap.QueryForObject<int>("InspApplyGroup.SearchInspApplyGroupCount", list_Id);
                    if (!ret_int.Equals(listInspApplyGroup.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -3;
                    }
                }
                //插入InspOpenLog
                if (mark.Equals(1))
                {

                    ret_int = 0;
                    foreach (InspOpenLog listIndex in listInspOpenLog)
                    {
                        _SqlMap.Insert("InspOpenLog.InsertInspOpenLog", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspOpenLog.Select(key => key.Id).ToList();
                    ret_int = _SqlMap.QueryForObject<int>("InspOpenLog.SearchInspOpenLogCount", list_Id);
                    if (!ret_int.Equals(listInspOpenLog.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        // Same insert-then-count pattern; a mismatch on the open-log rows gives
                        // -4.
                        mark = -4;
                    }
                }
                //条码行表
                if (mark.Equals(1) && !listInspBarcode.Count.Equals(0))
                {

                    // From here on, each list step skips an empty list while mark is 1. A null
                    // list in one of these required parameters still throws on Count and ends in
                    // the catch with -1.
                    ret_int = 0;
                    foreach (InspBarcode listIndex in listInspBarcode)
                    {
                        _SqlMap.Insert("InspBarcode.InsertInspBarcode", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspBarcode.Select(key => key.Id).ToList();
                    ret_int = _SqlMap.QueryForObject<int>("InspBarcode.SearchInspBarcodeCount", list_Id);
                    if (!ret_int.Equals(listInspBarcode.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        // Codes for the following list steps: -5 barcodes, -6 barcode groups, -7
                        // collect logs, -8 sign logs, -11 group mains.
                        mark = -5;
                    }
                }
                //条码行组套
                if (mark.Equals(1) && !listInspBarcodeGroup.Count.Equals(0))
                {

                    ret_int = 0;
                    foreach (InspBarcodeGroup listIndex in listInspBarcodeGroup)
                    {
                        _SqlMap.Insert("InspBarcodeGroup.InsertInspBarcodeGroup", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspBarcodeGroup.Select(key => key.Id).ToList();
                    ret_int = _SqlMap.QueryForObject<int>("InspBarcodeGroup.SearchInspBarcodeGroupCount", list_Id);
                    if (!ret_int.Equals(listInspBarcodeGroup.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -6;
                    }
                }
                //采集间隔天数记录
                if (mark.Equals(1) && !listInspCollectLog.Count.Equals(0))
                {

                    ret_int = 0;
                    foreach (InspCollectLog listIndex in listInspCollectLog)
                    {
                        _SqlMap.Insert("InspCollectLog.InsertInspCollectLog", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspCollectLog.Select(key => key.Id).ToList();
                    ret_int = _SqlMap.QueryForObject<int>("InspCollectLog.SearchInspCollectLogCount", list_Id);
                    if (!ret_int.Equals(listInspCollectLog.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -7;
                    }
                }
                //合并禁忌
                if (mark.Equals(1) && !listInspSignLog.Count.Equals(0))
                {

                    ret_int = 0;
                    foreach (InspSignLog listIndex in listInspSignLog)
                    {
                        _SqlMap.Insert("InspSignLog.InsertInspSignLog", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspSignLog.Select(key => key.Id).ToList();
                    ret_int = _SqlMap.QueryForObject<int>("InspSignLog.SearchInspSignLogCount", list_Id);
                    if (!ret_int.Equals(listInspSignLog.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -8;
                    }
                }
                //临床小结
                if (mark.Equals(1) && !listInspGroupMain.Count.Equals(0))
                {

                    ret_int = 0;
                    foreach (InspGroupMain listIndex in listInspGroupMain)
                    {
                        _SqlMap.Insert("InspGroupMain.InsertInspGroupMain", listIndex);
                    }

                    //再次查询
                    IList<long> list_Id = listInspGroupMain.Select(key => key.Id).ToList();
                    ret_int = _SqlMap.QueryForObject<int>("InspGroupMain.SearchInspGroupMainCount", list_Id);
                    if (!ret_int.Equals(listInspGroupMain.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -11;
                    }
                }

                //申请单价格
                if (listCenterApplyPrice != null)
                {
                    // Price rows are optional: a null or empty list is skipped without changing
                    // mark, and a count mismatch gives -9.
                    if (mark.Equals(1) && !listCenterApplyPrice.Count.Equals(0))
                    {
                        ret_int = 0;
                        foreach (CenterApplyPrice listIndex in listCenterApplyPrice)
                        {
                            _SqlMap.Insert("CenterApplyPrice.InsertCenterApplyPrice", listIndex);
                        }

                        //再次查询
                        IList<long> list_Id = listCenterApplyPrice.Select(key => key.Id).ToList();
                        ret_int = _SqlMap.QueryForObject<int>("CenterApplyPrice.SearchCenterApplyPriceCount", list_Id);
                        if (!ret_int.Equals(listCenterApplyPrice.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            mark = -9;
                        }
                    }
                }

                //修改EasyApply
                if (mark.Equals(1))
                {
                    ret_int = 0;
                    // The update must affect exactly one row. Zero rows (no match) and more than
                    // one row both roll back with -10.
                    ret_int = _SqlMap.Update("EasyApply.UpdateEasyApply", _EasyApply);
                    if (!ret_int.Equals(1))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -10;
                    }
                }

                //清除组套的历史记录
                if (mark.Equals(1))
                {
                    ret_int = 0;
                    foreach (EasyApplyGroup listIndex in listEasyApplyGroup)
                    {
                        // Update results are summed: three groups that each update one row give 3,
                        // which matches the list count. A group with no matching row leaves the
                        // sum short and triggers the rollback. An empty list gives 0 = 0 and
                        // passes.
                        ret_int += _SqlMap.Update("EasyApplyGroup.UpdateEasyApplyGroup", listIndex);
                    }
                    if (!ret_int.Equals(listEasyApplyGroup.Count))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -11;
                    }
                }

                //插入CenterRegister预约数据表
                if (listCenterRegister != null)
                {
                    // Optional, like the price rows: null or empty is skipped, and a mismatch
                    // gives -13.
                    if (mark.Equals(1) && !listCenterRegister.Count.Equals(0))
                    {
                        ret_int = 0;
                        foreach (CenterRegister listIndex in listCenterRegister)
                        {
                            _SqlMap.Insert("CenterRegister.InsertCenterRegister", listIndex);
                        }

                        //再次查询
                        IList<long> list_Id = listCenterRegister.Select(key => key.Id).ToList();
                        ret_int = _SqlMap.QueryForObject<int>("CenterRegister.SearchCenterRegisterCount", list_Id);
                        if (!ret_int.Equals(listCenterRegister.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            mark = -13;
                        }
                    }
                }

                //插入召回新增数据 
                if (listAddEasyApply != null)
                {
                    if (mark.Equals(1) && !listAddEasyApply.Count.Equals(0))
                    {
                        ret_int = 0;
                        foreach (EasyApply listIndex in listAddEasyApply)
                        {
                            // Recall rows use the same insert statement as InsertEasyApply and are
                            // checked with the statement behind SearchEasyApplyCount; a mismatch
                            // gives -15.
                            _SqlMap.Insert("EasyApply.InsertEasyApply", listIndex);
                        }

                        //再次查询
                        IList<long> list_Id = listAddEasyApply.Select(key => key.Id).ToList();
                        ret_int = _SqlMap.QueryForObject<int>("EasyApply.SearchEasyApplyCount", list_Id);
                        if (!ret_int.Equals(listAddEasyApply.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            mark = -15;
                        }
                    }
                }

                //插入召回新增数据 
                if (listAddEasyAnimalApply != null)
                {
                    if (mark.Equals(1) && !listAddEasyAnimalApply.Count.Equals(0))
                    {
                        ret_int = 0;
                        foreach (EasyAnimalApply listIndex in listAddEasyAnimalApply)
                        {
                            // Optional recall rows of a second kind, inserted and counted the same
                            // way; a mismatch gives -16.
                            _SqlMap.Insert("EasyAnimalApply.InsertEasyAnimalApply", listIndex);
                        }

                        //再次查询
                        IList<long> list_Id = listAddEasyAnimalApply.Select(key => key.Id).ToList();
                        ret_int = _SqlMap.QueryForObject<int>("EasyAnimalApply.SearchEasyAnimalApplyCount", list_Id);
                        if (!ret_int.Equals(listAddEasyAnimalApply.Count))
                        {
                            _SqlMapSession.RollBackTransaction(false);
                            mark = -16;
                        }
                    }
                }

                if (mark.Equals(1))
                {
                    // Commit is reached only when every executed check passed; a failed check has
                    // already rolled back, so nothing is committed in that case.
                    _SqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception thrown by a step, including Count on a null required list, rolls
                // the transaction back and replaces mark with -1.
                _SqlMapSession.RollBackTransaction(false);
                mark = -1;
            }
            finally
            {
                // Complete runs on every path: after a commit, after a failed check's rollback, or
                // after an exception.
                _SqlMapSession.Complete();
            }
            // 1 means success; every other value is negative, either a step code listed above or
            // -1 for an exception.
            return mark;
        }
    }

}
