/*
 * Wraps iBATIS.NET mapped statements in the InfoContagion namespace for reading, inserting and
 * updating InfoContagion objects. Lookups by Id and Status lists go to the inherited SqlMapper in
 * a Hashtable; other calls pass the entity or a bare id list. Each method that returns a value
 * gives back the mapper's result unchanged.
 */
using System.Collections.Generic;
using System.Collections;

using IBatisNet.Common.Utilities;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.DataMapper.MappedStatements;
using Data.Model;
using Data.Common;

namespace Data.DAO
{
    public class InfoContagionDAO : BaseIBatisDao
    {
        public InfoContagionDAO()
            : base("SqlMap.config")
        {
        }

        public InfoContagion SearchSingleInfoContagion(long Id)
        {
            InfoContagion iinfocontagion = SqlMapper.QueryForObject<InfoContagion>("InfoContagion.SearchSingleInfoContagion", Id);
            return iinfocontagion;
        }
        /// <summary>
        /// The filter entity is the parameter object, and the result comes back as PageKey items,
        /// not InfoContagion objects.
        /// </summary>
        public IList<PageKey> SearchInfoContagionByWhere(InfoContagion _InfoContagion)
        {
            IList<PageKey> iinfocontagionList = SqlMapper.QueryForList<PageKey>("InfoContagion.SearchInfoContagionByWhere", _InfoContagion);
            return iinfocontagionList;
        }
        public IList<InfoContagion> SearchInfoContagionByContent(IList<long> Ids)
        {
            IList<InfoContagion> iinfocontagionList = SqlMapper.QueryForList<InfoContagion>("InfoContagion.SearchInfoContagionByContent", Ids);
            return iinfocontagionList;
        }
        public int UpdateInfoContagion(InfoContagion _InfoContagion)
        {
            return SqlMapper.Update("InfoContagion.UpdateInfoContagion", _InfoContagion);
        }
        public void InsertInfoContagion(InfoContagion _InfoContagion)
        {
            SqlMapper.Insert("InfoContagion.InsertInfoContagion", _InfoContagion);
        }

        /// <summary>
        /// The bare id list is the parameter object, as in SearchInfoContagionById.
        /// </summary>
        public int SearchInfoContagionCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InfoContagion.SearchInfoContagionCount", Ids);
        }
        public IList<InfoContagion> SearchInfoContagionById(IList<long> Ids)
        {
            IList<InfoContagion> iinfocontagionList = SqlMapper.QueryForList<InfoContagion>("InfoContagion.SearchInfoContagionById", Ids);
            return iinfocontagionList;
        }


        /// <summary>
        /// Id here is a list of int values, while SearchSingleInfoContagion takes a single long.
        /// </summary>
        public int CheckInfoContagionExists(IList<int> Id, IList<short> Status)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("Status", Status);
            return SqlMapper.QueryForObject<int>("InfoContagion.CheckInfoContagionExists", readDic);
        }
        /// <summary>
        /// Takes the same parameter pair as CheckInfoContagionExists but returns the rows instead
        /// of a count.
        /// </summary>
        public IList<InfoContagion> GetInfoContagionInfo(IList<int> Id, IList<short> Status)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("Status", Status);
            return SqlMapper.QueryForList<InfoContagion>("InfoContagion.GetInfoContagionInfo", readDic);
        }
    }
}
