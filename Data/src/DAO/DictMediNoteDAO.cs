/*
 * Reads and writes drug susceptibility notes through statements in the DictMediNote namespace. The
 * paging query returns PageKey rows, and the ByContent and ById methods load full DictMediNote
 * rows for a list of ids. CheckDictMediNoteExists and GetDictMediNoteInfo build the same three-key
 * Hashtable of Id, RangeType and RangeId, so the check and the query use the same filters. The
 * writes pass the model through unchanged, and DelDictMediNote removes by id.
 */
using System.Collections.Generic;
using System.Collections;
using Data.Common;
using IBatisNet.DataMapper;
using Data.Model;

namespace Data.DAO
{
    public class DictMediNoteDAO:BaseIBatisDao
    {
        public DictMediNoteDAO()
            : base("SqlMap.config")
        { 
        }

        /// <summary>
        /// <para>根据Id,查询一条DictMediNote记录.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>DictMediNote</returns>
        public Data.Model.DictMediNote SearchSingleDictMediNote(long Id)
        {
            // Single-row lookup by a long key, typed as DictMediNote.
            Data.Model.DictMediNote _DictMediNote = SqlMapper.QueryForObject<Data.Model.DictMediNote>("DictMediNote.SearchSingleDictMediNote", Id);
            return _DictMediNote;
        }

        /// <summary>
        /// <para>查询药敏注释.</para>
        /// </summary>
        /// <param name="_DictMediNote">DictMediNote</param>
        /// <returns>IList<PageIds></returns>
        public IList<PageKey> SearchDictMediNoteByWhere(Data.Model.DictMediNote _DictMediNote)
        {
            // The model instance is the filter; only PageKey rows come back.
            IList<PageKey> list = SqlMapper.QueryForList<PageKey>("DictMediNote.SearchDictMediNoteByWhere", _DictMediNote);
            return list;
        }

        /// <summary>
        /// <para>查询药敏注释.</para>
        /// </summary>
        /// <param name="Ids">Ids</param>
        /// <returns>IList<DictMediNoteInfo></returns>
        public IList<Data.Model.DictMediNote> SearchDictMediNoteByContent(IList<long> Ids)
        {
            IList<Data.Model.DictMediNote> _IList_DictMediNoteInfo;
            // The id list is passed whole, and rows are typed as DictMediNote.
            _IList_DictMediNoteInfo = SqlMapper.QueryForList<Data.Model.DictMediNote>("DictMediNote.SearchDictMediNoteByContent", Ids);
            return _IList_DictMediNoteInfo;
        }

        /// <summary>
        /// <para>修改DictMediNote（根据主键）.</para>
        /// </summary>
        /// <param name="_DictMediNote">DictMediNote</param>
        /// <returns>受此语句影响的行数</returns>
        public int UpdateDictMediNote(Data.Model.DictMediNote _DictMediNote)
        {
            // Returns the affected row count from the mapper.
            int result = SqlMapper.Update("DictMediNote.UpdateDictMediNote", _DictMediNote);
            return result;
        }

        /// <summary>
        /// <para>新增DictMediNote.</para>
        /// </summary>
        /// <param name="_DictMediNote">DictMediNote</param>
        public void InsertDictMediNote(Data.Model.DictMediNote _DictMediNote)
        {
            // Returns nothing, and an exception from the insert reaches the caller.
            SqlMapper.Insert("DictMediNote.InsertDictMediNote", _DictMediNote);
        }

        /// <summary>
        /// <para>查询DictMediNote Count.</para>
        /// </summary>
        /// <param name="Ids">Id集合</param>
        /// <returns>int</returns>
        public int SearchDictMediNoteCount(IList<long> Ids)
        {
            // Reads one int for the given id list.
            int Count = SqlMapper.QueryForObject<int>("DictMediNote.SearchDictMediNoteCount", Ids);
            return Count;
        }

        /// <summary>
        /// <para>查询DictMediNote .</para>
        /// </summary>
        /// <param name="Ids">Id</param>
        /// <returns>IList<DictMediNote></returns>
        public IList<Data.Model.DictMediNote> SearchDictMediNoteById(IList<long> Ids)
        {
            IList<Data.Model.DictMediNote> _IList_DictMediNote;
            // Takes the same id list shape as ByContent but uses its own statement id.
            _IList_DictMediNote = SqlMapper.QueryForList<Data.Model.DictMediNote>("DictMediNote.SearchDictMediNoteById", Ids);
            return _IList_DictMediNote;
        }

        /// <summary>
        /// <para>检查DictMediNote是否存在.</para>
        /// </summary>
        /// <param name="Id">主键</param>
        /// <param name="RangeType">作用域类型</param>
        /// <param name="RangeId">作用域Id</param>
        /// <returns>int</returns>
        public int CheckDictMediNoteExists(long Id, IList<short> RangeType, long RangeId)
        {
            // RangeType is the only list filter here; Id and RangeId are scalar longs. The
            // statement's single int is returned as is.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("RangeType", RangeType);
            paraDic.Add("RangeId", RangeId);
            return SqlMapper.QueryForObject<int>("DictMediNote.CheckDictMediNoteExists", paraDic);
        }

        /// <summary>
        /// <para>查询药敏注释.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        /// <param name="RangeType">作用域类型</param>
        /// <param name="RangeId">作用域Id</param>
        /// <returns>DictMediNoteInfo</returns>
        public IList<Data.Model.DictMediNote> GetDictMediNoteInfo(long Id, IList<short> RangeType, long RangeId)
        {
            // Same keys and value types as CheckDictMediNoteExists, so both statements see the
            // same filter set for the same arguments.
            IDictionary paraDic = new Hashtable();
            paraDic.Add("Id", Id);
            paraDic.Add("RangeType", RangeType);
            paraDic.Add("RangeId", RangeId);

            // Unlike the group query in DictMediGroupSpecialDAO, this returns the same
            // DictMediNote model as the other reads.
            return SqlMapper.QueryForList<Data.Model.DictMediNote>("DictMediNote.GetDictMediNoteInfo", paraDic);
        }

        /// <summary>
        /// <para>删除药敏注释.</para>
        /// </summary>
        /// <param name="Id">Id</param>
        public int DelDictMediNote(long Id)
        {
            // Deletes by id and returns the affected row count, which is 0 when nothing matched.
            return SqlMapper.Delete("DictMediNote.DelDictMediNote", Id);
        }
    }
}
