/*
 * Maps records from an external system, identified by Soft, onto local hospitals, departments,
 * users and fee items through InfBasRel rows keyed by Soft, Type and the external RelId. The Add
 * methods check for duplicates, take new ids from serial counters, build the entities and write
 * them through a DAO, then store the relation only after that write succeeds. The sync methods
 * loop over the request list, skip entries with no external id, resolve the relation, and either
 * create the entity or queue it for update. They then hand every queued list to one DAO sync call.
 * Shared helpers fill names, codes and department links so that add, edit and sync paths set
 * fields the same way.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Example;
using Interface.Utility;
using System.Collections.Generic;
using System.Linq;

namespace Interface.Service
{
    /// <summary>
    /// 医院/科室/用户/收费项目等基础数据服务 (api/Bas); 外部系统的Id经InfBasRel(SoftId+Type+RelId)对照本系统Id
    /// </summary>
    public class BasService
    {
        //流水类别: InfoHsp 481 InfoDep 482 InfoUser 483 BasDepUser 484 InspFee 485 CenterBarcodeRules 486 CenterGdis 487 BasDealersHsp 488 DictAnimalBreed 489

        public class InspFeeInfo
        {
            public long Id { get; set; }//收费项目Id
            public string RelId { get; set; }//关联Id
            public string Name { get; set; }//费用名称
            public decimal Price { get; set; }//费用
            public short Status { get; set; }//状态
        }

        /// <summary>
        /// Callers treat an empty result as "not yet related" and use only the first row when
        /// several match.
        /// </summary>
        static IList<InfBasRel> GetRel(int Soft, infBasRelType Type, string RelId)
        {
            return new InfBasRelDAO().GetInfBasRelInfo(-1, new List<short> { (short)Type }, new List<int> { Soft }, RelId);
        }

        static InfBasRel NewRel(int Soft, infBasRelType Type, long Id, string RelId, string Name)
        {
            // Id is the local record id and RelId the external one. A null name is stored as an
            // empty description.
            return new InfBasRel { Id = Id, RelId = RelId, Type = (short)Type, SoftId = Soft, Description = Name ?? "" };
        }

        static void SetHsp(InfoHsp Hsp, string Name, string Address, short Status)
        {
            // The codes are recomputed from the name on every call, so they follow renames on both
            // the add and the update paths.
            PyWbCode Code = PyWbCode.GetPYWBCode(Name);
            Hsp.Name = Name;
            Hsp.Address = Address ?? "";
            Hsp.Status = Status;
            Hsp.PyCode = Code.PYCode;
            Hsp.WbCode = Code.WBCode;
        }

        /// <summary>
        /// 确认医院名称: 名称未用时在公司(经销商)的中心下新建医院, 含中心条码规则(Rule=公司代码+医院Id)、折扣(Rate 1)、公司对接; Message=新医院Id
        /// </summary>
        public static ReturnDTO AddHspInfo(int Soft, RequestHspInfoWithDealer Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoHspDAO dao = new InfoHspDAO();
            // The dealer must exist before anything is allocated. On that early return State keeps
            // the value ReturnDTO starts with, and only Message is set.
            InfoDealers Dealer = new InfoDealersDAO().SearchSingleInfoDealers(Info.DealerId);
            if (Dealer == null)
            {
                Ret.Message = "公司不存在";
                return Ret;
            }
            // GetId returning non-zero means another hospital already uses this name.
            if (!dao.GetId(Info.Name).Equals(0))
            {
                Ret.State = -2;
                Ret.Message = "医院名称已存在";
                return Ret;
            }
            InfoHsp Hsp = new InfoHsp();
            // The hospital id is taken first because the barcode rule, discount and dealer link
            // built below all copy it.
            Hsp.Id = (int)BasCommon.GetSerialNumberSmall(481);
            SetHsp(Hsp, Info.Name, Info.Address, Info.Status);
            CenterBarcodeRules Rules = new CenterBarcodeRules();
            Rules.Id = (int)BasCommon.GetSerialNumberSmall(486);
            Rules.HspId = Hsp.Id;
            Rules.CenterHspId = Dealer.CenterHspId;
            // The rule combines the dealer code with the new hospital id, so the rule differs for
            // each hospital.
            Rules.Rule = Dealer.Code + Hsp.Id;
            // Number starts at 0 for a new rule.
            Rules.Number = 0;
            Rules.PreFlag = Dealer.PreFlag;
            Rules.Status = 1;
            Rules.ApprovalDis = 0;
            CenterGdis Gdis = new CenterGdis { Id = BasCommon.GetSerialNumber(487), CenterHspId = Dealer.CenterHspId, HspId = Hsp.Id, Name = Hsp.Name, Status = 1, Rate = 1 };
            BasDealersHsp DealersHsp = new BasDealersHsp { Id = BasCommon.GetSerialNumber(488), DealersId = Dealer.Id, HspId = Hsp.Id, Status = 1 };
            // The hospital, barcode rule, discount and dealer link go to the DAO in a single call,
            // and a State of 1 means that call succeeded.
            Ret.State = dao.AddHspInfoByDealers(Hsp, Rules, Gdis, DealersHsp);
            if (Ret.State.Equals(1))
            {
                // The relation is written in a separate call only after success and only when an
                // external id was given. Without it, later edits by RelId cannot find this
                // hospital.
                if (!string.IsNullOrEmpty(Info.RelId))
                    new InfBasRelDAO().InsertInfBasRel(NewRel(Soft, infBasRelType.hsp, Hsp.Id, Info.RelId, Hsp.Name));
                Ret.Message = Hsp.Id.ToString();
            }
            return Ret;
        }

        /// <summary>
        /// 更新医院信息(名称、地址、状态); 公司变了时解除原对接(Status 2)并对接新公司
        /// </summary>
        public static ReturnDTO EditHspInfo(int Soft, RequestHspInfoWithDealer Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            long HspId;
            // The local id is resolved from the external id; "?? \"\"" keeps a null RelId from
            // reaching the lookup.
            BasCommon.GetBasRealId(Soft, (short)infBasRelType.hsp, Info.RelId ?? "", out HspId);
            InfoHspDAO dao = new InfoHspDAO();
            InfoHsp Hsp = dao.SearchSingleInfoHsp(HspId);
            if (Hsp == null)
            {
                Ret.Message = "医院不存在";
                return Ret;
            }
            SetHsp(Hsp, Info.Name, Info.Address, Info.Status);
            Ret.State = dao.UpdateInfoHsp(Hsp);
            // Dealer links are touched only after the hospital update succeeds and when a positive
            // DealerId is given. Zero or a negative value leaves them as they are.
            if (Ret.State.Equals(1) && Info.DealerId > 0)
            {
                BasDealersHspDAO dDao = new BasDealersHspDAO();
                // Fetches this hospital's currently active (status 1) dealer links.
                IList<BasDealersHsp> Old = dDao.GetBasDealersHspInfo(-1, -1, new List<int> { Hsp.Id }, new List<short> { 1 });
                // If the requested dealer is already active, nothing changes. For example, with
                // active links to dealers 5 and 7, DealerId 7 is a no-op, while DealerId 9 sets
                // both links to 2 and adds an active link to 9 in one update call.
                if (!Old.Any(a => a.DealersId.Equals((long)Info.DealerId)))
                {
                    foreach (BasDealersHsp a in Old) a.Status = 2;
                    IList<BasDealersHsp> Add = new List<BasDealersHsp> { new BasDealersHsp { Id = BasCommon.GetSerialNumber(488), DealersId = Info.DealerId, HspId = Hsp.Id, Status = 1 } };
                    dDao.UpdateBasDealersHsp(Add, Old);
                }
            }
            return Ret;
        }

        /// <summary>
        /// 同步医院: 未对照的新建医院及对照, 已对照的更新
        /// </summary>
        public static ReturnDTO UpdateHspInfo(int Soft, IList<RequestHspInfo> Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoHspDAO dao = new InfoHspDAO();
            IList<InfBasRel> AddRel = new List<InfBasRel>();
            IList<InfoHsp> AddData = new List<InfoHsp>();
            IList<InfoHsp> UpData = new List<InfoHsp>();
            foreach (RequestHspInfo Info1 in Info)
            {
                // Entries without an external id cannot be related and are skipped.
                if (string.IsNullOrEmpty(Info1.RelId)) continue;
                IList<InfBasRel> Rel = GetRel(Soft, infBasRelType.hsp, Info1.RelId);
                // A relation whose hospital row is missing still counts as "new": the hospital is
                // recreated with the related id and no second relation is added.
                InfoHsp Hsp = Rel.Count.Equals(0) ? null : dao.SearchSingleInfoHsp(Rel[0].Id);
                if (Hsp == null)
                {
                    Hsp = new InfoHsp();
                    Hsp.Id = Rel.Count.Equals(0) ? (int)BasCommon.GetSerialNumberSmall(481) : (int)Rel[0].Id;
                    AddData.Add(Hsp);
                    if (Rel.Count.Equals(0)) AddRel.Add(NewRel(Soft, infBasRelType.hsp, Hsp.Id, Info1.RelId, Info1.Name));
                }
                else
                {
                    UpData.Add(Hsp);
                }
                // The fields are filled after the object is queued; the lists hold references, so
                // the sync call sees the values set here.
                SetHsp(Hsp, Info1.Name, Info1.Address, Info1.Status);
            }
            // Empty config and barcode-rule lists are passed, so synced hospitals get neither.
            // Adds, updates and relations travel together in one call.
            Ret.State = dao.SynchHspInfo(AddRel, AddData, UpData, new List<InfoConfig>(), new List<BasBarcodeRules>());
            return Ret;
        }

        /// <summary>
        /// 同步科室: 未对照的新建科室及对照, 已对照的在更新标志为1时更新
        /// </summary>
        public static ReturnDTO UpdateDepInfo(int Soft, IList<RequestDepInfo> Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoDepDAO dao = new InfoDepDAO();
            IList<InfBasRel> AddRel = new List<InfBasRel>();
            IList<InfoDep> AddData = new List<InfoDep>();
            IList<InfoDep> UpData = new List<InfoDep>();
            foreach (RequestDepInfo Info1 in Info)
            {
                if (string.IsNullOrEmpty(Info1.RelId)) continue;
                IList<InfBasRel> Rel = GetRel(Soft, infBasRelType.dept, Info1.RelId);
                InfoDep Dep = Rel.Count.Equals(0) ? null : dao.SearchSingleInfoDep(Rel[0].Id);
                if (Dep == null)
                {
                    Dep = new InfoDep();
                    Dep.Id = Rel.Count.Equals(0) ? (int)BasCommon.GetSerialNumberSmall(482) : (int)Rel[0].Id;
                    // Display is set only for new departments; updates keep their stored value.
                    Dep.Display = 0;
                    AddData.Add(Dep);
                    if (Rel.Count.Equals(0)) AddRel.Add(NewRel(Soft, infBasRelType.dept, Dep.Id, Info1.RelId, Info1.Name));
                }
                else if (Info1.Update.Equals((short)1))
                {
                    UpData.Add(Dep);
                }
                else
                {
                    continue;
                }
                long HspId;
                // The hospital is re-resolved from RelHspId for every queued department, and the
                // long id is narrowed to int.
                BasCommon.GetBasRealId(Soft, (short)infBasRelType.hsp, Info1.RelHspId ?? "", out HspId);
                PyWbCode Code = PyWbCode.GetPYWBCode(Info1.Name);
                Dep.HspId = (int)HspId;
                Dep.Name = Info1.Name;
                Dep.Address = Info1.Address ?? "";
                Dep.Status = (short)Info1.Status;
                Dep.Contact = Info1.Contact ?? "";
                Dep.WardCode = Info1.WardCode ?? "";
                Dep.WardName = Info1.WardName ?? "";
                Dep.DepType = Info1.DepType;
                Dep.PyCode = Code.PYCode;
                Dep.WbCode = Code.WBCode;
            }
            Ret.State = dao.SynchDepInfo(AddRel, AddData, UpData);
            return Ret;
        }

        /// <summary>
        /// Copies the shared fields so SetUser can serve both request types. HspId and Email are
        /// not copied; callers apply Email themselves after SetUser.
        /// </summary>
        static RequestUserInfo ToUserInfo(RequestUserInfoWithHsp Info)
        {
            return new RequestUserInfo
            {
                RelUserId = Info.RelUserId, LoginName = Info.LoginName, PassWord = Info.PassWord, Status = Info.Status, Name = Info.Name, Sex = Info.Sex,
                Contact = Info.Contact, HeadImg = Info.HeadImg, JobLevel = Info.JobLevel, RelDepId = Info.RelDepId, ImgeSign = Info.ImgeSign,
                JobNumber = Info.JobNumber, Update = Info.Update
            };
        }

        /// <summary>关联科室Id转本系统科室Id(找不到的略去); HspId不为-1时只留该医院的科室</summary>
        static IList<int> GetDepIds(int Soft, IList<string> RelDepId, int HspId = -1)
        {
            // A null list yields no ids. Unresolved or repeated ids are dropped, and first-seen
            // order is kept.
            IList<int> DepIds = new List<int>();
            foreach (string RelId in RelDepId ?? new List<string>())
            {
                long DepId;
                BasCommon.GetBasRealId(Soft, (short)infBasRelType.dept, RelId ?? "", out DepId);
                if (DepId > 0 && !DepIds.Contains((int)DepId)) DepIds.Add((int)DepId);
            }
            // With a hospital given, the list is replaced by the DAO result for that hospital. For
            // example, external ids a, b, a and x resolving to 10, 12, 10 and nothing give [10,
            // 12], and 12 then drops out if it is not in HspId.
            if (!HspId.Equals(-1) && DepIds.Count > 0)
                DepIds = new InfoDepDAO().GetInfoDepInfo(DepIds, null, new List<int> { HspId }).Select(a => a.Id).ToList();
            return DepIds;
        }

        static void SetUser(RequestUserInfo Info, InfoUser User, InfoUserExtend Extend, IList<int> DepIds)
        {
            // The login name goes to InfoUser.Name, while the person's display name goes to the
            // extend record.
            User.Name = Info.LoginName;
            // An empty password keeps the stored one; new users start from "".
            if (!string.IsNullOrEmpty(Info.PassWord)) User.Password = Info.PassWord;
            User.Status = Info.Status;
            // The current default department is kept while it is still in the list, otherwise the
            // first listed id replaces it. An empty list leaves it untouched.
            if (DepIds.Count > 0 && !DepIds.Contains(User.DefaultDepId)) User.DefaultDepId = DepIds[0];
            PyWbCode Code = PyWbCode.GetPYWBCode(Info.Name);
            // User.Id must already be assigned before this call, because the extend record copies
            // it here.
            Extend.UserId = User.Id;
            Extend.Name = Info.Name;
            Extend.Sex = Info.Sex;
            Extend.Contact = Info.Contact ?? "";
            Extend.HeadImg = Info.HeadImg ?? "";
            Extend.JobLevel = Info.JobLevel;
            Extend.ImgeSign = Info.ImgeSign ?? "";
            Extend.JobNumber = Info.JobNumber ?? "";
            Extend.PyCode = Code.PYCode;
            Extend.WbCode = Code.WBCode;
            // A default department of -1 means none, so DepName becomes "".
            InfoDep Dep = User.DefaultDepId.Equals(-1) ? null : new InfoDepDAO().SearchSingleInfoDep(User.DefaultDepId);
            Extend.DepName = Dep == null ? "" : Dep.Name;
        }

        /// <summary>用户科室关系: 列表内的有效(1), 其余作废(0), 没有的新增</summary>
        static void SetDepUser(long UserId, bool NewUser, IList<int> DepIds, IList<BasDepUser> AddData, IList<BasDepUser> UpData)
        {
            // New users have no stored links, which saves the lookup.
            IList<BasDepUserDepId> Old = NewUser ? new List<BasDepUserDepId>() : new BasDepUserDAO().SearchBasDepUserDepId(UserId);
            foreach (BasDepUserDepId a in Old)
            {
                // Each stored link becomes 1 if its department is still listed and 0 otherwise,
                // and only links whose status changes are queued.
                short Status = (short)(DepIds.Contains(a.DepId) ? 1 : 0);
                if (!a.Status.Equals(Status)) UpData.Add(new BasDepUser { Id = a.Id, DepId = a.DepId, UserId = UserId, Status = Status });
            }
            // Departments with no stored link at all get a new active link. For example, stored
            // 10(1), 11(1), 12(0) with list [11, 12, 13] queue 10→0 and 12→1 and add 13, so the
            // old row for 12 is reactivated rather than duplicated.
            foreach (int DepId in DepIds.Where(d => !Old.Any(a => a.DepId.Equals(d))))
                AddData.Add(new BasDepUser { Id = BasCommon.GetSerialNumber(484), DepId = DepId, UserId = UserId, Status = 1 });
        }

        /// <summary>
        /// 添加用户(登录名不能重复), 科室取该医院内的关联科室; Message=新用户Id
        /// </summary>
        public static ReturnDTO AddUserInfo(int Soft, RequestUserInfoWithHsp Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoUserDAO dao = new InfoUserDAO();
            // A non-zero id means the login name is taken.
            if (!dao.SearchSingleInfoUserID(Info.LoginName).Equals(0L))
            {
                Ret.State = -2;
                Ret.Message = "登录名已存在";
                return Ret;
            }
            // Unlike the sync path, departments here are limited to the request's hospital.
            IList<int> DepIds = GetDepIds(Soft, Info.RelDepId, Info.HspId);
            InfoUser User = new InfoUser { Id = BasCommon.GetSerialNumber(483), Password = "" };
            InfoUserExtend Extend = new InfoUserExtend();
            SetUser(ToUserInfo(Info), User, Extend, DepIds);
            // Email is set after SetUser because ToUserInfo does not carry it.
            Extend.Email = Info.Email ?? "";
            IList<BasDepUser> AddDep = new List<BasDepUser>();
            SetDepUser(User.Id, true, DepIds, AddDep, new List<BasDepUser>());
            // User, extend and department links are inserted in one call. State becomes 1 only on
            // success, and the relation is stored afterwards.
            if (dao.InsertInfoUserAll(User, Extend, AddDep))
            {
                if (!string.IsNullOrEmpty(Info.RelUserId))
                    new InfBasRelDAO().InsertInfBasRel(NewRel(Soft, infBasRelType.user, User.Id, Info.RelUserId, Info.Name));
                Ret.State = 1;
                Ret.Message = User.Id.ToString();
            }
            return Ret;
        }

        /// <summary>
        /// 更新用户信息(按关联用户Id, 其次登录名找用户); 密码为空时不改
        /// </summary>
        public static ReturnDTO EditUserInfo(int Soft, RequestUserInfoWithHsp Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoUserDAO dao = new InfoUserDAO();
            // The relation is tried first, and the login name is the fallback when no relation
            // exists or the resolved id is not positive.
            long UserId = -1;
            if (!string.IsNullOrEmpty(Info.RelUserId))
                BasCommon.GetBasRealId(Soft, (short)infBasRelType.user, Info.RelUserId, out UserId);
            if (UserId <= 0) UserId = dao.SearchSingleInfoUserID(Info.LoginName);
            InfoUser User = UserId > 0 ? dao.SearchSingleInfoUserByUserId(UserId) : null;
            InfoUserExtend Extend = User == null ? null : new InfoUserExtendDAO().SearchSingleInfoUserExtend(User.Id);
            // A null extend covers both a missing user and a user without an extend record.
            if (Extend == null)
            {
                Ret.Message = "用户不存在";
                return Ret;
            }
            IList<int> DepIds = GetDepIds(Soft, Info.RelDepId, Info.HspId);
            SetUser(ToUserInfo(Info), User, Extend, DepIds);
            Extend.Email = Info.Email ?? "";
            IList<BasDepUser> AddDep = new List<BasDepUser>();
            IList<BasDepUser> UpDep = new List<BasDepUser>();
            SetDepUser(User.Id, false, DepIds, AddDep, UpDep);
            // Empty group lists are passed, and the boolean result is mapped to 1 or -1.
            Ret.State = dao.UpdateInfoUserAll(User, Extend, AddDep, UpDep, new List<BasWgpUser>(), new List<BasWgpUser>()) ? 1 : -1;
            return Ret;
        }

        /// <summary>
        /// 同步用户: 未对照的新建用户、扩展信息、科室关系及对照, 已对照的在更新标志为1时更新
        /// </summary>
        public static ReturnDTO UpdateUserInfo(int Soft, IList<RequestUserInfo> Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoUserDAO dao = new InfoUserDAO();
            InfoUserExtendDAO extDao = new InfoUserExtendDAO();
            IList<InfBasRel> AddRel = new List<InfBasRel>();
            IList<InfoUser> AddUser = new List<InfoUser>(), UpUser = new List<InfoUser>();
            IList<InfoUserExtend> AddExtend = new List<InfoUserExtend>(), UpExtend = new List<InfoUserExtend>();
            IList<BasDepUser> AddDep = new List<BasDepUser>(), UpDep = new List<BasDepUser>();
            foreach (RequestUserInfo Info1 in Info)
            {
                if (string.IsNullOrEmpty(Info1.RelUserId)) continue;
                IList<InfBasRel> Rel = GetRel(Soft, infBasRelType.user, Info1.RelUserId);
                InfoUser User = Rel.Count.Equals(0) ? null : dao.SearchSingleInfoUserByUserId(Rel[0].Id);
                bool NewUser = User == null;
                if (NewUser)
                {
                    User = new InfoUser { Id = Rel.Count.Equals(0) ? BasCommon.GetSerialNumber(483) : Rel[0].Id, Password = "" };
                    AddUser.Add(User);
                    if (Rel.Count.Equals(0)) AddRel.Add(NewRel(Soft, infBasRelType.user, User.Id, Info1.RelUserId, Info1.Name));
                }
                else if (Info1.Update.Equals((short)1))
                {
                    UpUser.Add(User);
                }
                else
                {
                    continue;
                }
                // An existing user with no extend record gets a new one queued for insert rather
                // than update.
                InfoUserExtend Extend = NewUser ? null : extDao.SearchSingleInfoUserExtend(User.Id);
                if (Extend == null)
                {
                    Extend = new InfoUserExtend();
                    AddExtend.Add(Extend);
                }
                else
                {
                    UpExtend.Add(Extend);
                }
                // No hospital filter applies here, so any resolvable department is linked.
                IList<int> DepIds = GetDepIds(Soft, Info1.RelDepId);
                // SetUser also fills the new extend's UserId, which the insert depends on.
                SetUser(Info1, User, Extend, DepIds);
                SetDepUser(User.Id, NewUser, DepIds, AddDep, UpDep);
            }
            string ErrorInfo;
            // Every queued change goes in one call, and the DAO's error text is returned as
            // Message.
            Ret.State = dao.SynchUserInfo(AddRel, AddUser, UpUser, AddExtend, UpExtend, AddDep, UpDep, out ErrorInfo);
            Ret.Message = ErrorInfo;
            return Ret;
        }

        /// <summary>
        /// 同步收费项目: 未对照的新建项目及对照, 已对照的更新名称、价格、状态
        /// </summary>
        public static ReturnDTO UpdateInspFeeInfo(int Soft, IList<RequestInspFeeInfo> Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InspFeeDAO dao = new InspFeeDAO();
            IList<InfBasRel> AddRel = new List<InfBasRel>();
            IList<InspFee> AddData = new List<InspFee>();
            IList<InspFee> UpData = new List<InspFee>();
            foreach (RequestInspFeeInfo Info1 in Info)
            {
                if (string.IsNullOrEmpty(Info1.RelId)) continue;
                IList<InfBasRel> Rel = GetRel(Soft, infBasRelType.feeItemId, Info1.RelId);
                InspFee Fee = Rel.Count.Equals(0) ? null : dao.SearchSingleInspFeeById(Rel[0].Id);
                if (Fee == null)
                {
                    // These flag defaults apply only to newly created fees; existing fees keep
                    // theirs.
                    Fee = new InspFee { FeeType = 0, PrintFlag = 1, SupportFree = 0, FlagMaterial = 0, SingleRela = 0 };
                    Fee.Id = Rel.Count.Equals(0) ? BasCommon.GetSerialNumber(485) : Rel[0].Id;
                    AddData.Add(Fee);
                    if (Rel.Count.Equals(0)) AddRel.Add(NewRel(Soft, infBasRelType.feeItemId, Fee.Id, Info1.RelId, Info1.Name));
                }
                else
                {
                    // Existing fees are always updated; this sync has no Update flag.
                    UpData.Add(Fee);
                }
                long HspId;
                BasCommon.GetBasRealId(Soft, (short)infBasRelType.hsp, Info1.RelHspId ?? "", out HspId);
                PyWbCode Code = PyWbCode.GetPYWBCode(Info1.Name);
                Fee.HspId = (int)HspId;
                Fee.FeeName = Info1.Name;
                // The short name is set equal to the full name.
                Fee.FeeSname = Info1.Name;
                Fee.InspPrice = Info1.Price;
                Fee.Status = Info1.Status;
                Fee.PyCode = Code.PYCode;
                Fee.WbCode = Code.WBCode;
            }
            string ErrorInfo;
            // Unlike the other sync calls, the relations list is passed last here.
            Ret.State = dao.SynchFeeInfo(AddData, UpData, AddRel, out ErrorInfo);
            Ret.Message = ErrorInfo;
            return Ret;
        }

        /// <summary>
        /// 医院的收费项目(含本系统对照的关联Id)
        /// </summary>
        public static IList<InspFeeInfo> GetInspFeeInfo(int Soft, int HspId)
        {
            // Only the hospital filter is set; all other criteria are null.
            IList<InspFee> Fees = new InspFeeDAO().GetInspFeeInfo(null, null, null, null, null, null, null, new List<int> { HspId });
            // The relation lookup is skipped when the hospital has no fees.
            IList<GetInfBasRelInfoByTypeSoft> Rel = Fees.Count.Equals(0) ? new List<GetInfBasRelInfoByTypeSoft>()
                : new InfBasRelDAO().GetInfBasRelInfoByTypeSoft((short)infBasRelType.feeItemId, Soft, null, Fees.Select(a => a.Id).ToList());
            return (from a in Fees
                    select new InspFeeInfo
                    {
                        // Each fee takes the first matching relation's external id, or "" when it
                        // is unrelated.
                        Id = a.Id,
                        RelId = Rel.Where(b => b.Id.Equals(a.Id)).Select(b => b.RelId).FirstOrDefault() ?? "",
                        Name = a.FeeName,
                        Price = a.InspPrice,
                        Status = a.Status
                    }).ToList();
        }

        /// <summary>
        /// 医院的科室
        /// </summary>
        public static IList<InfoDep> GetInfoDep(int Soft, int HspId)
        {
            return new InfoDepDAO().GetInfoDepInfo(null, null, new List<int> { HspId });
        }

        /// <summary>
        /// 医院的用户
        /// </summary>
        public static IList<SearchAllInfoUserPop> GetInfoUser(int Soft, int HspId)
        {
            return new InfoUserExtendDAO().SearchAllInfoUserPop(HspId);
        }

        /// <summary>
        /// 导出数据的INSERT语句(分页): Type为字典1133的子类, 子类名=表名, 描述=医院字段(空则不按医院筛选)
        /// </summary>
        public static IList<string> GetSql(int HspId, int Type, int PageIndex, int PageSize)
        {
            BasDictDAO dao = new BasDictDAO();
            // The table name is the name of subclass Type under class 1133. An unknown Type yields
            // no statements.
            string Table = dao.SearchBasDictByClassNoSubClassNo(1133, Type);
            if (string.IsNullOrEmpty(Table)) return new List<string>();
            string HspField = dao.GetDescribeByClassNoSubClassNo(1133, Type);
            // The filter is built as text, for example field HSP_ID with hospital 5 gives "HSP_ID
            // = 5". An empty description means no hospital filter.
            string Where = string.IsNullOrEmpty(HspField) ? "" : HspField + " = " + HspId;
            // Pages are ordered by the ID column.
            IList<RCopyDataSqlV2> dataset = new BasNumberDAO().PCopyDataSqlV2(Table, "ID", Where, PageIndex, PageSize);
            return dataset.Select(a => a.SingleSql).ToList();
        }

        /// <summary>
        /// 院区科室及医生: 医院内没有的科室(按名称)新建, 科室内没有的医生(按姓名)新建用户(登录名为用户Id)并归入该科室
        /// </summary>
        public static ReturnDTO UpdateDepDoc(IList<RequestDepDoc> Info)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfoDepDAO depDao = new InfoDepDAO();
            InfoUserExtendDAO extDao = new InfoUserExtendDAO();
            // State starts at 1 and only a failed doctor insert changes it.
            Ret.State = 1;
            foreach (RequestDepDoc Info1 in Info)
            {
                if (string.IsNullOrEmpty(Info1.DepName)) continue;
                // Departments are matched by name within the given hospital and created when
                // absent, so later rows with the same name reuse it.
                InfoDep Dep = depDao.GetDepInfoByName(-1, Info1.HspId, Info1.DepName);
                if (Dep == null)
                {
                    PyWbCode Code = PyWbCode.GetPYWBCode(Info1.DepName);
                    Dep = new InfoDep { Id = (int)BasCommon.GetSerialNumberSmall(482), Name = Info1.DepName, Address = "", Status = 1, HspId = Info1.HspId, Contact = "", DepType = 0, Display = 0, PyCode = Code.PYCode, WbCode = Code.WBCode };
                    depDao.InsertInfoDep(Dep);
                }
                // The doctor is skipped when no name is given or a user with that name already
                // exists in the department.
                if (string.IsNullOrEmpty(Info1.DocName) || extDao.GetUserIdByNameDepId(Dep.Id, Info1.DocName) > 0) continue;
                PyWbCode DocCode = PyWbCode.GetPYWBCode(Info1.DocName);
                InfoUser User = new InfoUser { Id = BasCommon.GetSerialNumber(483), Password = "", Status = 1, DefaultDepId = Dep.Id };
                // The login name is the new user id as text, for example id 70012 gives login
                // "70012".
                User.Name = User.Id.ToString();
                InfoUserExtend Extend = new InfoUserExtend { UserId = User.Id, Name = Info1.DocName, DepName = Dep.Name, PyCode = DocCode.PYCode, WbCode = DocCode.WBCode, Contact = "", HeadImg = "", ImgeSign = "", JobNumber = "" };
                IList<BasDepUser> DepUser = new List<BasDepUser> { new BasDepUser { Id = BasCommon.GetSerialNumber(484), DepId = Dep.Id, UserId = User.Id, Status = 1 } };
                if (!new InfoUserDAO().InsertInfoUserAll(User, Extend, DepUser))
                {
                    // The first failed insert stops the loop; departments and doctors added before
                    // it remain.
                    Ret.State = -1;
                    Ret.Message = "医生" + Info1.DocName + "添加失败";
                    break;
                }
            }
            return Ret;
        }

        /// <summary>
        /// 中心的有效公司(经销商), 客户端据此判断是否加载招租信息
        /// </summary>
        public static IList<InfoDealers> GetInfoDealers(int CenterHspId)
        {
            // Only dealers with status 1 under the given center are returned.
            return new InfoDealersDAO().GetInfoDealersInfo(null, new List<int> { CenterHspId }, new List<short> { 1 });
        }

        /// <summary>
        /// 宠物类型的有效品种(-1 所有类型)
        /// </summary>
        public static IList<DictAnimalBreed> GetAnimalBreedList(short petType)
        {
            // -1 turns into a null type filter, which lists active breeds of all types.
            return new DictAnimalBreedDAO().GetDictAnimalBreedInfo(-1, new List<short> { 1 }, petType.Equals((short)-1) ? null : new List<short> { petType }, "");
        }

        /// <summary>
        /// 添加品种(同类型同名的已存在则不加); Message=品种Id
        /// </summary>
        public static ReturnDTO AddAnimalBreed(short petType, string breedName)
        {
            ReturnDTO Ret = new ReturnDTO();
            DictAnimalBreedDAO dao = new DictAnimalBreedDAO();
            // On this return State keeps its initial value, and only Message is set.
            if (string.IsNullOrEmpty(breedName))
            {
                Ret.Message = "品种名称不能为空";
                return Ret;
            }
            // Duplicates are checked only among active breeds of the same type. The existing id is
            // returned in Message.
            IList<DictAnimalBreed> Old = dao.GetDictAnimalBreedInfo(-1, new List<short> { 1 }, new List<short> { petType }, breedName);
            if (!Old.Count.Equals(0))
            {
                Ret.State = -2;
                Ret.Message = "品种已存在:" + Old[0].Id;
                return Ret;
            }
            PyWbCode Code = PyWbCode.GetPYWBCode(breedName);
            DictAnimalBreed Breed = new DictAnimalBreed { Id = BasCommon.GetSerialNumber(489), Name = breedName, Status = 1, PetType = petType, PyCode = Code.PYCode, WbCode = Code.WBCode };
            dao.InsertDictAnimalBreed(Breed);
            Ret.State = 1;
            Ret.Message = Breed.Id.ToString();
            return Ret;
        }

        /// <summary>
        /// 有效的动物用药
        /// </summary>
        public static IList<DictAnimalMedi> GetAnimalMediList()
        {
            // Only entries with status 1 are returned.
            return new DictAnimalMediDAO().GetDictAnimalMediInfo(null, new List<short> { 1 });
        }
    }
}
