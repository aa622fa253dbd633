/*
 * Wraps mapped statements of the InfoUserExtend map for reading and writing user extension data.
 * Single-value lookups pass a scalar directly, and multi-value lookups build a Hashtable whose
 * keys are the parameter names the statement reads. The write methods issue one statement each and
 * open no transaction here, unlike the multi-table writers in InfoUserDAO.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.Common;

namespace Data.DAO
{
    public class InfoUserExtendDAO : BaseIBatisDao
    {
        public InfoUserExtendDAO() : base("SqlMap.config")
        {
        }
        public IList<InfoUserExtend> SearchInfoUserExtend()
        {
            // The statement receives a null parameter, so no filter values are supplied from this
            // side.
            IList<InfoUserExtend> _IList = SqlMapper.QueryForList<InfoUserExtend>("InfoUserExtend.SearchInfoUserExtend", null);
            return _IList;
        }
        public IList<PageKey> SearchInfoUserExtendByWhere(InfoUserExtend _InfoUserExtend)
        {
            // Returns PageKey rows rather than extension rows; full rows come from a separate call
            // with an id list, such as SearchInfoUserExtendByContent.
            IList<PageKey> _IList = SqlMapper.QueryForList<PageKey>("InfoUserExtend.SearchInfoUserExtendByWhere", _InfoUserExtend);
            return _IList;
        }
        public IList<InfoUserExtend> SearchInfoUserExtendByContent(IList<long> Ids)
        {
            IList<InfoUserExtend> _IList = SqlMapper.QueryForList<InfoUserExtend>("InfoUserExtend.SearchInfoUserExtendByContent", Ids);
            return _IList;
        }
        public int UpdateInfoUserExtend(InfoUserExtend _InfoUserExtend)
        {
            // The object returned by FilterHelper.ObjTrimString, not the caller's original, is
            // what gets written. The result is the affected row count, 0 when nothing matched.
            _InfoUserExtend = FilterHelper.ObjTrimString<InfoUserExtend>(_InfoUserExtend);
            return SqlMapper.Update("InfoUserExtend.UpdateInfoUserExtend", _InfoUserExtend);
        }
        public void InsertInfoUserExtend(InfoUserExtend _InfoUserExtend)
        {
            _InfoUserExtend = FilterHelper.ObjTrimString<InfoUserExtend>(_InfoUserExtend);
            // Nothing is returned, so a caller cannot tell from here whether the insert produced a
            // row.
            SqlMapper.Insert("InfoUserExtend.InsertInfoUserExtend", _InfoUserExtend);
        }
        public IList<SearchAllInfoUserPop> SearchAllInfoUserPop(int HspId, short Status = -1)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("HspId", HspId);
            // When the caller omits Status, the default -1 is still placed in the Hashtable and
            // sent to the statement as-is.
            _Hashtable.Add("Status", Status);
            IList<SearchAllInfoUserPop> _SearchAllInfoUserPop = SqlMapper.QueryForList<SearchAllInfoUserPop>("InfoUserExtend.SearchAllInfoUserPop", _Hashtable);
            return _SearchAllInfoUserPop;
        }
        public IList<InfoUserExtend> SearUserAccordProf(int ProfId)
        {
            return SqlMapper.QueryForList<InfoUserExtend>("InfoUserExtend.SearUserAccordProf", ProfId);
        }
        public InfoUserExtend SearchSingleInfoUserExtend(long UserId)
        {
            InfoUserExtend _SearchSingleInfoUserExtend = SqlMapper.QueryForObject<InfoUserExtend>("InfoUserExtend.SearchSingleInfoUserExtend", UserId);
            return _SearchSingleInfoUserExtend;
        }
        public IList<SearchInfoUserConfirm> SearchInfoUserConfirm(int DepId, IList<long> UserId = null)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("DepId", DepId);
            // When UserId is omitted, the key "UserId" is still added, with a null value, so the
            // statement always sees both keys.
            _Hashtable.Add("UserId", UserId);
            IList<SearchInfoUserConfirm> _SearchInfoUserConfirm = SqlMapper.QueryForList<SearchInfoUserConfirm>("InfoUserExtend.SearchInfoUserConfirm", _Hashtable);
            return _SearchInfoUserConfirm;
        }
        public IList<SearchInfoUserByDep> SearchInfoUserByDep(int DepId, int CheckDep = 1)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("DepId", DepId);
            // CheckDep defaults to 1 and is always sent under its key.
            _Hashtable.Add("CheckDep", CheckDep);
            IList<SearchInfoUserByDep> _SearchInfoUserByDep = SqlMapper.QueryForList<SearchInfoUserByDep>("InfoUserExtend.SearchInfoUserByDep", _Hashtable);
            return _SearchInfoUserByDep;
        }
        public IList<SearchUserNameIdByReceiveId> GetUserNameByReceiveId(IList<long> UserId, IList<int> DepId)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("DepId", DepId);
            _Hashtable.Add("UserId", UserId);
            // The mapped statement id, SearchUserIdByReceiveIdMap, differs from this method's
            // name. Both id lists go in together under "DepId" and "UserId".
            IList<SearchUserNameIdByReceiveId> _SearchUserNameIdByReceiveId = SqlMapper.QueryForList<SearchUserNameIdByReceiveId>("InfoUserExtend.SearchUserIdByReceiveIdMap", _Hashtable);
            return _SearchUserNameIdByReceiveId;
        }
        public int UploadHeadImg(long UserId, string ImgSign)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("UserId", UserId);
            _Hashtable.Add("ImgSign", ImgSign);
            // Update returns the affected row count, which this method passes back unchanged. The
            // local variable's name reflects nothing about that value.
            int SearchUserNameIdByReceiveId = SqlMapper.Update("InfoUserExtend.UploadHeadImg", _Hashtable);
            return SearchUserNameIdByReceiveId;
        }
        public IList<SearchInfoUserByProf> SearchInfoUserByProf(int ProfId)
        {
            IList<SearchInfoUserByProf> _SearchInfoUserByProf = SqlMapper.QueryForList<SearchInfoUserByProf>("InfoUserExtend.SearchInfoUserByProf", ProfId);
            return _SearchInfoUserByProf;
        }

        /// <summary>
        /// 取得數位簽章
        /// </summary>
        /// <returns></returns>
        public string SearchInfoUserBySign(long UserId)
        {
            return SqlMapper.QueryForObject<string>("InfoUserExtend.SearchInfoUserBySign", UserId);
        }

        public IList<long> GetUserIdByJobLevel(short JobLevel,int DepId,string Name)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("JobLevel", JobLevel);
            _Hashtable.Add("DepId", DepId);
            _Hashtable.Add("Name", Name);

            // Yields only ids. Job level, department and name are all sent together in one
            // Hashtable.
            IList<long> _IList = SqlMapper.QueryForList<long>("InfoUserExtend.GetUserIdByJobLevel", _Hashtable);

            return _IList;
        }
        /// <summary>
        /// 取出使用者姓名(#2126 EMR需求)
        /// </summary>
        /// <returns></returns>
        public string GetUserNameByUserId(long UserId, string UserName = "")
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("UserId", UserId);
            _Hashtable.Add("UserName", UserName);
            // UserName is always added to the Hashtable, so when omitted it is sent with its
            // default value.
            return SqlMapper.QueryForObject<string>("InfoUserExtend.GetUserNameByUserId", _Hashtable);
        }

        public IList<GetUserInfoByJobLevel> GetUserInfoByJobLevel(int JobLevel, IList<int> DepId)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("JobLevel", JobLevel);
            _Hashtable.Add("DepId", DepId);
            // The whole department id list is passed under the single key "DepId".
            IList<GetUserInfoByJobLevel> _List = SqlMapper.QueryForList<GetUserInfoByJobLevel>("InfoUserExtend.GetUserInfoByJobLevel", _Hashtable);
            return _List;
        }

        public InfoUserExtend GetUserExtendInfoByUserIdName(long UserId, string UserName)
        {
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("UserId", UserId);
            _Hashtable.Add("UserName", UserName);

            // Both UserId and UserName are sent, and the statement returns at most one mapped
            // object.
            return SqlMapper.QueryForObject<InfoUserExtend>("InfoUserExtend.GetUserExtendInfoByUserIdName", _Hashtable);

        }

        //利用部門以及姓名搜尋userid
        public long GetUserIdByNameDepId(int DepId,string Name)
        {
            // The name is matched together with the department, so two people with the same name
            // in different departments can be told apart.
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("DepId", DepId);
            _Hashtable.Add("Name", Name);

            return SqlMapper.QueryForObject<long>("InfoUserExtend.GetUserIdByNameDepId", _Hashtable);

        }

        //利用院區以及姓名搜尋userid
        public long GetUserIdByNameHspId(int HspId, string Name)
        {
            // Same lookup as GetUserIdByNameDepId, but scoped by HspId instead of a department.
            IDictionary _Hashtable = new System.Collections.Hashtable();
            _Hashtable.Add("HspId", HspId);
            _Hashtable.Add("Name", Name);

            return SqlMapper.QueryForObject<long>("InfoUserExtend.GetUserIdByNameHspId", _Hashtable);

        }

        public long GetUserIdByContactDepId(int DepId, string Name, string Email, string Contact)
        {
            //姓名相同有可能重複是不行的  (同時必須比對email)
            IDictionary _Hashtable = new System.Collections.Hashtable();
            // Contact is sent alongside Email and Name, so the statement can use all three to
            // narrow the match within the department.
            _Hashtable.Add("DepId", DepId);
            _Hashtable.Add("Name", Name);
            _Hashtable.Add("Email", Email);
            _Hashtable.Add("Contact", Contact);

            return SqlMapper.QueryForObject<long>("InfoUserExtend.GetUserIdByContactDepId", _Hashtable);

        }
    }
}
