/*
 * Wraps iBATIS mapped statements for file rows and their log, user, record, barcode, pathology and
 * apply rows, all through the SqlMapper inherited from BaseIBatisDao. The query and single-write
 * members each pass an id, an id list, an entity or a Hashtable of named filter values to one
 * named statement, and return what the mapper gives back. The four Upload methods share one
 * pattern. They start a transaction and run their steps in a fixed order, checking each batch by
 * counting or summing affected rows. At the first mismatch they roll back and set a negative
 * status, and they commit only if the status is still 1. Each one then ends the session in a
 * finally block and returns that status as an int.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using Newtonsoft.Json;
using StackExchange.Redis;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Data.DAO
{
    /// <summary>
    /// 文件交互数据接口层
    /// </summary>
    public class DomFileDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the mapper config name to the base class, which builds the SqlMapper that every
        /// method in this class uses.
        /// </summary>
        public DomFileDAO()
            : base("SqlMap.config")
        {
        }
        #region DomFile
        public DomFile SearchSingleDomFile(long Id)
        {
            // Looks up one file by its id through the SearchSingleDomFile statement and hands the
            // mapped object straight back.
            DomFile _DomFile = SqlMapper.QueryForObject<DomFile>("DomFile.SearchSingleDomFile", Id);
            return _DomFile;
        }
        /// <summary>
        /// 根据搜索框加载
        /// </summary>
        public IList<PageKey> SearchDomFileByWhere(DomFile _DomFile)
        {
            // The filled-in DomFile itself is the parameter object, so the statement reads its
            // properties as search criteria; results come back as PageKey rows, not full files.
            IList<PageKey> pagekeylist = SqlMapper.QueryForList<PageKey>("DomFile.SearchDomFileByWhere", _DomFile);
            return pagekeylist;
        }
        public IList<DomFile> SearchDomFileByContent(IList<long> Ids)
        {
            // The whole id list is passed as one parameter object; how it is expanded into the
            // query is up to the mapped statement.
            IList<DomFile> _DomFile = SqlMapper.QueryForList<DomFile>("DomFile.SearchDomFileByContent", Ids);

            return _DomFile;
        }
        public int UpdateDomFile(DomFile _DomFile)
        {
            // Returns the affected-row count from the mapper, so 0 means the update matched no
            // row.
            return SqlMapper.Update("DomFile.UpdateDomFile", _DomFile);
        }
        public void InsertDomFile(DomFile _DomFile)
        {
            // The insert's return value is discarded, so callers get neither an id nor a count
            // back.
            SqlMapper.Insert("DomFile.InsertDomFile", _DomFile);
        }
        public int SearchDomFileCount(IList<long> Ids)
        {
            // Counts rows for the given ids. The Upload methods run this same statement to confirm
            // that every file they inserted is present.
            return SqlMapper.QueryForObject<int>("DomFile.SearchDomFileCount", Ids);
        }

        public IList<DomFile> SearchDomFileById(IList<long> Ids)
        {
            IList<DomFile> _DomFile = SqlMapper.QueryForList<DomFile>("DomFile.SearchDomFileById", Ids);

            return _DomFile;
        }
        public int CheckDomFileExists(long Id, IList<int> DepId, IList<int> FolderId, long FileCode)
        {
            // A Hashtable carries the four filters by name because a statement takes a single
            // parameter object; the keys must match the names the mapped statement refers to.
            IDictionary _whereKey = new Hashtable();
            _whereKey.Add("Id", Id);
            _whereKey.Add("DepId", DepId);
            _whereKey.Add("FolderId", FolderId);
            _whereKey.Add("FileCode", FileCode);
            // Returns the single integer the statement produces for these four filters.
            return SqlMapper.QueryForObject<int>("DomFile.CheckDomFileExists", _whereKey);
        }
        public IList<DomFile> GetDomFileInfo(long Id, IList<int> DepId, IList<int> FolderId, long FileCode, string Name = "", string TimeLimit = "Cache")
        {
            // Name and TimeLimit default to an empty string and "Cache". They are always added to
            // the map, so the statement receives them even when the caller leaves them out.
            IDictionary _whereKey = new Hashtable();
            _whereKey.Add("Id", Id);
            _whereKey.Add("DepId", DepId);
            _whereKey.Add("FolderId", FolderId);
            _whereKey.Add("FileCode", FileCode);
            _whereKey.Add("Name", Name);
            _whereKey.Add("TimeLimit", TimeLimit);
            return SqlMapper.QueryForList<DomFile>("DomFile.GetDomFileInfo", _whereKey);
        }
        public IList<GetDomAllFileInfo> GetDomAllFileInfo(IList<short> Type, IList<short> Status, IList<int> DepId, IList<int> FolderId, long FileCode)
        {
            // Type and Status are lists of short, passed whole just like the department and folder
            // lists.
            IDictionary _whereKey = new Hashtable();
            _whereKey.Add("Type", Type);
            _whereKey.Add("Status", Status);
            _whereKey.Add("DepId", DepId);
            _whereKey.Add("FolderId", FolderId);
            _whereKey.Add("FileCode", FileCode);
            return SqlMapper.QueryForList<GetDomAllFileInfo>("DomFile.GetDomAllFileInfo", _whereKey);
        }

        /// <summary>
        /// Saves one upload in a single transaction and returns a status. A commit gives 1 and any
        /// exception gives -1. A failed count check gives -2 for files, -3 for logs, -4 for users
        /// and -5 for records. A null listDomRecord skips the record step, and a FileId of -1 skips
        /// the log status update.
        /// </summary>
        public int UploadFile(IList<DomFile> listDomFile, IList<DomFileLog> listDomFilelog, IList<DomFileUser> listDomFileUser, IList<DomRecord> listDomRecord = null, long FileId = (long)-1)
        {
            ISqlMapper session = SqlMapper;
            ISqlMapSession transaction;
            // The argument tells iBATIS whether to open a connection with the new transaction. It
            // asks for one only when the mapper has no local session yet.
            if (session.LocalSession == null)
            {
                transaction = SqlMapper.BeginTransaction(true);
            }
            else
            {
                transaction = SqlMapper.BeginTransaction(false);
            }
            // ReturnStatus starts at 1, and every later step runs only while it is still 1. The
            // first failing step therefore stops the rest and blocks the commit. Number is reused
            // by each step for its own count.
            short ReturnStatus = 1;
            int Number = 0;
            try
            {
                // Nothing has set the status yet, so this first check always passes; it keeps
                // every step in the same guarded shape.
                if (ReturnStatus.Equals((short)1))
                {
                    // -1 is the default and means no existing file is given. Any other id has its
                    // log entries updated before the new rows go in.
                    if (!FileId.Equals((long)-1))
                    {
                        session.Update("DomFileLog.UpdateDomFileLogStatusByFileId", FileId);
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    // An empty file list skips both the inserts and the count check.
                    if (listDomFile.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFile _DomFile in listDomFile)
                        {
                            session.Insert("DomFile.InsertDomFile", _DomFile);
                        }
                        // Ids are read from the objects after the inserts, so the check relies on
                        // each object carrying its id at this point.
                        IList<long> Id = listDomFile.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFile.SearchDomFileCount", Id);
                        // Example: 4 files are inserted but the count returns 3, so the
                        // transaction is rolled back and the status becomes -2.
                        if (!Number.Equals(listDomFile.Count))
                        {
                            // A count mismatch raises no exception, so the rollback has to happen
                            // here rather than in the catch. False asks iBATIS not to close the
                            // connection yet.
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-2;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFilelog.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileLog _DomFileLog in listDomFilelog)
                        {
                            session.Insert("DomFileLog.InsertDomFileLog", _DomFileLog);
                        }
                        // Log rows get the same insert-then-count check, and a shortfall gives -3.
                        IList<long> Id = listDomFilelog.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Id);
                        if (!Number.Equals(listDomFilelog.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-3;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFileUser.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileUser _DomFileUser in listDomFileUser)
                        {
                            session.Insert("DomFileUser.InsertDomFileUser", _DomFileUser);
                        }
                        // User rows follow the same check, and a shortfall gives -4.
                        IList<long> Id = listDomFileUser.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFileUser.SearchDomFileUserCount", Id);
                        if (!Number.Equals(listDomFileUser.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-4;
                        }
                    }
                }
                // Only this list is checked for null. A null file, log or user list throws on
                // Count inside the try and ends in the catch with -1.
                if (listDomRecord != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (listDomRecord.Count > 0)
                        {
                            Number = 0;
                            foreach (DomRecord _DomRecord in listDomRecord)
                            {
                                // Update results are summed rather than re-counted. Example: 3
                                // records that each update one row give 3 and pass, while one
                                // record matching nothing gives 2 and the status becomes -5.
                                Number += session.Update("DomRecord.UpdateDomRecord", _DomRecord);
                            }
                            if (!Number.Equals(listDomRecord.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-5;
                            }
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    // The commit happens only here, after every step has kept the status at 1.
                    transaction.CommitTransaction(false);//提交事务
                }
            }
            catch (Exception)
            {
                // Any exception from a statement or a null list rolls back and returns -1. In this
                // method the exception itself is dropped and not reported.
                transaction.RollBackTransaction(false);//回滚事务
                ReturnStatus = (short)-1;
            }
            finally
            {
                // Runs on every path, whether after a commit or a rollback, to close out the
                // transaction session.
                transaction.Complete();
            }
            // The short status widens to the int return type, keeping the values 1 and -1 to -5.
            return ReturnStatus;
        }
        public DomFile GetSingleDomFileByFileCode(long FileCode)
        {
            // Looks up one file by its file code instead of its row id.
            DomFile _DomFile = SqlMapper.QueryForObject<DomFile>("DomFile.GetSingleDomFileByFileCode", FileCode);
            return _DomFile;
        }
        public IList<GetRecycleFileInfo> GetRecycleFileInfo(int DepId, string BeginTime, string EndTime)
        {
            // BeginTime and EndTime are passed as strings, so they must be in whatever form the
            // statement compares against.
            IDictionary _whereKey = new Hashtable();
            _whereKey.Add("DepId", DepId);
            _whereKey.Add("BeginTime", BeginTime);
            _whereKey.Add("EndTime", EndTime);
            return SqlMapper.QueryForList<GetRecycleFileInfo>("DomFile.GetRecycleFileInfo", _whereKey);
        }

        #region  根据样本更新文件（样本要求必须部门相同，一对一，一对多）（专用于样本接口）
        /// <summary>
        /// 根据样本更新文件
        /// </summary>
        /// <param name="listDomFile">文件集合</param>
        /// <param name="listDomFilelog">文件日志</param>
        /// <param name="listDomFileUser">文件用户</param>
        /// <param name="UpdateDomFileBarcode">需要修改的样本条码</param>
        /// <param name="InsertDomFileBarcode">需要新增的样本条码</param>
        /// <param name="Error">错误信息</param>
        /// <returns></returns>
        public int UploadFileBySample(IList<DomFile> listDomFile, IList<DomFileLog> listDomFilelog, IList<DomFileUser> listDomFileUser, IList<DomFileBarcode> UpdateDomFileBarcode, IList<DomFileBarcode> InsertDomFileBarcode, out string Error)
        {
            // Error stays empty unless an exception is caught. The status codes match UploadFile,
            // with -5 and -6 for the barcode update and insert steps.
            Error = "";
            ISqlMapper session = SqlMapper;
            ISqlMapSession transaction;
            // The transaction is opened the same way as in UploadFile, and a connection is opened
            // only when no local session exists.
            if (session.LocalSession == null)
            {
                transaction = SqlMapper.BeginTransaction(true);
            }
            else
            {
                transaction = SqlMapper.BeginTransaction(false);
            }
            short ReturnStatus = 1;
            int Number = 0;
            try
            {
                //更新旧记录是否转档
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFile.Count > 0)
                    {
                        // Before any insert, log entries are updated for the file codes of every
                        // incoming file. UploadFile does this with a single FileId instead.
                        session.Update("DomFileLog.UpdateDomFileLogStatusByFileCode", listDomFile.Select(key => key.FileCode).ToList());
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFile.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFile _DomFile in listDomFile)
                        {
                            // Files are inserted one at a time and then counted back by id.
                            // Example: 2 files with only 1 found gives -2.
                            session.Insert("DomFile.InsertDomFile", _DomFile);
                        }
                        IList<long> Id = listDomFile.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFile.SearchDomFileCount", Id);
                        if (!Number.Equals(listDomFile.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-2;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFilelog.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileLog _DomFileLog in listDomFilelog)
                        {
                            session.Insert("DomFileLog.InsertDomFileLog", _DomFileLog);
                        }
                        IList<long> Id = listDomFilelog.Select(key => key.Id).ToList();
                        // A shortfall among the inserted log rows rolls back and gives -3.
                        Number = session.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Id);
                        if (!Number.Equals(listDomFilelog.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-3;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFileUser.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileUser _DomFileUser in listDomFileUser)
                        {
                            session.Insert("DomFileUser.InsertDomFileUser", _DomFileUser);
                        }
                        IList<long> Id = listDomFileUser.Select(key => key.Id).ToList();
                        // A shortfall among the inserted user rows rolls back and gives -4.
                        Number = session.QueryForObject<int>("DomFileUser.SearchDomFileUserCount", Id);
                        if (!Number.Equals(listDomFileUser.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-4;
                        }
                    }
                }
                #region 更新文件条码
                // Either barcode list may be null or empty to skip its step.
                if (UpdateDomFileBarcode != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (UpdateDomFileBarcode.Count > 0)
                        {
                            Number = 0;
                            foreach (DomFileBarcode _DomFileBarcode in UpdateDomFileBarcode)
                            {
                                // Summed update counts must equal the list size, as in
                                // UploadFile's record step. Example: 2 barcodes with one matching
                                // no row gives 1, so the status becomes -5.
                                Number += session.Update("DomFileBarcode.UpdateDomFileBarcode", _DomFileBarcode);
                            }
                            if (!Number.Equals(UpdateDomFileBarcode.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-5;
                            }
                        }
                    }
                }
                #endregion
                #region 新建文件条码
                if (InsertDomFileBarcode != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (InsertDomFileBarcode.Count > 0)
                        {
                            Number = 0;
                            foreach (DomFileBarcode _DomFileBarcode in InsertDomFileBarcode)
                            {
                                session.Insert("DomFileBarcode.InsertDomFileBarcode", _DomFileBarcode);
                            }
                            // New barcodes are counted back by id after insertion, and fewer than
                            // were inserted gives -6.
                            IList<long> Id = InsertDomFileBarcode.Select(key => key.Id).ToList();
                            Number = session.QueryForObject<int>("DomFileBarcode.SearchDomFileBarcodeCount", Id);
                            if (!Number.Equals(InsertDomFileBarcode.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-6;
                            }
                        }
                    }
                }
                #endregion
                if (ReturnStatus.Equals((short)1))
                {
                    // The commit happens only when none of the six steps changed the status.
                    transaction.CommitTransaction(false);//提交事务
                }
            }
            catch (Exception e)
            {
                // Any exception rolls back, sets -1 and leaves earlier steps undone along with the
                // rest.
                transaction.RollBackTransaction(false);//回滚事务
                ReturnStatus = (short)-1;
                // The caller gets the message, source and stack trace joined by carriage returns,
                // so the text spans several lines.
                Error = e.Message + "\r" + e.Source + "\r" + e.StackTrace;
            }
            finally
            {
                // Ends the session after either a commit or a rollback.
                transaction.Complete();
            }
            return ReturnStatus;
        }
        #endregion

        #region  根据病理更新文件（病理要求：一对一，一对多）（专用于病理接口）
        /// <summary>
        /// 根据病理更新文件
        /// </summary>
        /// <param name="listDomFile">文件集合</param>
        /// <param name="listDomFilelog">文件日志</param>
        /// <param name="listDomFileUser">文件用户</param>
        /// <param name="UpdateDomFilePathology">需要修改的病理集合</param>
        /// <param name="InsertDomFilePathology">需要新增的病理集合</param>
        /// <param name="Error">错误信息</param>
        /// <returns></returns>
        public int UploadFileByPathology(IList<DomFile> listDomFile, IList<DomFileLog> listDomFilelog, IList<DomFileUser> listDomFileUser, IList<DomFilePathology> UpdateDomFilePathology, IList<DomFilePathology> InsertDomFilePathology, out string Error)
        {
            // Follows the same sequence as UploadFileBySample, with pathology rows in place of
            // barcodes. Statuses -5 and -6 belong to the pathology update and insert steps.
            Error = "";
            ISqlMapper session = SqlMapper;
            ISqlMapSession transaction;
            if (session.LocalSession == null)
            {
                transaction = SqlMapper.BeginTransaction(true);
            }
            else
            {
                transaction = SqlMapper.BeginTransaction(false);
            }
            short ReturnStatus = 1;
            int Number = 0;
            try
            {
                //更新旧记录是否转档
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFile.Count > 0)
                    {
                        // The log update receives a plain list of file codes, one per file with
                        // duplicates kept, before any file row is inserted.
                        session.Update("DomFileLog.UpdateDomFileLogStatusByFileCode", listDomFile.Select(key => key.FileCode).ToList());
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFile.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFile _DomFile in listDomFile)
                        {
                            session.Insert("DomFile.InsertDomFile", _DomFile);
                        }
                        IList<long> Id = listDomFile.Select(key => key.Id).ToList();
                        // Counts the new file rows by id, and a mismatch gives -2 as in the other
                        // Upload methods.
                        Number = session.QueryForObject<int>("DomFile.SearchDomFileCount", Id);
                        if (!Number.Equals(listDomFile.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-2;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFilelog.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileLog _DomFileLog in listDomFilelog)
                        {
                            session.Insert("DomFileLog.InsertDomFileLog", _DomFileLog);
                        }
                        IList<long> Id = listDomFilelog.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Id);
                        if (!Number.Equals(listDomFilelog.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-3;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFileUser.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileUser _DomFileUser in listDomFileUser)
                        {
                            session.Insert("DomFileUser.InsertDomFileUser", _DomFileUser);
                        }
                        IList<long> Id = listDomFileUser.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFileUser.SearchDomFileUserCount", Id);
                        if (!Number.Equals(listDomFileUser.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-4;
                        }
                    }
                }
                #region 更新文件病理
                // Either pathology list may be null or empty to skip its step.
                if (UpdateDomFilePathology != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (UpdateDomFilePathology.Count > 0)
                        {
                            Number = 0;
                            foreach (DomFilePathology _DomFilePathology in UpdateDomFilePathology)
                            {
                                // Each update adds its affected-row count, and the total must
                                // equal the number of pathology items or the status becomes -5.
                                Number += session.Update("DomFilePathology.UpdateDomFilePathology", _DomFilePathology);
                            }
                            if (!Number.Equals(UpdateDomFilePathology.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-5;
                            }
                        }
                    }
                }
                #endregion
                #region 新建文件病理
                if (InsertDomFilePathology != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (InsertDomFilePathology.Count > 0)
                        {
                            Number = 0;
                            foreach (DomFilePathology _DomFilePathology in InsertDomFilePathology)
                            {
                                session.Insert("DomFilePathology.InsertDomFilePathology", _DomFilePathology);
                            }
                            IList<long> Id = InsertDomFilePathology.Select(key => key.Id).ToList();
                            // Fewer pathology rows found than were inserted rolls back and gives
                            // -6.
                            Number = session.QueryForObject<int>("DomFilePathology.SearchDomFilePathologyCount", Id);
                            if (!Number.Equals(InsertDomFilePathology.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-6;
                            }
                        }
                    }
                }
                #endregion
                if (ReturnStatus.Equals((short)1))
                {
                    // Commits only when every step passed.
                    transaction.CommitTransaction(false);//提交事务
                }
            }
            catch (Exception e)
            {
                transaction.RollBackTransaction(false);//回滚事务
                ReturnStatus = (short)-1;
                // Uses the same error text format as UploadFileBySample: message, source and stack
                // trace separated by carriage returns.
                Error = e.Message + "\r" + e.Source + "\r" + e.StackTrace;
            }
            finally
            {
                // Runs whether the method committed, rolled back on a mismatch or caught an
                // exception.
                transaction.Complete();
            }
            return ReturnStatus;
        }
        #endregion
        #region  根据申请单更新文件（申请单要求必须部门相同，一对一，一对多，多对一，多对多）（专用于申请单接口）
        /// <summary>
        /// 根据申请单更新文件
        /// </summary>
        /// <param name="listDomFile">文件集合</param>
        /// <param name="listDomFilelog">文件日志</param>
        /// <param name="listDomFileUser">文件用户</param>
        /// <param name="UpdateDomFileApply">需要修改的申请单集合</param>
        /// <param name="InsertDomFileApply">需要新增的申请单集合</param>
        /// <param name="Error">错误信息</param>
        /// <returns></returns>
        public int UploadFileByApply(IList<DomFile> listDomFile, IList<DomFileLog> listDomFilelog, IList<DomFileUser> listDomFileUser, IList<DomFileApply> UpdateDomFileApply, IList<DomFileApply> InsertDomFileApply, out string Error)
        {
            // Follows the same sequence again, with apply rows as the last two steps. Statuses -5
            // and -6 belong to the apply update and insert.
            Error = "";
            ISqlMapper session = SqlMapper;
            ISqlMapSession transaction;
            if (session.LocalSession == null)
            {
                transaction = SqlMapper.BeginTransaction(true);
            }
            else
            {
                transaction = SqlMapper.BeginTransaction(false);
            }
            short ReturnStatus = 1;
            int Number = 0;
            try
            {
                //更新旧记录是否转档
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFile.Count > 0)
                    {
                        // Updates log entries for every incoming file code before the new files
                        // are inserted, and is skipped when the file list is empty.
                        session.Update("DomFileLog.UpdateDomFileLogStatusByFileCode", listDomFile.Select(key => key.FileCode).ToList());
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFile.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFile _DomFile in listDomFile)
                        {
                            session.Insert("DomFile.InsertDomFile", _DomFile);
                        }
                        IList<long> Id = listDomFile.Select(key => key.Id).ToList();
                        // Counts the inserted files back by id; a different total rolls back and
                        // gives -2.
                        Number = session.QueryForObject<int>("DomFile.SearchDomFileCount", Id);
                        if (!Number.Equals(listDomFile.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-2;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFilelog.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileLog _DomFileLog in listDomFilelog)
                        {
                            session.Insert("DomFileLog.InsertDomFileLog", _DomFileLog);
                        }
                        IList<long> Id = listDomFilelog.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFileLog.SearchDomFileLogCount", Id);
                        if (!Number.Equals(listDomFilelog.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-3;
                        }
                    }
                }
                if (ReturnStatus.Equals((short)1))
                {
                    if (listDomFileUser.Count > 0)
                    {
                        Number = 0;
                        foreach (DomFileUser _DomFileUser in listDomFileUser)
                        {
                            session.Insert("DomFileUser.InsertDomFileUser", _DomFileUser);
                        }
                        IList<long> Id = listDomFileUser.Select(key => key.Id).ToList();
                        Number = session.QueryForObject<int>("DomFileUser.SearchDomFileUserCount", Id);
                        if (!Number.Equals(listDomFileUser.Count))
                        {
                            transaction.RollBackTransaction(false);//回滚事务
                            ReturnStatus = (short)-4;
                        }
                    }
                }
                #region 更新文件申请单
                // Either apply list may be null or empty to skip its step.
                if (UpdateDomFileApply != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (UpdateDomFileApply.Count > 0)
                        {
                            Number = 0;
                            foreach (DomFileApply _DomFileApply in UpdateDomFileApply)
                            {
                                // Summed affected rows must equal the list size. Example: 3 apply
                                // rows updating 1, 1 and 0 rows give 2, so the status becomes -5.
                                Number += session.Update("DomFileApply.UpdateDomFileApply", _DomFileApply);
                            }
                            if (!Number.Equals(UpdateDomFileApply.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-5;
                            }
                        }
                    }
                }
                #endregion
                #region 新建文件申请单
                if (InsertDomFileApply != null)
                {
                    if (ReturnStatus.Equals((short)1))
                    {
                        if (InsertDomFileApply.Count > 0)
                        {
                            Number = 0;
                            foreach (DomFileApply _DomFileApply in InsertDomFileApply)
                            {
                                session.Insert("DomFileApply.InsertDomFileApply", _DomFileApply);
                            }
                            IList<long> Id = InsertDomFileApply.Select(key => key.Id).ToList();
                            // Counts the new apply rows by id, and a shortfall gives -6.
                            Number = session.QueryForObject<int>("DomFileApply.SearchDomFileApplyCount", Id);
                            if (!Number.Equals(InsertDomFileApply.Count))
                            {
                                transaction.RollBackTransaction(false);//回滚事务
                                ReturnStatus = (short)-6;
                            }
                        }
                    }
                }
                #endregion
                if (ReturnStatus.Equals((short)1))
                {
                    transaction.CommitTransaction(false);//提交事务
                }
            }
            catch (Exception e)
            {
                transaction.RollBackTransaction(false);//回滚事务
                ReturnStatus = (short)-1;
                // On an exception the caller gets the status -1 and this error text, and every
                // step's work is rolled back.
                Error = e.Message + "\r" + e.Source + "\r" + e.StackTrace;
            }
            finally
            {
                transaction.Complete();
            }
            // Returns 1 only when the commit ran; any negative value means the transaction was
            // rolled back.
            return ReturnStatus;
        }
        #endregion
        #endregion
    }
}
