/*
 * Reads and maintains department records through named statements, mostly from the InfoDep map,
 * with one lookup from the BasDepUser map and a synchronisation routine that also writes InfBasRel
 * rows. Most methods pack their arguments into a Hashtable under named keys, or pass a single
 * value or list directly, and return the mapper's result unchanged. Default values of -1 or "" go
 * to the SQL as they are. The one exception is the HspId of the first SearchInfoHspDep overload,
 * which is turned into a list here. The plain insert and update methods pass the entity through
 * FilterHelper.ObjTrimString first. SynchDepInfo writes three lists inside one session transaction
 * and reports its outcome as a short status code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using System.Collections;
using Data.Model;
using Data.Common;
using IBatisNet.Common;
using Newtonsoft.Json.Linq;

namespace Data.DAO
{
    /// <summary>
    /// The class holds no fields; every method calls the inherited SqlMapper, and no method depends
    /// on another having run first.
    /// </summary>
    public class InfoDepDAO : BaseIBatisDao
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public InfoDepDAO()
            : base("SqlMap.config")
        { }

        /// <summary>
        /// 查询全部数据
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDep> SearchInfoDep()
        {
            // The statement gets a null parameter, so nothing from this method can narrow the rows
            // it selects.
            IList<Data.Model.InfoDep> List = SqlMapper.QueryForList<Data.Model.InfoDep>("InfoDep.SearchInfoDep", null);
            return List;
        }

        /// <summary>
        /// 查询科室名称
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepName> SearchInfoDepName()
        {
            // Also runs with a null parameter, but maps rows to InfoDepName instead of the full
            // InfoDep entity.
            IList<Data.Model.InfoDepName> List = SqlMapper.QueryForList<Data.Model.InfoDepName>("InfoDep.SearchInfoDepName", null);
            return List;
        }

        
        /// <summary>
        /// 查询科室信息
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepName> SearchDeptInfoByDepId()
        {
            // The overload taking a long DepId calls the same InfoDep.SearchDeptInfoByDepId
            // statement, so that statement is reached both with null and with a long as its
            // parameter.
            IList<Data.Model.InfoDepName> List = SqlMapper.QueryForList<Data.Model.InfoDepName>("InfoDep.SearchDeptInfoByDepId", null);
            return List;
        }

        /// <summary>
        /// 根据检索条件查询数据
        /// </summary>
        /// <returns></returns>
        public IList<PageKey> SearchInfoDepByWhere(Data.Model.InfoDep _InfoDep)
        {
            // The filter entity is the parameter, and the results are PageKey rows, not entities.
            IList<PageKey> List = SqlMapper.QueryForList<PageKey>("InfoDep.SearchInfoDepByWhere", _InfoDep);
            return List;
        }

        /// <summary>
        /// 根据ID List<long>查询数据
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepAll> SearchInfoDepByContent(IList<long> Ids)
        {
            // Returns InfoDepAll rows for the given ids; SearchInfoDep above maps to InfoDep
            // instead.
            IList<Data.Model.InfoDepAll> List = SqlMapper.QueryForList<Data.Model.InfoDepAll>("InfoDep.SearchInfoDepByContent", Ids);
            return List;
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <returns></returns>
        public int UpdateInfoDep(Data.Model.InfoDep _InfoDep)
        {
            // The entity is replaced by whatever FilterHelper.ObjTrimString returns before the
            // update, so the helper's output is what gets written. The updates in SynchDepInfo do
            // not go through this step.
            _InfoDep = FilterHelper.ObjTrimString<Data.Model.InfoDep>(_InfoDep);
            int results = SqlMapper.Update("InfoDep.UpdateInfoDep", _InfoDep);
            return results;
        }

        /// <summary>
        /// 添加
        /// </summary>
        /// <returns></returns>
        public void InsertInfoDep(Data.Model.InfoDep _InfoDep)
        {
            // Insert applies the same FilterHelper.ObjTrimString step as UpdateInfoDep before
            // writing, and discards the mapper's insert result.
            _InfoDep = FilterHelper.ObjTrimString<Data.Model.InfoDep>(_InfoDep);
            SqlMapper.Insert("InfoDep.InsertInfoDep", _InfoDep);
        }
        /// <summary>
        /// 查询单个医院内科室USerID
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDepName> SearHasWgpDep()
        {
            // Takes no argument; the statement runs with a null parameter.
            return SqlMapper.QueryForList<Data.Model.InfoDepName>("InfoDep.SearHasWgpDep", null);
        }

        /// <summary>
        /// 根据HspId查询单个医院所有科室及科室USerID
        /// </summary>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<Data.Model.InfoDepUsers> SearchDepUsers(int HspId=-1)
        {
            // HspId defaults to -1 and is passed as it is, so calling without an argument sends -1
            // to the statement, which decides what that value selects.
            return SqlMapper.QueryForList<Data.Model.InfoDepUsers>("InfoDep.SearchDepUsers", HspId);
        }
      
        /// <summary>
        /// 根据DepId查询单个科室USerID
        /// </summary>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public IList<Data.Model.InfoDepUsers> SearchDepIdUsers(long DepId)
        {
            // DepId is the bare parameter; a list of user rows comes back for the single
            // department.
            return SqlMapper.QueryForList<Data.Model.InfoDepUsers>("InfoDep.SearchDepIdUsers", DepId);
        }

        /// <summary>
        /// 根据登录名查询所有部门
        /// </summary>
        /// <param name="LoginName"></param>
        /// <returns></returns>
        public IList<Data.Model.InfoDepAll> GetAllDepByLoginName(string LoginName)
        {
            IDictionary map = new Hashtable();
            map.Add("LoginName", LoginName);
            // LoginName is wrapped in a map under the key LoginName, even though it is the only
            // value.
            IList<Data.Model.InfoDepAll> List = SqlMapper.QueryForList<Data.Model.InfoDepAll>("InfoDep.GetAllDepByLoginName", map);
            return List;
        }

        /// <summary>
        /// 根据HspID查询用户所属科室科室
        /// </summary>
        /// <param name="HspId"></param>
        /// <returns></returns>
        public IList<Data.Model.InfoDepAll> SearchUserDepList(int HspId)
        {
            Hashtable map = new Hashtable();
            map.Add("HspId", HspId);
            // Uses a Hashtable variable rather than IDictionary; the statement still receives the
            // HspId key the same way.
            IList<Data.Model.InfoDepAll> List = SqlMapper.QueryForList<Data.Model.InfoDepAll>("InfoDep.SearchUserDepList", map);
            return List;
        }

        /// <summary>
        /// 根据登录名查询科室
        /// </summary>
        /// <param name="LoginName"></param>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public Data.Model.InfoDepAll GetDepByLoginName(string LoginName, int DepId)
        {
            Hashtable map = new Hashtable();
            map.Add("LoginName", LoginName);
            map.Add("DepId", DepId);
            // LoginName and DepId are both sent, and a single InfoDepAll is expected back.
            Data.Model.InfoDepAll info = SqlMapper.QueryForObject<Data.Model.InfoDepAll>("InfoDep.GetDepByLoginName", map);
            return info;
        }

        /// <summary>
		/// 根据检索条件查询数据
		/// </summary>
        /// <returns></returns>
        public IList<int> SearchInfoDepId(Data.Model.InfoDep _InfoDep)
        {
            // Returns only id values instead of entities, for the same kind of filter entity as
            // SearchInfoDepByWhere.
            IList<int> List = SqlMapper.QueryForList<int>("InfoDep.SearchInfoDepId", _InfoDep);
            return List;
        }

        /// <summary>
        /// 查询分院科室树
        /// </summary>
        public IList<Data.Model.SearchInfoHspDep> SearchInfoHspDep(int HspId = -1, string Type = "", IList<int> HspIds = null, short Display = -1)
        {
            IDictionary map = new Hashtable();
            map.Add("Type", Type);
            IList<int> HspIdList = new List<int>();
            // A specific HspId takes priority over HspIds. For example, HspId 5 with HspIds {1,2}
            // sends {5}; HspId -1 with HspIds {1,2} sends {1,2}; HspId -1 with HspIds null sends
            // an empty list, never null.
            if (!HspId.Equals(-1))
            {
                HspIdList.Add(HspId);
            }
            else if (HspIds != null)
            {
                // The caller's own list object goes into the map, not a copy of it.
                HspIdList = HspIds;
            }
            map.Add("HspId", HspIdList);
            // DepType is always -1 in this overload; only the list-taking overload below lets a
            // caller choose it.
            map.Add("DepType", -1);
            map.Add("Display", Display);
            IList<Data.Model.SearchInfoHspDep> dep = SqlMapper.QueryForList<Data.Model.SearchInfoHspDep>("InfoDep.SearchInfoHspDep", map);
            return dep;
        }

        /// <summary>
        /// 查询分院科室树
        /// </summary>
        public IList<Data.Model.SearchInfoHspDep> SearchInfoHspDep(IList<int> HspId,string Type="" ,short DepType=-1,short Display=-1)
        {
            // A call whose first argument is an IList<int>, or a literal null, binds to this
            // overload, because null cannot convert to int. HspId goes into the map exactly as
            // given, null included, unlike the overload above.
            IDictionary map = new Hashtable();
            map.Add("Type", Type);
            map.Add("HspId", HspId);
            map.Add("DepType", DepType);
            map.Add("Display", Display);
            IList<Data.Model.SearchInfoHspDep> dep = SqlMapper.QueryForList<Data.Model.SearchInfoHspDep>("InfoDep.SearchInfoHspDep", map);
            return dep;
        }

        /// <summary>
        /// 查询单个科室名
        /// </summary>
        public string SearchSingleInfoDepNameById(int Id,int HspId=-1)
        {
            // HspId defaults to -1 and travels with Id in the map; a single name string is
            // expected back.
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("HspId", HspId);
            string DepNameSingleString = SqlMapper.QueryForObject<string>("InfoDep.SearchSingleInfoDepNameById", map);
            return DepNameSingleString;
        }

        /// <summary>
        /// 查询科室名--HospitalDepartment中查询
        /// </summary>
        public string SearchSingleHspDepInfoDepNameById(int Id)
        {
            // Takes Id directly with no HspId filter, and queries a different statement from
            // SearchSingleInfoDepNameById.
            string DepNameSingleString = SqlMapper.QueryForObject<string>("InfoDep.SearchSingleHspDepInfoDepNameById", Id);
            return DepNameSingleString;
        }
        /// <summary>
        /// 查询DepNameString
        /// </summary>
        public IList<Data.Model.InfoDepName> SearchDeptByHspId(int HspId,long UserId=-1,int DepId=-1)
        {
            // UserId and DepId default to -1 and are passed as they are, beside the required
            // HspId.
            IDictionary map = new Hashtable();
            map.Add("HspId", HspId);
            map.Add("UserId", UserId);
            map.Add("DepId", DepId);
            IList<Data.Model.InfoDepName> List = SqlMapper.QueryForList<Data.Model.InfoDepName>("InfoDep.SearchDeptByHspId", map);
            return List;
        }
        /// <summary>
        /// 查询分配的科室
        /// </summary>
        public IList<Data.Model.SearchNameByDeptId> SearchNameByDepId(List<string> DepId)
        {
            // DepId here is a List<string>, not numbers, and the whole list is the parameter.
            IList<Data.Model.SearchNameByDeptId> List = SqlMapper.QueryForList<Data.Model.SearchNameByDeptId>("InfoDep.SearchNameByDepId", DepId);
            return List;
        }

        /// <summary>
        /// 查询科室Deptid、deptidname
        /// </summary>
        public IList<Data.Model.InfoDepName> SearchDeptByUserId(long UserId)
        {
            // Runs SearchDeptByUserId from the BasDepUser map, not InfoDep, so a change to that
            // map's statement changes this method's result.
            IList<Data.Model.InfoDepName> List = SqlMapper.QueryForList<Data.Model.InfoDepName>("BasDepUser.SearchDeptByUserId", UserId);
            return List;
        }

        /// <summary>
        /// 查询科室信息
        /// </summary>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public IList<Data.Model.InfoDepName> SearchDeptInfoByDepId(long DepId)
        {
            return SqlMapper.QueryForList<Data.Model.InfoDepName>("InfoDep.SearchDeptInfoByDepId", DepId);
        }

        /// <summary>
        /// 根据DepId查询HspId
        /// </summary>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public IList<Data.Model.SearchInfoHspDep> SerachInfoHspDepByDepId(int DepId)
        {
            // DepId is the bare parameter, and the result is a list even though a single
            // department is passed.
            return SqlMapper.QueryForList<Data.Model.SearchInfoHspDep>("InfoDep.SerachInfoHspDepByDepId", DepId);
        }

        /// <summary>
        /// 根据UserId和DepId查询科室
        /// </summary>
        /// <param name="UserId"></param>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public Data.Model.InfoDepAll GetDepByUserId(long UserId, int DepId)
        {
            Hashtable map = new Hashtable();
            map.Add("UserId", UserId);
            map.Add("DepId", DepId);
            // UserId and DepId go in a map, and one InfoDepAll is expected back.
            Data.Model.InfoDepAll info = SqlMapper.QueryForObject<Data.Model.InfoDepAll>("InfoDep.GetDepByUserId", map);
            return info;
        }

        
        /// <summary>
        /// 获取医院自身科室
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.GetHspDepId> GetHspDepId()
        {
            // Takes no argument; the statement runs with a null parameter.
            return SqlMapper.QueryForList<Data.Model.GetHspDepId>("InfoDep.GetHspDepId", null);
        }

        /// <summary>
        /// 根据HspId查询医院自身科室
        /// </summary>
        /// <returns></returns>
        public IList<int> GetDepByHsp(int HspId)
        {
            // Returns department ids only for the given HspId.
            return SqlMapper.QueryForList<int>("InfoDep.GetDepByHsp", HspId);
        }

        /// <summary>
        /// 查询医院全部科室
        /// </summary>
        public IList<Data.Model.SearchInfoHspDep> SearchDepInfo()
        {
            IList<Data.Model.SearchInfoHspDep> List = SqlMapper.QueryForList<Data.Model.SearchInfoHspDep>("InfoDep.SearchDepInfo", null);
            return List;
        }

        /// <summary>
        /// 根据DepId查询HspId
        /// </summary>
        /// <param name="DepId"></param>
        /// <returns></returns>
        public int GetHspId(int DepId)
        {
            // Returns one integer HspId for the department.
            return SqlMapper.QueryForObject<int>("InfoDep.GetHspId", DepId);
        }

        /// <summary>
        /// 根据Id List<int> Status List<short> HspId List<int> DepType Display查询
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.InfoDep> GetInfoDepInfo(IList<int> Id, IList<short> Status, IList<int> HspId,short DepType=-1,short Display=-1)
        {
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("Status", Status);
            map.Add("HspId", HspId);
            map.Add("DepType", DepType);
            map.Add("Display", Display);

            // Lists and scalar defaults are mixed; DepType and Display default to -1 and reach the
            // SQL unchanged.
            return SqlMapper.QueryForList<Data.Model.InfoDep>("InfoDep.GetInfoDepInfo", map);
        }

        /// <summary>
        /// 同步科室信息
        /// </summary>
        /// <returns></returns>
        public short SynchDepInfo(IList<InfBasRel> InsertInfBasRel,IList<InfoDep> InsertInfoDep,IList<InfoDep> UpdateInfoDep)
        {
            // A local copy of the inherited mapper, so that every write and count check below goes
            // through the same instance whose transaction is opened next.
            IBatisNet.DataMapper.ISqlMapper mapper = SqlMapper;
            IBatisNet.DataMapper.ISqlMapSession session;
            // Status codes: 1 means success, -12 means the InfBasRel check failed, -13 the InfoDep
            // insert check failed, -14 the update count did not match, and -1 an exception was
            // caught. Each later stage runs only while result is still 1.
            short result = 1;
            int dataCount = 0;

            // If the mapper has no local session yet, BeginTransaction is called with true;
            // otherwise it is called with false. In iBATIS that flag decides whether a connection
            // is opened for the transaction.
            if (mapper.LocalSession == null)
            {
                session = mapper.BeginTransaction(true);
            }
            else
            {
                session = mapper.BeginTransaction(false);
            }
            // The lists are not null-checked before .Count, so a null argument throws inside this
            // try and ends in the -1 path.
            try
            {
                if (result.Equals((short)1))
                {
                    if (InsertInfBasRel.Count != 0)
                    {
                        dataCount = 0;
                        foreach (InfBasRel entity in InsertInfBasRel)
                        {
                            //插入数据
                            mapper.Insert("InfBasRel.InsertInfBasRel", entity);
                        }
                        //根据外键判断是否插入
                        IList<long> Ids = InsertInfBasRel.Select(key => key.Id).ToList();
                        // After the inserts, this counts the rows whose Id is in the inserted
                        // list, which only confirms the insert if each entity's Id is set by the
                        // time Select runs. Example: 3 entities inserted but the count returns 2,
                        // so the transaction is rolled back and result becomes -12.
                        dataCount = mapper.QueryForObject<int>("InfBasRel.SearchInfBasRelCount", Ids);
                        if (!dataCount.Equals(InsertInfBasRel.Count))
                        {
                            // Rolling back and leaving result other than 1 skips the remaining
                            // stages and the commit below.
                            session.RollBackTransaction(false);
                            result = -12;
                        }
                    }
                }

                if (result.Equals((short)1))
                {
                    if (InsertInfoDep.Count != 0)
                    {
                        dataCount = 0;
                        foreach (InfoDep item in InsertInfoDep)
                        {
                            //插入数据
                            mapper.Insert("InfoDep.InsertInfoDep", item);
                        }
                        //根据外键判断是否插入
                        IList<int> Ids = InsertInfoDep.Select(key => key.Id).ToList();
                        // Same check for the department inserts, using int ids; a mismatch rolls
                        // back and returns -13. This is the statement that SearchInfoDepCount
                        // calls with an IList<long>.
                        dataCount = mapper.QueryForObject<int>("InfoDep.SearchInfoDepCount", Ids);
                        if (!dataCount.Equals(InsertInfoDep.Count))
                        {
                            session.RollBackTransaction(false);
                            result = -13;
                        }
                    }
                }

                if (result.Equals((short)1))
                {
                    if (UpdateInfoDep.Count != 0)
                    {
                        dataCount = 0;
                        foreach (InfoDep item in UpdateInfoDep)
                        {
                            // Sums the rows each update affected. Example: 4 entities that each
                            // match one row give 4, and the check passes; if one matches no row
                            // the total is 3, and the result is -14.
                            dataCount += mapper.Update("InfoDep.UpdateInfoDep", item);
                        }
                        if (!dataCount.Equals(UpdateInfoDep.Count))
                        {
                            session.RollBackTransaction(false);
                            result = -14;
                        }
                    }
                }

                if (result.Equals((short)1))
                {
                    // Commits only when every stage passed. Empty lists skip their stages, so
                    // three empty lists commit an empty transaction and return 1.
                    session.CommitTransaction(false);
                }
            }
            catch (Exception e)
            {
                // Any exception raised in the try rolls back and is logged under the tag SynchDep,
                // with message, source and stack trace joined by carriage returns.
                session.RollBackTransaction(false);
                result = -1;
                LogUtil.WriteErrorLog(e.Message + "\r" + e.Source + "\r" + e.StackTrace, "SynchDep");
            }
            finally
            {
                // Complete runs on every path out of the try: after a commit, after a stage
                // rollback and after a caught exception.
                session.Complete();
            }
            return result;
        }
        /// <summary>
        /// 查询单个sql映射表(InfoDep)
        /// </summary>
        /// <returns></returns>
        public new Data.Model.InfoDep SearchSingleInfoDep(long Id)
        {
            // A long Id is the bare parameter, and a single InfoDep is expected back.
            Data.Model.InfoDep item = SqlMapper.QueryForObject<Data.Model.InfoDep>("InfoDep.SearchSingleInfoDep", Id);
            return item;
        }

        /// <summary>
        /// 根据Id HspId Name查询科室
        /// </summary>
        /// <returns></returns>
        public Data.Model.InfoDep GetDepInfoByName(int Id,int HspId, string Name)
        {
            IDictionary map = new Hashtable();
            map.Add("Id", Id);
            map.Add("HspId", HspId);
            map.Add("Name", Name);
            // Id, HspId and Name all go in the map, and one InfoDep is expected back; what each
            // key filters is set by the SQL.
            return SqlMapper.QueryForObject<Data.Model.InfoDep>("InfoDep.GetDepInfoByName", map);
        }

        /// <summary>
        /// 查询数据数量
        /// </summary>
        /// <returns></returns>
        public new int SearchInfoDepCount(IList<long> Ids)
        {
            // The same statement is also called from SynchDepInfo with an IList<int>, so its SQL
            // receives both element types.
            int dataCount = SqlMapper.QueryForObject<int>("InfoDep.SearchInfoDepCount", Ids);
            return dataCount;
        }


        /// <summary>
        /// 通过UserId查询HspId
        /// </summary>
        /// <returns></returns>
        public IList<int> GetHspIdByUserId(long UserId)
        {
            // A user can map to several hospitals, so a list of HspId values comes back.
            return SqlMapper.QueryForList<int>("InfoDep.GetHspIdByUserId", UserId);
        }

        /// <summary>
        /// 通过UserId查询单个DepId
        /// </summary>
        /// <returns></returns>
        public int GetDepIdByUserId(long UserId)
        {
            // Expects a single department id for the user.
            return SqlMapper.QueryForObject<int>("InfoDep.GetDepIdByUserId", UserId);
        }

        /// <summary>
        /// 获取DepType
        /// </summary>
        /// <returns></returns>
        public short GetTypeById(int Id)
        {
            // The department type is read as a short for the given Id.
            return SqlMapper.QueryForObject<short>("InfoDep.GetTypeById", Id);
        }

        /// <summary>
        /// 根据DepType获取科室ID
        /// </summary>
        /// <returns></returns>
        public IList<int> GetDepIdByType(IList<short> DepType,int HspId)
        {
            IDictionary map = new Hashtable();
            map.Add("DepType", DepType);
            map.Add("HspId", HspId);
            // Filters by a list of DepType values within one HspId, and returns ids only.
            return SqlMapper.QueryForList<int>("InfoDep.GetDepIdByType", map);
        }

        /// <summary>
        /// 获取医院科室信息
        /// </summary>
        /// <returns></returns>
        public IList<Data.Model.GetHspDepNameInfo> GetHspDepNameInfo(long UserId)
        {
            // UserId is the bare parameter, and the rows come back as GetHspDepNameInfo objects.
            return SqlMapper.QueryForList<Data.Model.GetHspDepNameInfo>("InfoDep.GetHspDepNameInfo", UserId);
        }
    }
}
