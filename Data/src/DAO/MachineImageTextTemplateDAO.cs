/*
 * Maps each public method onto one named statement of the MachineImageTextTemplate SQL map and
 * returns the mapper's result unchanged. The parameter is a single id, an id list, an entity, or a
 * Hashtable of named values. The methods keep no state of their own beyond the SqlMapper inherited
 * from the base class, so they can be called in any order.
 */
using Data.Common;
using Data.Model;
using System;
using System.Collections.Generic;

namespace Data.DAO
{
    /// <summary>
    /// 图文信息模板
    /// </summary>
    public class MachineImageTextTemplateDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the SQL map configuration file name to the base class, which supplies the
        /// SqlMapper that every method below uses.
        /// </summary>
        public MachineImageTextTemplateDAO()
            : base("SqlMap.config")
        {

        }

        /// <summary>
        /// Reads one template by its key. The mapped statement decides what comes back when no row
        /// matches.
        /// </summary>
        public MachineImageTextTemplate SearchSingleMachineImageTextTemplate(long Id)
        {
            //查询
            MachineImageTextTemplate Re = SqlMapper.QueryForObject<MachineImageTextTemplate>("MachineImageTextTemplate.SearchSingleMachineImageTextTemplate", Id);
            return Re;
        }
        /// <summary>
        /// The filled-in entity is the filter object, and the statement reads its properties.
        /// Results map to PageKey rows, not to whole templates.
        /// </summary>
        public IList<PageKey> SearchMachineImageTextTemplateByWhere(MachineImageTextTemplate _MachineImageTextTemplate)
        {
            //查询并返回查询单
            IList<PageKey> Re = SqlMapper.QueryForList<PageKey>("MachineImageTextTemplate.SearchMachineImageTextTemplateByWhere", _MachineImageTextTemplate);
            return Re;
        }
        /// <summary>
        /// The whole id list is the parameter object, so the mapped statement works through the
        /// list itself. The list is passed as given.
        /// </summary>
        public IList<MachineImageTextTemplate> SearchMachineImageTextTemplateByContent(IList<long> Ids)
        {
            //查询并返回查询单
            IList<MachineImageTextTemplate> Re = SqlMapper.QueryForList<MachineImageTextTemplate>("MachineImageTextTemplate.SearchMachineImageTextTemplateByContent", Ids);
            return Re;
        }
        /// <summary>
        /// Returns the row count from SqlMapper.Update, so 0 means no row matched.
        /// </summary>
        public Int32 UpdateMachineImageTextTemplate(MachineImageTextTemplate _MachineImageTextTemplate)
        {
            return SqlMapper.Update("MachineImageTextTemplate.UpdateMachineImageTextTemplate", _MachineImageTextTemplate);
        }
        /// <summary>
        /// The value that SqlMapper.Insert returns is dropped, so the caller gets nothing back from
        /// this method.
        /// </summary>
        public void InsertMachineImageTextTemplate(MachineImageTextTemplate _MachineImageTextTemplate)
        {
            SqlMapper.Insert("MachineImageTextTemplate.InsertMachineImageTextTemplate", _MachineImageTextTemplate);
        }
        /// <summary>
        /// Counts rows for the given id list with one scalar query.
        /// </summary>
        public int SearchMachineImageTextTemplateCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("MachineImageTextTemplate.SearchMachineImageTextTemplateCount", Ids);
        }

        public IList<MachineImageTextTemplate> SearchMachineImageTextTemplateById(IList<long> Ids)
        {

            //查询并返回查询单
            IList<MachineImageTextTemplate> Re = SqlMapper.QueryForList<MachineImageTextTemplate>("MachineImageTextTemplate.SearchMachineImageTextTemplateById", Ids);
            return Re;

        }

        /// <summary>
        /// Returns whatever integer the check statement selects for this Id, the machine ids and
        /// the name. MachineId is a list here, not a single value.
        /// </summary>
        public System.Int32 CheckMachineImageTextTemplateExists(
            System.Int64 Id, IList<int> MachineId, System.String Name = "")
        {

            // The Hashtable carries several named values in one parameter object. Each key must
            // match the name the mapped statement uses, so renaming a key here breaks the binding.
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            // When the caller leaves Name out, the default value is sent as is.
            _Cridentials.Add("Name", Name);
            return SqlMapper.QueryForObject<System.Int32>("MachineImageTextTemplate.CheckMachineImageTextTemplateExists", _Cridentials);
        }

        /// <summary>
        /// Takes the same Id and MachineId parameters as the check above but returns full template
        /// rows.
        /// </summary>
        public IList<MachineImageTextTemplate> GetMachineImageTextTemplateInfo(
            System.Int64 Id, IList<int> MachineId)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<MachineImageTextTemplate>("MachineImageTextTemplate.GetMachineImageTextTemplateInfo", _Cridentials);
        }
        /// <summary>
        /// Uses the same parameter shape as the method above, but maps rows to the lighter
        /// GetMachineImageTextTemplateEasyInfo type.
        /// </summary>
        public IList<GetMachineImageTextTemplateEasyInfo> GetMachineImageTextTemplateEasyInfo(
            System.Int64 Id, IList<int> MachineId)
        {
            System.Collections.IDictionary _Cridentials = new System.Collections.Hashtable();
            _Cridentials.Add("Id", Id);
            _Cridentials.Add("MachineId", MachineId);
            return SqlMapper.QueryForList<GetMachineImageTextTemplateEasyInfo>("MachineImageTextTemplate.GetMachineImageTextTemplateEasyInfo", _Cridentials);
        }

        /// <summary>
        /// Passes only the key and returns the number of rows that SqlMapper.Delete reports.
        /// </summary>
        public int DelImageTextTemplate(Int64 Id)
        {
            return SqlMapper.Delete("MachineImageTextTemplate.DelImageTextTemplate", Id);
        }

    }
}
