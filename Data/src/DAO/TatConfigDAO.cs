/*
 * Data access for TatConfig rows and related report lookups, forwarding to mapped statements in
 * the TatConfig namespace through the SqlMapper that BaseIBatisDao sets up from SqlMap.config. It
 * offers a single-id lookup, insert, update and a count by id list, but no by-example query and no
 * delete. The two filter methods pack many list-valued parameters into a Hashtable by name:
 * eighteen for the existence count and twenty for the row query. The remaining lookups return
 * their own result types, GetTatConfig, GetTatConfigName and GetTimeOutReportId, instead of
 * TatConfig.
 */
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using System;
using System.Collections;
using System.Collections.Generic;

namespace Data.DAO
{
    public class TatConfigDAO : BaseIBatisDao
    {
        /// <summary>
        /// The shared config name goes to the base class, which provides SqlMapper.
        /// </summary>
        public TatConfigDAO() : base("SqlMap.config")
        {
         }

public TatConfig SearchSingleTatConfig(long Id)
         {
              // Id is the bare parameter object for the single-row statement.
              TatConfig _o_TatConfig= SqlMapper.QueryForObject<TatConfig>("TatConfig.SearchSingleTatConfig", Id);
              return _o_TatConfig;
          }	
         
        public int UpdateTatConfig(TatConfig _TatConfig)
        {
            // Returns the mapper's affected-row count; 0 means no row matched.
            return SqlMapper.Update("TatConfig.UpdateTatConfig", _TatConfig);
        }

        public void InsertTatConfig(TatConfig _TatConfig)
        {
            // The value SqlMapper.Insert returns is dropped, so the caller gets nothing back.
            SqlMapper.Insert("TatConfig.InsertTatConfig", _TatConfig);

        }

        public int SearchTatConfigCount(IList<long> Ids)
        {
            // The id list itself is the parameter object, and the statement's scalar is read as an
            // int.
            return SqlMapper.QueryForObject<int>("TatConfig.SearchTatConfigCount", Ids);
        }

        
        //根据信息检查是否存在

   
        public int CheckTatConfigExists(IList<int> Id, IList<int> ApplyExe, IList<int> CollctionSign, IList<int> SignSend, IList<int> ExeCollction, IList<int> CollctionSend, IList<int> CollctionTran, IList<int> DepositTime, IList<short> Status, IList<int> MachineConfirm, IList<int> SignMachine, IList<short> ApplyExeFast, IList<short> CollctionSingFast, IList<short> SingSendFast, IList<short> ExeCollctionFast, IList<short> CollctionSendFast, IList<short> MachineConfirmFast, IList<short> SignMachineFast)
        {
            // Every filter, Id included, is a list, stored under the key the mapped statement
            // reads by name. The keys CollctionSign, SignSend, CollctionSingFast and SingSendFast
            // are spelled differently from the ones GetTatConfigInfo uses, so each method must
            // stay matched to its own statement. This map has no CollctionTranFast or HspId key.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("ApplyExe", ApplyExe);
            hashTable.Add("CollctionSign", CollctionSign);
            hashTable.Add("SignSend", SignSend);
            hashTable.Add("ExeCollction", ExeCollction);
            hashTable.Add("CollctionSend", CollctionSend);
            hashTable.Add("CollctionTran", CollctionTran);
            hashTable.Add("DepositTime", DepositTime);
            hashTable.Add("Status", Status);
            hashTable.Add("MachineConfirm", MachineConfirm);
            hashTable.Add("SignMachine", SignMachine);
            hashTable.Add("ApplyExeFast", ApplyExeFast);
            hashTable.Add("CollctionSingFast", CollctionSingFast);
            hashTable.Add("SingSendFast", SingSendFast);
            hashTable.Add("ExeCollctionFast", ExeCollctionFast);
            hashTable.Add("CollctionSendFast", CollctionSendFast);
            hashTable.Add("MachineConfirmFast", MachineConfirmFast);
            hashTable.Add("SignMachineFast", SignMachineFast);
            return SqlMapper.QueryForObject<int>("TatConfig.CheckTatConfigExists", hashTable);
        }
    
        public IList<GetTatConfig> GetTatConfig(int Hsp = -1)
        {
            // Hsp is the bare parameter object, and a caller that omits it sends -1 to the
            // statement unchanged.
            IList<GetTatConfig> _TatConfigs = SqlMapper.QueryForList<GetTatConfig>("TatConfig.GetTatConfig", Hsp);
            return _TatConfigs;
        }

        public IList<GetTatConfigName> GetTatConfigName(int HspId)
        {
            // Unlike GetTatConfig, the id goes into a one-key map under HspId, so the statement
            // reads it by that name.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("HspId", HspId);
            return SqlMapper.QueryForList<GetTatConfigName>("TatConfig.GetTatConfigName", hashTable);
        }

        public IList<TatConfig> GetTatConfigInfo(IList<int> Id, IList<int> ApplyExe, IList<int> CollctionSing, IList<int> SingSend, IList<int> ExeCollction, IList<int> CollctionSend, IList<int> CollctionTran, IList<int> DepositTime, IList<short> Status, IList<int> MachineConfirm, IList<int> SignMachine, IList<short> ApplyExeFast, IList<short> CollctionSignFast, IList<short> SignSendFast, IList<short> ExeCollctionFast, IList<short> CollctionSendFast, IList<short> CollctionTranFast, IList<short> MachineConfirmFast, IList<short> SignMachineFast, IList<int> HspId)
        {
            // Twenty list-valued keys, one per parameter. Compared with CheckTatConfigExists, it
            // adds CollctionTranFast and HspId and uses the spellings CollctionSing, SingSend,
            // CollctionSignFast and SignSendFast, which must match this statement.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            hashTable.Add("ApplyExe", ApplyExe);
            hashTable.Add("CollctionSing", CollctionSing);
            hashTable.Add("SingSend", SingSend);
            hashTable.Add("ExeCollction", ExeCollction);
            hashTable.Add("CollctionSend", CollctionSend);
            hashTable.Add("CollctionTran", CollctionTran);
            hashTable.Add("DepositTime", DepositTime);
            hashTable.Add("Status", Status);
            hashTable.Add("MachineConfirm", MachineConfirm);
            hashTable.Add("SignMachine", SignMachine);
            hashTable.Add("ApplyExeFast", ApplyExeFast);
            hashTable.Add("CollctionSignFast", CollctionSignFast);
            hashTable.Add("SignSendFast", SignSendFast);
            hashTable.Add("ExeCollctionFast", ExeCollctionFast);
            hashTable.Add("CollctionSendFast", CollctionSendFast);
            hashTable.Add("CollctionTranFast", CollctionTranFast);
            hashTable.Add("MachineConfirmFast", MachineConfirmFast);
            hashTable.Add("SignMachineFast", SignMachineFast);
            hashTable.Add("HspId", HspId);
            IList<TatConfig> _TatConfigs = SqlMapper.QueryForList<TatConfig>("TatConfig.GetTatConfigInfo", hashTable);
            return _TatConfigs;
        }
        public IList<GetTimeOutReportId> GetTimeOutReportId(int MachineId, Int16 TimeOut)
        {
            // MachineId (int) and TimeOut (Int16) are stored by name, and each row maps to
            // GetTimeOutReportId rather than TatConfig.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("MachineId", MachineId);
            hashTable.Add("TimeOut", TimeOut);
            IList<GetTimeOutReportId> _TatConfigs = SqlMapper.QueryForList<GetTimeOutReportId>("TatConfig.GetTimeOutReportId", hashTable);
            return _TatConfigs;
        }
    }
}
