/*
 * Data access for EasyAnimalApply records through the base class's SqlMapper. Each method packs
 * its arguments into a parameter object and runs one named mapped statement from the
 * EasyAnimalApply or EasyApply namespaces. The parameter object is the entity itself, an Id list,
 * a single value, or a Hashtable keyed by parameter name. Single-table reads, counts, updates and
 * inserts go straight through the mapper with no transaction handling here. The two-argument
 * Update and Insert overloads change an EasyAnimalApply and its EasyApply together inside one
 * mapper session, check each step, and report the outcome as a status code instead of throwing.
 */
using System;
using System.Collections.Generic;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class EasyAnimalApplyDAO : BaseIBatisDao
    {
        /// <summary>
        /// Every instance passes the same configuration name, "SqlMap.config", to the base
        /// constructor.
        /// </summary>
        public EasyAnimalApplyDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 函数功能：根据主键ID查询数据
        /// </summary>
        /// <returns></returns>
        public EasyAnimalApply SearchSingleEasyAnimalApply(long Id, string TimeLimit = "Cache")
        {
            // The Hashtable keys are the parameter names the mapped statement receives. TimeLimit
            // falls back to "Cache" when callers pass only an Id.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("TimeLimit", TimeLimit);

            EasyAnimalApply ret = SqlMapper.QueryForObject<EasyAnimalApply>("EasyAnimalApply.SearchSingleEasyAnimalApply", ht);

            return ret;
        }

        /// <summary>
        /// The entity itself is the parameter object, so the statement can read any of its
        /// properties as filters. Results come back as PageKey rows rather than full entities.
        /// </summary>
        public IList<PageKey> SearchEasyAnimalApplyByWhere(EasyAnimalApply _EasyAnimalApply)
        {

            IList<PageKey> ret = SqlMapper.QueryForList<PageKey>("EasyAnimalApply.SearchEasyAnimalApplyByWhere", _EasyAnimalApply);

            return ret;
        }

        /// <summary>
        /// The whole Id list is passed as the parameter object.
        /// </summary>
        public IList<EasyAnimalApply> SearchEasyAnimalApplyByContent(IList<long> Ids)
        {

            IList<EasyAnimalApply> ret = SqlMapper.QueryForList<EasyAnimalApply>("EasyAnimalApply.SearchEasyAnimalApplyByContent", Ids);

            return ret;
        }

        public int UpdateEasyAnimalApply(EasyAnimalApply _EasyAnimalApply)
        {

            int ret = SqlMapper.Update("EasyAnimalApply.UpdateEasyAnimalApply", _EasyAnimalApply);

            return ret;
        }

        public void InsertEasyAnimalApply(EasyAnimalApply _EasyAnimalApply)
        {
            SqlMapper.Insert("EasyAnimalApply.InsertEasyAnimalApply", _EasyAnimalApply);
        }

        /// <summary>
        /// The two-argument InsertEasyAnimalApply runs this same statement with a one-element Id
        /// list and treats any result other than 1 as failure.
        /// </summary>
        public int SearchEasyAnimalApplyCount(IList<long> Ids)
        {

            return SqlMapper.QueryForObject<int>("EasyAnimalApply.SearchEasyAnimalApplyCount", Ids);
        }

        public IList<EasyAnimalApply> SearchEasyAnimalApplyById(IList<long> Ids)
        {

            IList<EasyAnimalApply> ret = SqlMapper.QueryForList<EasyAnimalApply>("EasyAnimalApply.SearchEasyAnimalApplyById", Ids);

            return ret;
        }

        /// <summary>
        /// 判断是否已经存在相同的CODB申请单
        /// </summary>
        /// <param name="Id">申请单id</param>
        /// <param name="HspId">所在医院id</param>
        /// <param name="CenterHspId">体检分中心</param>
        /// <param name="DealersId">代理商</param>
        /// <param name="PetType">犬 1/猫 2/鼠 3/兔 4</param>
        /// <param name="BreedType">具体品种</param>
        /// <param name="FlagNeuter">绝育标志 0：是 1：否 99：未知</param>
        /// <param name="FlagMediHistory">历史记录 0：是 1：否 99：未知</param>
        /// <param name="FlagStone">尿石结石 0：是 1：否 99：未知</param>
        /// <returns></returns>
        public int CheckEasyAnimalApplyExists(long Id, IList<int> HspId, IList<int> CenterHspId, long DealersId, IList<short> PetType, long BreedType, IList<short> FlagNeuter, IList<short> FlagMediHistory, IList<short> FlagStone)
        {

            // The list-valued arguments (HspId, CenterHspId, PetType and the three flags) go in as
            // whole collections under their keys. The method returns the statement's int result
            // as-is, not a bool.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("HspId", HspId);
            ht.Add("CenterHspId", CenterHspId);
            ht.Add("DealersId", DealersId);
            ht.Add("PetType", PetType);
            ht.Add("BreedType", BreedType);
            ht.Add("FlagNeuter", FlagNeuter);
            ht.Add("FlagMediHistory", FlagMediHistory);
            ht.Add("FlagStone", FlagStone);

            int ret = SqlMapper.QueryForObject<int>("EasyAnimalApply.CheckEasyAnimalApplyExists", ht);

            return ret;
        }
        /// <summary>
        /// 获取CODB申请单
        /// </summary>
        /// <param name="Id">申请单id</param>
        /// <param name="HspId">所在医院id</param>
        /// <param name="CenterHspId">体检分中心</param>
        /// <param name="DealersId">代理商</param>
        /// <param name="PetType">犬 1/猫 2/鼠 3/兔 4</param>
        /// <param name="BreedType">具体品种</param>
        /// <param name="FlagNeuter">绝育标志 0：是 1：否 99：未知</param>
        /// <param name="FlagMediHistory">历史记录 0：是 1：否 99：未知</param>
        /// <param name="FlagStone">尿石结石 0：是 1：否 99：未知</param>
        /// <returns></returns>
        public IList<EasyAnimalApply> GetEasyAnimalApplyInfo(long Id, IList<int> HspId, IList<int> CenterHspId, long DealersId, IList<short> PetType, long BreedType, IList<short> FlagNeuter, IList<short> FlagMediHistory, IList<short> FlagStone)
        {

            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("Id", Id);
            ht.Add("HspId", HspId);
            ht.Add("CenterHspId", CenterHspId);
            ht.Add("DealersId", DealersId);
            ht.Add("PetType", PetType);
            ht.Add("BreedType", BreedType);
            ht.Add("FlagNeuter", FlagNeuter);
            ht.Add("FlagMediHistory", FlagMediHistory);
            ht.Add("FlagStone", FlagStone);

            IList<EasyAnimalApply> ret = SqlMapper.QueryForList<EasyAnimalApply>("EasyAnimalApply.GetEasyAnimalApplyInfo", ht);

            return ret;
        }

        /// <summary>
        /// 修改简单动物登记及申请单
        /// </summary>
        /// <param name="_EasyAnimalApply"></param>
        /// <param name="_EasyApply"></param>
        /// <returns></returns>
        public int UpdateEasyAnimalApply(EasyAnimalApply _EasyAnimalApply, EasyApply _EasyApply)
        {
            // Returns 1 when both updates succeed and are committed. Returns -2 when the
            // EasyAnimalApply update does not affect exactly one row, -3 when the EasyApply update
            // does not, and -1 when an exception was thrown. Exceptions are swallowed and never
            // reach the caller.
            IBatisNet.DataMapper.ISqlMapper _SqlMap = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _SqlMapSession;

            //标志
            Int16 mark = 1;
            Int32 ret_int = 0;

            if (_SqlMap.LocalSession == null) _SqlMapSession = _SqlMap.BeginTransaction(true);  //如果外部未产生事务，自己开启事务
            else _SqlMapSession = _SqlMap.BeginTransaction(false); //如果外部已产生事务，则参与外部事务

            try
            {
                //动物登记
                if (mark.Equals(1))
                {

                    ret_int = 0;
                    ret_int = _SqlMap.Update("EasyAnimalApply.UpdateEasyAnimalApply", _EasyAnimalApply);
                    // Anything other than exactly one affected row counts as failure. For example,
                    // 0 rows rolls back and yields -2, and because mark is no longer 1, the
                    // EasyApply update and the commit are both skipped.
                    if (!ret_int.Equals(1))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -2;
                    }
                }
                //档案申请单
                if (mark.Equals(1))
                {

                    ret_int = 0;
                    // This runs only after the first update succeeded and uses the same session. A
                    // failure here therefore also rolls back the EasyAnimalApply change made
                    // above.
                    ret_int = _SqlMap.Update("EasyApply.UpdateEasyApply", _EasyApply);
                    if (!ret_int.Equals(1))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -3;
                    }
                }
                // Each failure path has already rolled back, so the commit is reached only when
                // both steps kept mark at 1.
                if (mark.Equals(1))
                {
                    _SqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // An exception from either statement or from the commit lands here. The
                // transaction is rolled back and -1 is returned.
                _SqlMapSession.RollBackTransaction(false);
                mark = -1;
            }
            finally
            {
                // Complete runs on every path, after commit or rollback, releasing the session
                // obtained at the top.
                _SqlMapSession.Complete();
            }
            // mark is an Int16 and widens to the int return type.
            return mark;
        }
        /// <summary>
        /// 插入简单动物登记及申请单
        /// </summary>
        /// <param name="_EasyAnimalApply"></param>
        /// <param name="_EasyApply"></param>
        /// <returns></returns>
        public int InsertEasyAnimalApply(EasyAnimalApply _EasyAnimalApply, EasyApply _EasyApply)
        {

            // Uses the same status scheme as the update overload. 1 means committed, -2 means the
            // EasyAnimalApply row could not be confirmed, -3 means the EasyApply row could not,
            // and -1 means an exception was thrown.
            IBatisNet.DataMapper.ISqlMapper _SqlMap = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession _SqlMapSession;

            //标志
            Int16 mark = 1;
            Int32 ret_int = 0;

            if (_SqlMap.LocalSession == null) _SqlMapSession = _SqlMap.BeginTransaction(true);  //如果外部未产生事务，自己开启事务
            else _SqlMapSession = _SqlMap.BeginTransaction(false); //如果外部已产生事务，则参与外部事务

            try
            {
                //简单临床诊疗登记插入
                if (mark.Equals(1))
                {

                    ret_int = 0;
                    // The insert's return value is ignored; success is judged by the count query
                    // that follows.
                    _SqlMap.Insert("EasyAnimalApply.InsertEasyAnimalApply", _EasyAnimalApply);

                    //再次查询
                    IList<long> list_check = new List<long>();
                    // The Id is read from the object after the insert, so the check uses whatever
                    // Id the object holds at that point. The count must be exactly 1; for example,
                    // 0 means no matching row was found, and the transaction is rolled back with
                    // -2.
                    list_check.Add(_EasyAnimalApply.Id);
                    ret_int = _SqlMap.QueryForObject<int>("EasyAnimalApply.SearchEasyAnimalApplyCount", list_check);
                    if (!ret_int.Equals(1))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -2;
                    }
                }
                //插入档案申请单 EasyApply
                if (mark.Equals(1))
                {

                    ret_int = 0;
                    // This runs only if the first insert was confirmed. A failure here rolls back
                    // both inserts, since they share the session's transaction.
                    _SqlMap.Insert("EasyApply.InsertEasyApply", _EasyApply);

                    //再次查询
                    IList<long> list_check = new List<long>();
                    list_check.Add(_EasyApply.Id);
                    // Runs the same exactly-one check against the EasyApply count statement, keyed
                    // by _EasyApply.Id.
                    ret_int = _SqlMap.QueryForObject<int>("EasyApply.SearchEasyApplyCount", list_check);
                    if (!ret_int.Equals(1))
                    {
                        _SqlMapSession.RollBackTransaction(false);
                        mark = -3;
                    }
                }
                if (mark.Equals(1))
                {
                    // The commit is reached only when both inserted rows were confirmed.
                    _SqlMapSession.CommitTransaction(false);
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the commit, is rolled back here and reported
                // as -1 rather than rethrown.
                _SqlMapSession.RollBackTransaction(false);
                mark = -1;
            }
            finally
            {
                // Runs on every path to release the session, whether the inserts were committed or
                // rolled back.
                _SqlMapSession.Complete();
            }
            return mark;
        }

        public IList<SearchEasyAnimalApplyInfo> SearchEasyAnimalApplyInfo(string BeginTime, string EndTime, string PatientName, string Barcode, IList<int> ApplyHsp, long CreateId, string TimeLimit)
        {

            // Every filter is added under its own key regardless of value, so empty strings, nulls
            // and a CreateId of 0 all reach the statement unchanged.
            System.Collections.IDictionary ht = new System.Collections.Hashtable();
            ht.Add("BeginTime", BeginTime);
            ht.Add("EndTime", EndTime);
            ht.Add("PatientName", PatientName);
            ht.Add("Barcode", Barcode);
            ht.Add("ApplyHsp", ApplyHsp);
            ht.Add("TimeLimit", TimeLimit);
            ht.Add("CreateId", CreateId);

            IList<SearchEasyAnimalApplyInfo> ret = SqlMapper.QueryForList<SearchEasyAnimalApplyInfo>("EasyAnimalApply.SearchEasyAnimalApplyInfo", ht);

            return ret;
        }

        /// <summary>
        /// 根据组套ApplyGroupId获取EasyAnimalApply Id
        /// </summary>
        /// <param name="ApplyGroupId"></param>
        /// <returns></returns>
        public long GetIdByApplyGroupId(IList<long> ApplyGroupId)
        {

            // The whole ApplyGroupId list is the parameter object, and a single long is read back.
            long ret = SqlMapper.QueryForObject<long>("EasyAnimalApply.GetIdByApplyGroupId", ApplyGroupId);

            return ret;
        }

        /// <summary>
        /// 根据条码行号获取EasyAnimalApply Id
        /// </summary>
        /// <param name="BarcodeId"></param>
        /// <returns></returns>
        public long GetIdByBarcodeId(long BarcodeId)
        {
            // The single BarcodeId value, not a map, is the parameter object.
            long ret = SqlMapper.QueryForObject<long>("EasyAnimalApply.GetIdByBarcodeId", BarcodeId);

            return ret;
        }
    }

}
