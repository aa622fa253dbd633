/*
 * Manages schedule templates and their detail rows through iBATIS statements in the HwSchTemplate
 * and HwSchTemplateDetail map namespaces. Basic methods each map to one statement, and
 * GetInfoByProfId lists the templates for one ProfId. SaveTemplate writes all detail rows first,
 * then the template header, inside one transaction, and checks each write by counting the inserted
 * ids. DelTemplate removes the template row, then the detail rows, with the same TemplateId. Both
 * transactional methods return a short code: 1 means committed, and a negative value identifies
 * the step that failed or -1 for an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 排班模板
    /// </summary>
    public class HwSchTemplateDAO : BaseIBatisDao
    {
        /// <summary>
        /// Built on the shared SqlMap.config mapping.
        /// </summary>
        public HwSchTemplateDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 读取一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HwSchTemplate SearchSingleHwSchTemplate(Int64 Id)
        {
            // The cast requires the statement to return a HwSchTemplate.
            HwSchTemplate _HwSchTemplateT = (HwSchTemplate)SqlMapper.QueryForObject(
                   "HwSchTemplate.SearchSingleHwSchTemplate", Id);

            return (_HwSchTemplateT);
        }

        /// <summary>
        /// 按条件读取记录
        /// </summary>
        /// <param name="_HwSchTemplate"></param>
        /// <returns></returns>
        public IList<PageKey> SearchHwSchTemplateByWhere(HwSchTemplate _HwSchTemplate)
        {
            // Yields PageKey items rather than full templates.
            IList<PageKey> _resultT = SqlMapper.QueryForList<PageKey>(
                "HwSchTemplate.SearchHwSchTemplateByWhere", _HwSchTemplate);
            return _resultT;
        }
        /// <summary>
        /// 关键字批量读取记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwSchTemplate> SearchHwSchTemplateByContent(IList<Int64> Ids)
        {
            var _listHwSchTemplate = SqlMapper.QueryForList<HwSchTemplate>(
                "HwSchTemplate.SearchHwSchTemplateByContent", Ids);
            return _listHwSchTemplate;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_HwSchTemplate"></param>
        /// <returns></returns>
        public int UpdateHwSchTemplate(HwSchTemplate _HwSchTemplate)
        {
            return SqlMapper.Update(
                "HwSchTemplate.UpdateHwSchTemplate", _HwSchTemplate);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_HwSchTemplate"></param>
        public void InsertHwSchTemplate(HwSchTemplate _HwSchTemplate)
        {
            SqlMapper.Insert(
                "HwSchTemplate.InsertHwSchTemplate", _HwSchTemplate);
        }
        /// <summary>
        /// Counts templates whose ids are in Ids; SaveTemplate calls it with the one id it
        /// inserted.
        /// </summary>
        public int SearchHwSchTemplateCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>(
                    "HwSchTemplate.SearchHwSchTemplateCount", Ids);
        }
        /// <summary>
        /// 查询某些ID的记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwSchTemplate> SearchHwSchTemplateById(IList<Int64> Ids)
        {
            var _listHwSchTemplate = SqlMapper.QueryForList<HwSchTemplate>(
                "HwSchTemplate.SearchHwSchTemplateById", Ids);
            return _listHwSchTemplate;
        }

        /// <summary>
        /// 查询排班模板是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int CheckHwSchTemplateExists(long Id, IList<int> ProfId)
        {
            // The keys Id and ProfId must match the statement's parameters; ProfId is a list, and
            // the statement's count is returned as is.
            System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
            _argsT.Add("Id", Id);
            _argsT.Add("ProfId", ProfId);
            return SqlMapper.QueryForObject<int>(
                "HwSchTemplate.CheckHwSchTemplateExists", _argsT);
        }

        /// <summary>
        /// 删除排班模板
        /// </summary>
        /// <param name="TemplateId"></param>
        public Int16 DelTemplate(Int64 TemplateId)
        {
            // Returns 1 on success, -2 when the template delete does not remove exactly one row,
            // and -1 on an exception.
            var sqlMapperT = this.SqlMapper;
            Int16 _iRet = 1; Int32 _iErrNum = 0;
            ISqlMapSession session;
            // Opens a connection with the transaction only when there is no LocalSession on the
            // mapper.
            if (sqlMapperT.LocalSession == null)
            {
                session = sqlMapperT.BeginTransaction(true);
            }
            else
            {
                session = sqlMapperT.BeginTransaction(false);
            }

            try
            {
                if (_iRet.Equals(1))
                {
                    //删除模板
                    _iErrNum = sqlMapperT.Delete(
                        "HwSchTemplate.DelInfo", TemplateId);
                    // An unknown TemplateId deletes 0 rows, so the transaction rolls back with -2
                    // before any detail rows are touched.
                    if (!_iErrNum.Equals(1))
                    {
                        session.RollBackTransaction(false); _iRet = -2;
                    }
                }

                // The detail delete's row count is stored but not tested, so a template with zero
                // detail rows still commits.
                if (_iRet.Equals(1))
                {
                    //删除明细
                    _iErrNum = sqlMapperT.Delete(
                        "HwSchTemplateDetail.DelInfo", TemplateId);
                }

                if (_iRet.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // Any exception rolls back both deletes and yields -1.
                session.RollBackTransaction(false); _iRet = -1;
            }
            finally
            {
                session.Complete();
            }

            return _iRet; 
        }

        /// <summary>
        /// 得到教师的模板
        /// </summary>
        /// <param name="ProfId"></param>
        public IList<HwSchTemplate> GetInfoByProfId(int ProfId)
        {
            // Returns every template row matched for the given ProfId.
            IList<HwSchTemplate> _HwSchTemplate = SqlMapper.QueryForList<HwSchTemplate>(
                "HwSchTemplate.GetInfoByProfId", ProfId);

            return _HwSchTemplate;
        }

        /// <summary>
        /// 保存模板
        /// </summary>
        /// <param name="listHwSchTemplateDetail"></param>
        /// <param name="_HwSchTemplate"></param>
        /// <returns></returns>
        public int SaveTemplate(IList<HwSchTemplateDetail> listHwSchTemplateDetail, HwSchTemplate _HwSchTemplate)
        {
            // Returns 1 on success, -3 when not all detail rows are found after insert, -4 when
            // the header is not found, and -1 on an exception.
            var sqlMapperT = this.SqlMapper;
            Int16 _iRet = 1; Int32 _iErrNum = 0;
            // Uses the parameterless BeginTransaction, with no check on LocalSession.
            var session = sqlMapperT.BeginTransaction();
            try
            {
                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    // Each detail is inserted with its own statement call, before the header.
                    foreach (HwSchTemplateDetail im in listHwSchTemplateDetail)
                    {
                        sqlMapperT.Insert("HwSchTemplateDetail.InsertHwSchTemplateDetail", im);
                    }
                    // Ids are read after the inserts, so each detail's Id must hold its key by
                    // then. For example, 5 details must count 5; a count of 4 rolls back with -3.
                    // An empty list compares the count against 0.
                    var _ids = listHwSchTemplateDetail.Select(key => key.Id).ToList();
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HwSchTemplateDetail.SearchHwSchTemplateDetailCount", _ids);
                    if (!_iErrNum.Equals(listHwSchTemplateDetail.Count))
                    {
                        session.RollBackTransaction(false); _iRet = -3;
                    }
                }

                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    sqlMapperT.Insert(
                        "HwSchTemplate.InsertHwSchTemplate", _HwSchTemplate);
                    // The header is confirmed by counting its one Id; any result other than 1
                    // rolls back with -4, and that rollback also undoes the detail rows.
                    IList<Int64> __ids = new List<Int64>(); __ids.Add(_HwSchTemplate.Id);
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HwSchTemplate.SearchHwSchTemplateCount", __ids);
                    if (!_iErrNum.Equals(1))
                    {
                        session.RollBackTransaction(false); _iRet = -4;
                    }
                }

                if (_iRet.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // A null list or a failing insert throws inside try, which rolls back and returns
                // -1.
                session.RollBackTransaction(false); _iRet = -1;
            }
            finally
            {
                // Complete is called whether the transaction committed or rolled back.
                session.Complete();
            }

            return _iRet;
        }
    }
}
