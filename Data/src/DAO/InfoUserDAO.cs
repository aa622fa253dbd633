/*
 * Reads and writes user data through IBatisNet mapped statements in the InfoUser, InfoUserExtend,
 * BasDepUser, BasWgpUser and InfBasRel maps, using the SqlMapper inherited from BaseIBatisDao.
 * Most methods are one-call wrappers: they pass a scalar, an id list, a model or a Hashtable as
 * the single statement parameter and return what the mapper maps back. The three multi-table
 * writers (UpdateInfoUserAll, InsertInfoUserAll and SynchUserInfo) each open one mapper session
 * and run their steps in a fixed order, and a step runs only while every earlier step succeeded.
 * Inserts are checked by counting rows for the inserted ids, and updates are checked by summing
 * affected rows. Any mismatch or exception rolls the session back, and the session is completed in
 * finally on every path.
 */
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    public class InfoUserDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the configuration name SqlMap.config to BaseIBatisDao; every method below uses
        /// the SqlMapper from that base.
        /// </summary>
        public InfoUserDAO() : base("SqlMap.config")
        {
        }
        public IList<InfoUser> SearchInfoUser()
        {
            // The statement receives a null parameter, so no filter values are supplied from this
            // side.
            IList<InfoUser> _IList = SqlMapper.QueryForList<InfoUser>("InfoUser.SearchInfoUser", null);
            return _IList;
        }
        public InfoUser SearchSingleInfoUser(string name)
        {
            InfoUser _InfoUser = SqlMapper.QueryForObject<InfoUser>("InfoUser.SearchSingleInfoUser", name);
            return _InfoUser;
        }
        public long SearchSingleInfoUserID(string name)
        {
            long intResult = SqlMapper.QueryForObject<long>("InfoUser.SearchSingleInfoUserID", name);
            return intResult;
        }
        /// <summary>
        /// Yields PageKey rows instead of full users; loading full rows is a separate round trip
        /// through a method that takes an id list, such as SearchInfoUserByContent.
        /// </summary>
        public IList<PageKey> SearchInfoUserByWhere(InfoUser _InfoUser)
        {
            IList<PageKey> _IList = SqlMapper.QueryForList<PageKey>("InfoUser.SearchInfoUserByWhere", _InfoUser);
            return _IList;
        }
        public IList<SearchInfoUserByContentM> SearchInfoUserByContent(IList<long> Ids)
        {
            IList<SearchInfoUserByContentM> _IList = SqlMapper.QueryForList<SearchInfoUserByContentM>("InfoUser.SearchInfoUserByContent", Ids);
            return _IList;
        }
        public IList<PageKey> SearchInfoUserAllByWhere(SearchInfoUserAllByWhereM _SearchInfoUserAllByWhereM)
        {
            IList<PageKey> _IList = SqlMapper.QueryForList<PageKey>("InfoUser.SearchInfoUserAllByWhere", _SearchInfoUserAllByWhereM);
            return _IList;
        }
        public IList<SearchInfoUserAllByContentM> SearchInfoUserAllByContent(IList<long> Ids, string SearchKey)
        {
            // A mapped statement takes one parameter object, so both values go into a Hashtable
            // whose keys "Ids" and "SearchKey" are the names the statement reads.
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("Ids", Ids);
            _Hashtable.Add("SearchKey", SearchKey);
            IList<SearchInfoUserAllByContentM> _IList = SqlMapper.QueryForList<SearchInfoUserAllByContentM>("InfoUser.SearchInfoUserAllByContent", _Hashtable);
            return _IList;
        }
        public int SearchInfoUserCount(IList<long> Ids)
        {
            // The same InfoUser.SearchInfoUserCount statement is reused by InsertInfoUserAll and
            // SynchUserInfo to confirm that inserted ids exist.
            int intResult = SqlMapper.QueryForObject<int>("InfoUser.SearchInfoUserCount", Ids);
            return intResult;
        }
        /// <summary>
        /// Writes a user, its extension row, and department and BasWgpUser link inserts and updates
        /// as one unit, returning true only if every step passed and the commit ran. All four lists
        /// must be non-null: Count is read on each inside the try, so a null list raises an
        /// exception that is caught, rolled back and reported as false.
        /// </summary>
        public bool UpdateInfoUserAll(InfoUser _InfoUser, InfoUserExtend _InfoUserExtend, IList<BasDepUser> _listBasDepUserInsert, IList<BasDepUser> _listBasDepUserUpdate,
            IList<BasWgpUser> _listBasWgpUserInsert, IList<BasWgpUser> _listBasWgpUserUpdate)
        {
            // The objects returned by FilterHelper.ObjTrimString replace the arguments, so those
            // returned objects, not the caller's originals, are what get written.
            _InfoUser = FilterHelper.ObjTrimString<InfoUser>(_InfoUser);
            _InfoUserExtend = FilterHelper.ObjTrimString<InfoUserExtend>(_InfoUserExtend);

            bool _Result = true;
            int EffectRow = 0;
            // The later SqlMapper calls in this method run in this session's transaction, which is
            // why one rollback undoes every step before it.
            ISqlMapSession _ISqlMapSession = SqlMapper.BeginTransaction();
            try
            {
                //執行交易
                if (_Result)
                {
                    EffectRow = 0;
                    EffectRow = SqlMapper.Update("InfoUser.UpdateInfoUser", _InfoUser);
                    // Zero affected rows means no user row matched. _Result turns false, and
                    // because every later block tests _Result, none of them runs.
                    if (EffectRow == 0)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                if (_Result)
                {
                    EffectRow = 0;
                    EffectRow = SqlMapper.Update("InfoUserExtend.UpdateInfoUserExtend", _InfoUserExtend);
                    if (EffectRow == 0)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                // An empty list skips its step entirely, so no insert and no count query is issued
                // for it.
                if (_listBasDepUserInsert.Count != 0 && _Result == true)
                {
                    EffectRow = 0;
                    foreach (BasDepUser _BasDepUser in _listBasDepUserInsert)
                    {
                        SqlMapper.Insert("BasDepUser.InsertBasDepUser", _BasDepUser);
                    }

                    // Ids are read from the objects after Insert and counted back from the table.
                    // For example, 3 objects inserted but a count of 2 fails the equality check
                    // and rolls everything back.
                    IList<long> Ids = _listBasDepUserInsert.Select(key => key.Id).ToList();
                    EffectRow = SqlMapper.QueryForObject<int>("BasDepUser.SearchBasDepUserCount", Ids);
                    if (EffectRow.Equals(_listBasDepUserInsert.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                if (_listBasDepUserUpdate.Count != 0 && _Result == true)
                {
                    EffectRow = 0;
                    foreach (BasDepUser _BasDepUser in _listBasDepUserUpdate)
                    {
                        // Affected rows are summed across the loop. Two objects each updating 1
                        // row give 2, which equals Count and passes. If one object matches
                        // nothing, the sum is 1 and the unit rolls back. A statement touching 2
                        // rows for one object also fails, because the sum then overshoots.
                        EffectRow += SqlMapper.Update("BasDepUser.UpdateBasDepUser", _BasDepUser);
                    }
                    if (EffectRow.Equals(_listBasDepUserUpdate.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                if (_listBasWgpUserInsert.Count != 0 && _Result == true)
                {
                    EffectRow = 0;
                    foreach (BasWgpUser _BasWgpUser in _listBasWgpUserInsert)
                    {
                        SqlMapper.Insert("BasWgpUser.InsertBasWgpUser", _BasWgpUser);
                    }

                    IList<long> Ids = _listBasWgpUserInsert.Select(key => key.Id).ToList();
                    EffectRow = SqlMapper.QueryForObject<int>("BasWgpUser.SearchBasWgpUserCount", Ids);
                    if (EffectRow.Equals(_listBasWgpUserInsert.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                if (_listBasWgpUserUpdate.Count != 0 && _Result == true)
                {
                    EffectRow = 0;
                    foreach (BasWgpUser _BasWgpUser in _listBasWgpUserUpdate)
                    {
                        EffectRow += SqlMapper.Update("BasWgpUser.UpdateBasWgpUser", _BasWgpUser);
                    }
                    if (EffectRow.Equals(_listBasWgpUserUpdate.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }

                // The commit is reached only when every step passed, so a session that was already
                // rolled back is never committed.
                if (_Result == true)
                {
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (System.Exception ex)
            {
                string ErrorMessage = ex.ToString();

                // Any exception from a mapper call or from reading a null list ends up here. Steps
                // not yet run are skipped, and the method reports false.
                _ISqlMapSession.RollBackTransaction(false);
                _Result = false;
            }
            finally
            {
                // Complete runs after commit, after rollback, and after a caught exception alike,
                // so each exit path closes out the session.
                _ISqlMapSession.Complete();
            }
            return _Result;
        }
        /// <summary>
        /// Creates a user, its extension row and its department links in one unit. The BasWgpUser
        /// list is optional: null or empty skips that step. _ListBasDepUser has no such guard, so
        /// its insert loop and count query always run, and a null list is caught as an exception
        /// and returns false.
        /// </summary>
        public bool InsertInfoUserAll(InfoUser _InfoUser, InfoUserExtend _InfoUserExtend, IList<BasDepUser> _ListBasDepUser, IList<BasWgpUser> _ListBasWgpUser = null)
        {
            _InfoUser = FilterHelper.ObjTrimString<InfoUser>(_InfoUser);
            _InfoUserExtend = FilterHelper.ObjTrimString<InfoUserExtend>(_InfoUserExtend);

            ISqlMapper _Mapper = SqlMapper;
            ISqlMapSession _ISqlMapSession;
            bool _Result = true;
            int EffectRow = 0;
            // With no session on the mapper, a new one is started with true; otherwise it is
            // started with false.
            if (_Mapper.LocalSession == null)
            {
                _ISqlMapSession = _Mapper.BeginTransaction(true);
            }
            else//有區網交易時,不要在自己開新BeginTransaction,應該要串下去
            {
                _ISqlMapSession = _Mapper.BeginTransaction(false);
            }
            try
            {
                //執行交易
                if (_Result)
                {
                    EffectRow = 0;
                    _Mapper.Insert("InfoUser.InsertInfoUser", _InfoUser);
                    // The id is taken from _InfoUser after Insert, then counted. A count of 0
                    // means the row cannot be found, so the unit rolls back.
                    IList<long> Ids = new List<long>();
                    Ids.Add(_InfoUser.Id);
                    EffectRow = _Mapper.QueryForObject<int>("InfoUser.SearchInfoUserCount", Ids);
                    if (EffectRow.Equals(0))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                if (_Result)
                {
                    EffectRow = 0;
                    _Mapper.Insert("InfoUserExtend.InsertInfoUserExtend", _InfoUserExtend);
                    IList<long> Ids = new List<long>();
                    // The extension row is verified by UserId, not by an Id of its own, so its
                    // count query is keyed on the owning user.
                    Ids.Add(_InfoUserExtend.UserId);
                    EffectRow = _Mapper.QueryForObject<int>("InfoUserExtend.SearchInfoUserExtendCount", Ids);
                    if (EffectRow.Equals(0))
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }
                if (_Result)
                {
                    EffectRow = 0;
                    foreach (BasDepUser _BasDepUser in _ListBasDepUser)
                    {
                        _Mapper.Insert("BasDepUser.InsertBasDepUser", _BasDepUser);
                    }
                    // The count must equal the number of links inserted. For example, 2 links with
                    // a count of 2 pass, while a count of 1 rolls back both the user and the
                    // extension row written earlier.
                    IList<long> Ids = _ListBasDepUser.Select(key => key.Id).ToList();
                    EffectRow = _Mapper.QueryForObject<int>("BasDepUser.SearchBasDepUserCount", Ids);
                    if (EffectRow.Equals(_ListBasDepUser.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = false;
                    }
                }

                // The null check comes before Count, so callers that omit the optional argument
                // never reach the loop.
                if (_Result && _ListBasWgpUser != null)
                {
                    if (_ListBasWgpUser.Count > 0)
                    {
                        EffectRow = 0;
                        foreach (BasWgpUser _BasWgpUser in _ListBasWgpUser)
                        {
                            _Mapper.Insert("BasWgpUser.InsertBasWgpUser", _BasWgpUser);
                        }
                        IList<long> Ids = _ListBasWgpUser.Select(key => key.Id).ToList();
                        EffectRow = _Mapper.QueryForObject<int>("BasWgpUser.SearchBasWgpUserCount", Ids);
                        if (EffectRow.Equals(_ListBasWgpUser.Count) == false)
                        {
                            _ISqlMapSession.RollBackTransaction(false);
                            _Result = false;
                        }
                    }
                }

                if (_Result == true)
                {
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (System.Exception)
            {
                // Unlike UpdateInfoUserAll, the exception is discarded without being read; the
                // caller only sees false.
                _ISqlMapSession.RollBackTransaction(false);
                _Result = false;
            }
            finally
            {
                _ISqlMapSession.Complete();
            }
            return _Result;
        }
        public int UpdateInfoUser(InfoUser _InfoUser)
        {
            // Single-statement writer with no transaction of its own. It returns the affected row
            // count, which is 0 when no user matched.
            _InfoUser = FilterHelper.ObjTrimString<InfoUser>(_InfoUser);
            return SqlMapper.Update("InfoUser.UpdateInfoUser", _InfoUser);
        }
        /// <summary>
        /// Nothing is returned and nothing is verified, unlike the insert checks in
        /// InsertInfoUserAll.
        /// </summary>
        public void InsertInfoUser(InfoUser _InfoUser)
        {
            _InfoUser = FilterHelper.ObjTrimString<InfoUser>(_InfoUser);
            SqlMapper.Insert("InfoUser.InsertInfoUser", _InfoUser);
        }

        /// <summary>
        /// Unlike the other writers, this method does not pass its values through
        /// FilterHelper.ObjTrimString. The password string is sent to the statement exactly as
        /// given, under the "Password" key. The result is the affected row count.
        /// </summary>
        public int EditUserPassword(long UserId, string Password)
        {
            System.Collections.Hashtable parameters = new System.Collections.Hashtable();
            parameters.Add("UserId", UserId);
            parameters.Add("Password", Password);
            return SqlMapper.Update("InfoUser.EditUserPassword", parameters);
        }
        public SearchSingleInfoUserById SearchSingleInfoUserById(long UserId)
        {
            SearchSingleInfoUserById _SearchSingleInfoUserById = SqlMapper.QueryForObject<SearchSingleInfoUserById>("InfoUser.SearchSingleInfoUserById", UserId);
            return _SearchSingleInfoUserById;
        }
        public IList<SearchUserByHspId> SearchUserByHspId(int HspId)
        {
            IList<SearchUserByHspId> _SearchUserByHspId = SqlMapper.QueryForList<SearchUserByHspId>("InfoUser.SearchUserByHspId", HspId);
            return _SearchUserByHspId;
        }
        public SearchUserById UserManagementByUserIdSearch(long UserId, int DeptId)
        {
            // Both values travel in one Hashtable keyed "UserId" and "DeptId", because the
            // statement accepts a single parameter object.
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("UserId", UserId);
            _Hashtable.Add("DeptId", DeptId);
            SearchUserById _SearchUserById = SqlMapper.QueryForObject<SearchUserById>("InfoUser.UserManagementByUserIdSearch", _Hashtable);
            return _SearchUserById;
        }
        public IList<SearchUserByHsp> SearchUserByHsp(List<string> HspId)
        {
            // The whole list of strings is the statement parameter; the mapped statement itself
            // decides how the entries are used.
            IList<SearchUserByHsp> _IList = SqlMapper.QueryForList<SearchUserByHsp>("InfoUser.SearchUserByHsp", HspId);
            return _IList;
        }

        public IList<SearchUserByHsp> SearchNameById(List<string> Id)
        {
            // Reuses the SearchUserByHsp result type for a lookup by id.
            IList<SearchUserByHsp> _IList = SqlMapper.QueryForList<SearchUserByHsp>("InfoUser.SearchNameById", Id);
            return _IList;
        }

        public IList<SearchUserByDeptId> SearchUserByDeptId(List<string> DeptId)
        {
            IList<SearchUserByDeptId> _IList = SqlMapper.QueryForList<SearchUserByDeptId>("InfoUser.SearchUserByDeptId", DeptId);
            return _IList;
        }

        public IList<SearchUserByProfId> SearchUserByProfId(List<string> ProfId)
        {
            IList<SearchUserByProfId> _IList = SqlMapper.QueryForList<SearchUserByProfId>("InfoUser.SearchUserByProfId", ProfId);
            return _IList;
        }

        public string SearchSingleInfoUserNameById(long Id)
        {
            string _IList = SqlMapper.QueryForObject<string>("InfoUser.SearchSingleInfoUserNameById", Id);
            return _IList;
        }
        //獲取User表中,登入者資訊,依UserId去取得使用者名以及密碼及部門歸屬原則上只有一筆
        public InfoUser SearchSingleInfoUserByUserId(long UserId)
        {
            InfoUser _InfoUser = SqlMapper.QueryForObject<InfoUser>("InfoUser.SearchSingleInfoUserByUserId", UserId);
            return _InfoUser;
        }
        public int CheckManager(string LoginName)
        {
            int _intResult = SqlMapper.QueryForObject<int>("InfoUser.CheckManager", LoginName);
            return _intResult;
        }
        public string CheckManagerIp(long UserId)
        {
            string ManagerIp = SqlMapper.QueryForObject<string>("InfoUser.CheckManagerIp", UserId);
            return ManagerIp;
        }
        /*
         *  同步化推送給集團主檔程式
         */
        public short SynchUserInfo(IList<InfBasRel> InsertInfBasRel, IList<InfoUser> InsertInfoUser, IList<InfoUser> UpdateInfoUser
            , IList<InfoUserExtend> InsertInfoUserExtend, IList<InfoUserExtend> UpdateInfoUserExtend, IList<BasDepUser> InsertBasDepUser
            , IList<BasDepUser> UpdateBasDepUser
            , out string ErrorInfo)
        {
            ISqlMapper _Mapper = SqlMapper;
            ISqlMapSession _ISqlMapSession;
            // _Result stays 1 while steps succeed, and each block requires it to still be 1, so
            // the first failure code sticks and every later step is skipped. For example, if the
            // user update loop sums 1 row for 2 objects, the method returns -14 and the extension
            // and department steps never run. The seven steps are applied in a fixed order and
            // return 1 on success. The negative codes are: -12 relation insert, -13 user insert,
            // -14 user update, -15 extension insert, -16 extension update, -17 department-link
            // insert, -18 department-link update, and -1 for an exception.
            short _Result = 1;
            int EffectRow = 0;
            // ErrorInfo is an out parameter, so it is assigned up front. On every non-exception
            // return it stays empty.
            ErrorInfo = "";
            // The session is started the same way as in InsertInfoUserAll: true when the mapper
            // has no LocalSession, false when one already exists.
            if (_Mapper.LocalSession == null)
            {
                _ISqlMapSession = _Mapper.BeginTransaction(true);
            }
            else//有區網交易時,不要在自己開新BeginTransaction,應該要串下去
            {
                _ISqlMapSession = _Mapper.BeginTransaction(false);
            }
            try
            {
                //執行交易
                if (_Result.Equals((short)1) && InsertInfBasRel.Count.Equals(0) == false)
                {
                    // All seven lists must be non-null, because Count is read on each before its
                    // step. An empty list simply skips that step, and no count query is issued for
                    // it.
                    EffectRow = 0;
                    foreach (InfBasRel _InfBasRel in InsertInfBasRel)
                    {
                        _Mapper.Insert("InfBasRel.InsertInfBasRel", _InfBasRel);
                    }
                    // The relation rows are verified by counting their Id values after insertion;
                    // any difference from the list size gives -12.
                    IList<long> Ids = InsertInfBasRel.Select(key => key.Id).ToList();
                    EffectRow = _Mapper.QueryForObject<int>("InfBasRel.SearchInfBasRelCount", Ids);
                    if (EffectRow.Equals(InsertInfBasRel.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -12;
                    }
                }
                //執行交易
                if (_Result.Equals((short)1) && InsertInfoUser.Count.Equals(0) == false)
                {
                    EffectRow = 0;
                    // Unlike InsertInfoUserAll and UpdateInfoUserAll, no
                    // FilterHelper.ObjTrimString pass is applied anywhere in this method, so
                    // objects are written exactly as received.
                    foreach (InfoUser _InfoUser in InsertInfoUser)
                    {
                        _Mapper.Insert("InfoUser.InsertInfoUser", _InfoUser);
                    }
                    IList<long> Ids = InsertInfoUser.Select(key => key.Id).ToList();
                    EffectRow = _Mapper.QueryForObject<int>("InfoUser.SearchInfoUserCount", Ids);
                    if (EffectRow.Equals(InsertInfoUser.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -13;
                    }
                }
                if (_Result.Equals((short)1) && UpdateInfoUser.Count.Equals(0) == false)
                {
                    EffectRow = 0;
                    foreach (InfoUser _InfoUser in UpdateInfoUser)
                    {
                        EffectRow += _Mapper.Update("InfoUser.UpdateInfoUser", _InfoUser);
                    }
                    if (EffectRow.Equals(UpdateInfoUser.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -14;
                    }
                }
                if (_Result.Equals((short)1) && InsertInfoUserExtend.Count.Equals(0) == false)
                {
                    EffectRow = 0;
                    foreach (InfoUserExtend _InfoUserExtend in InsertInfoUserExtend)
                    {
                        _Mapper.Insert("InfoUserExtend.InsertInfoUserExtend", _InfoUserExtend);
                    }
                    // Extension rows are matched back by UserId, mirroring the single-row check in
                    // InsertInfoUserAll.
                    IList<long> Ids = InsertInfoUserExtend.Select(key => key.UserId).ToList();
                    EffectRow = _Mapper.QueryForObject<int>("InfoUserExtend.SearchInfoUserExtendCount", Ids);
                    if (EffectRow.Equals(InsertInfoUserExtend.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -15;
                    }
                }
                if (_Result.Equals((short)1) && UpdateInfoUserExtend.Count.Equals(0) == false)
                {
                    EffectRow = 0;
                    foreach (InfoUserExtend _InfoUserExtend in UpdateInfoUserExtend)
                    {
                        EffectRow += _Mapper.Update("InfoUserExtend.UpdateInfoUserExtend", _InfoUserExtend);
                    }
                    if (EffectRow.Equals(UpdateInfoUserExtend.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -16;
                    }
                }

                if (_Result.Equals((short)1) && InsertBasDepUser.Count.Equals(0) == false)
                {
                    EffectRow = 0;
                    foreach (BasDepUser _BasDepUser in InsertBasDepUser)
                    {
                        _Mapper.Insert("BasDepUser.InsertBasDepUser", _BasDepUser);
                    }
                    IList<long> Ids = InsertBasDepUser.Select(key => key.Id).ToList();
                    EffectRow = _Mapper.QueryForObject<int>("BasDepUser.SearchBasDepUserCount", Ids);
                    if (EffectRow.Equals(InsertBasDepUser.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -17;
                    }
                }
                if (_Result.Equals((short)1) && UpdateBasDepUser.Count.Equals(0) == false)
                {
                    EffectRow = 0;
                    foreach (BasDepUser _BasDepUser in UpdateBasDepUser)
                    {
                        EffectRow += _Mapper.Update("BasDepUser.UpdateBasDepUser", _BasDepUser);
                    }
                    if (EffectRow.Equals(UpdateBasDepUser.Count) == false)
                    {
                        _ISqlMapSession.RollBackTransaction(false);
                        _Result = -18;
                    }
                }
                if (_Result.Equals((short)1))
                {
                    _ISqlMapSession.CommitTransaction(false);
                }
            }
            catch (System.Exception ex)
            {
                // The message, source and stack trace are joined with carriage returns, so the
                // caller gets the full failure text alongside the -1 code.
                ErrorInfo = ex.Message + "\r" + ex.Source + "\r" + ex.StackTrace;
                _ISqlMapSession.RollBackTransaction(false);
                _Result = -1;
            }
            finally
            {
                // Complete runs on every path, including after the -1 rollback above.
                _ISqlMapSession.Complete();
            }
            return _Result;
        }
        public int GetDefaultDepId(string LoginName)
        {
            int _intResult = SqlMapper.QueryForObject<int>("InfoUser.GetDefaultDepId", LoginName);
            return _intResult;
        }
    }
}
