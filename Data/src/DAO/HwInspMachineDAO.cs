/*
 * Handles equipment handover records for the inspection devices through iBATIS statements in the
 * HwInspMachine map namespace. Most methods forward a value or a parameter map to one statement.
 * The lookups give the deliver and receive details for a machine id. SaveDeliver performs a
 * handover in one transaction. Unless MachineId is -1, it first runs the statement that sets the
 * records affecting that machine to invalid. Then it inserts the new record and confirms it by
 * counting its id. UpdateStatus0ByMachineId exposes the same invalidation on its own, outside any
 * transaction.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    /// <summary>
    /// 学时检测设备交接记录表
    /// </summary>
    public class HwInspMachineDAO : BaseIBatisDao
    {
        /// <summary>
        /// Uses the shared SqlMap.config, like the other DAOs in this set.
        /// </summary>
        public HwInspMachineDAO()
            : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 读取一条记录
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public HwInspMachine SearchSingleHwInspMachine(Int64 Id)
        {
            // The untyped result is cast to HwInspMachine, so the statement must map to that type.
            HwInspMachine _HwInspMachineT = (HwInspMachine)SqlMapper.QueryForObject(
                   "HwInspMachine.SearchSingleHwInspMachine", Id);

            return (_HwInspMachineT);
        }

        /// <summary>
        /// 按条件读取记录
        /// </summary>
        /// <param name="_HwInspMachine"></param>
        /// <returns></returns>
        public IList<PageKey> SearchHwInspMachineByWhere(HwInspMachine _HwInspMachine)
        {
            // Returns PageKey items instead of full HwInspMachine objects.
            IList<PageKey> _resultT = SqlMapper.QueryForList<PageKey>(
                "HwInspMachine.SearchHwInspMachineByWhere", _HwInspMachine);
            return _resultT;
        }
        /// <summary>
        /// 关键字批量读取记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwInspMachineContent> SearchHwInspMachineByContent(IList<Int64> Ids)
        {
            // Unlike the other by-id lookups, this one maps rows to HwInspMachineContent rather
            // than HwInspMachine.
            var _listHwInspMachine = SqlMapper.QueryForList<HwInspMachineContent>(
                "HwInspMachine.SearchHwInspMachineByContent", Ids);
            return _listHwInspMachine;
        }
        /// <summary>
        /// 修改记录
        /// </summary>
        /// <param name="_HwInspMachine"></param>
        /// <returns></returns>
        public int UpdateHwInspMachine(HwInspMachine _HwInspMachine)
        {
            return SqlMapper.Update(
                "HwInspMachine.UpdateHwInspMachine", _HwInspMachine);
        }
        /// <summary>
        /// 插入记录
        /// </summary>
        /// <param name="_HwInspMachine"></param>
        public void InsertHwInspMachine(HwInspMachine _HwInspMachine)
        {
            SqlMapper.Insert(
                "HwInspMachine.InsertHwInspMachine", _HwInspMachine);
        }
        /// <summary>
        /// Counts existing records among Ids; SaveDeliver calls this statement with the single id
        /// it has just inserted.
        /// </summary>
        public int SearchHwInspMachineCount(IList<Int64> Ids)
        {
            return SqlMapper.QueryForObject<int>(
                    "HwInspMachine.SearchHwInspMachineCount", Ids);
        }
        /// <summary>
        /// 查询某些ID的记录
        /// </summary>
        /// <param name="Ids"></param>
        /// <returns></returns>
        public IList<HwInspMachine> SearchHwInspMachineById(IList<Int64> Ids)
        {
            var _listHwInspMachine = SqlMapper.QueryForList<HwInspMachine>(
                "HwInspMachine.SearchHwInspMachineById", Ids);
            return _listHwInspMachine;
        }
        /// <summary>
        /// 查询交接记录是否存在
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public int CheckHwInspMachineExists(Int64 Id, IList<int> MachineId, Int64 DeliverId, Int64 ReceiveId, IList<int> WorkType, IList<Int16> Status)
        {
            // Packs the filters into a Hashtable whose keys must match the statement's parameter
            // names. MachineId, WorkType and Status are lists, while Id, DeliverId and ReceiveId
            // are single values. The method returns the count the statement yields.
            System.Collections.IDictionary _argsT = new System.Collections.Hashtable();
            _argsT.Add("Id", Id);
            _argsT.Add("MachineId", MachineId);
            _argsT.Add("DeliverId", DeliverId);
            _argsT.Add("ReceiveId", ReceiveId);
            _argsT.Add("WorkType", WorkType);
            _argsT.Add("Status", Status);

            return SqlMapper.QueryForObject<int>(
                "HwInspMachine.CheckHwInspMachineExists", _argsT);
        }

        /// <summary>
        /// 得到交接人员信息
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public GetDeliverInfo GetDeliverInfo(int MachineId)
        {
            // Looks up a single GetDeliverInfo object by machine id.
            var _GetDeliverInfo = SqlMapper.QueryForObject<GetDeliverInfo>(
                "HwInspMachine.GetDeliverInfo", MachineId);
            return _GetDeliverInfo;
        }

        /// <summary>
        /// 把影响交接操作的记录设为无效
        /// </summary>
        /// <param name="MachineId"></param>
        public int UpdateStatus0ByMachineId(int MachineId)
        {
            // Returns the number of records set to invalid; unlike in SaveDeliver, this call runs
            // outside a transaction.
            return SqlMapper.Update(
                "HwInspMachine.UpdateStatus0ByMachineId", MachineId);
        }

        /// <summary>
        /// 检查人员交接
        /// </summary>
        /// <param name="MachineId"></param>
        /// <param name="_HwInspMachine"></param>
        /// <returns></returns>
        public Int16 SaveDeliver(int MachineId, HwInspMachine _HwInspMachine)
        {
            // The return value is 1 on success, -2 when the inserted record cannot be counted
            // back, and -1 on an exception.
            var sqlMapperT = this.SqlMapper;
            Int16 _iRet = 1; Int32 _iErrNum = 0;
            ISqlMapSession session;
            // Passes true so that the transaction opens a connection only when the mapper has no
            // LocalSession; otherwise it passes false.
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
                // A MachineId of -1 skips invalidation. The update's row count is not checked, so
                // a machine with nothing to invalidate still proceeds.
                if (_iRet.Equals(1) && !MachineId.Equals(-1))
                {
                    // 把影响交接的设为无效
                    sqlMapperT.Update(
                        "HwInspMachine.UpdateStatus0ByMachineId", MachineId);
                }

                if (_iRet.Equals(1))
                {
                    _iErrNum = 0;
                    // The insert comes after the invalidation, within the same transaction.
                    sqlMapperT.Insert(
                        "HwInspMachine.InsertHwInspMachine", _HwInspMachine);
                    IList<Int64> __ids = new List<Int64>(); __ids.Add(_HwInspMachine.Id);
                    _iErrNum = sqlMapperT.QueryForObject<Int32>("HwInspMachine.SearchHwInspMachineCount", __ids);
                    // __ids holds one id, so the count must be 1; 0 means the insert is not
                    // visible under _HwInspMachine.Id, and the transaction rolls back with -2.
                    if (!_iErrNum.Equals(__ids.Count))
                    {
                        session.RollBackTransaction(false); _iRet = -2;
                    }
                }

                if (_iRet.Equals(1))
                {
                    session.CommitTransaction(false);
                }
            }
            catch (Exception)
            {
                // An exception in either statement rolls back and returns -1.
                session.RollBackTransaction(false); _iRet = -1;
            }
            finally
            {
                // Complete runs on every path through the try block.
                session.Complete();
            }

            return _iRet; 
        }

        /// <summary>
        /// 得到接收交接信息信息
        /// </summary>
        /// <param name="MachineId"></param>
        /// <returns></returns>
        public GetReceiveInfo GetReceiveInfo(int MachineId)
        {
            // Fetches the receive-side GetReceiveInfo for a machine as a single object.
            var _GetReceiveInfo = SqlMapper.QueryForObject<GetReceiveInfo>(
                "HwInspMachine.GetReceiveInfo", MachineId);
            return _GetReceiveInfo;
        }

    }
}
