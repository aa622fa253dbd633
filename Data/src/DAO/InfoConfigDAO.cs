/*
 * Wraps iBATIS.NET mapped statements in the InfoConfig namespace for reading, inserting and
 * updating InfoConfig objects and for reading GetHspConfig rows. Filter methods send lists of
 * values in a Hashtable keyed by parameter name. The others pass the entity, a bare id list or
 * null straight to the inherited SqlMapper.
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
    public class InfoConfigDAO : BaseIBatisDao
    {
        public InfoConfigDAO()
            : base("SqlMap.config")
        {
        }

        public InfoConfig SearchSingleInfoConfig(long Id)
        {
            InfoConfig iinfoconfig = SqlMapper.QueryForObject<InfoConfig>("InfoConfig.SearchSingleInfoConfig", Id);
            return iinfoconfig;
        }
        public IList<PageKey> SearchInfoConfigByWhere(InfoConfig _InfoConfig)
        {
            IList<PageKey> iinfoconfigList = SqlMapper.QueryForList<PageKey>("InfoConfig.SearchInfoConfigByWhere", _InfoConfig);
            return iinfoconfigList;
        }
        /// <summary>
        /// The content search returns InfoConfigExt items, while SearchInfoConfigById returns plain
        /// InfoConfig objects for the same kind of id list.
        /// </summary>
        public IList<InfoConfigExt> SearchInfoConfigByContent(IList<long> Ids)
        {
            IList<InfoConfigExt> iinfoconfigList = SqlMapper.QueryForList<InfoConfigExt>("InfoConfig.SearchInfoConfigByContent", Ids);
            return iinfoconfigList;
        }
        public int UpdateInfoConfig(InfoConfig _InfoConfig)
        {
            return SqlMapper.Update("InfoConfig.UpdateInfoConfig", _InfoConfig);
        }
        public void InsertInfoConfig(InfoConfig _InfoConfig)
        {
            SqlMapper.Insert("InfoConfig.InsertInfoConfig", _InfoConfig);
        }

        public int SearchInfoConfigCount(IList<long> Ids)
        {
            return SqlMapper.QueryForObject<int>("InfoConfig.SearchInfoConfigCount", Ids);
        }
        public IList<InfoConfig> SearchInfoConfigById(IList<long> Ids)
        {
            IList<InfoConfig> iinfoconfigList = SqlMapper.QueryForList<InfoConfig>("InfoConfig.SearchInfoConfigById", Ids);
            return iinfoconfigList;
        }


        /// <summary>
        /// All four filters are lists, and each is added even when null, so every key is always
        /// present.
        /// </summary>
        public int CheckInfoConfigExists(IList<int> HspId, IList<short> Value, IList<short> Status, IList<int> Id)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("HspId", HspId);
            readDic.Add("Value", Value);
            readDic.Add("Status", Status);
            readDic.Add("Id", Id);

            return SqlMapper.QueryForObject<int>("InfoConfig.CheckInfoConfigExists", readDic);
        }

        /// <summary>
        /// Passes a null parameter object, so the statement receives no filter values from this
        /// method.
        /// </summary>
        public IList<GetHspConfig> GetHspConfig()
        {            
            return SqlMapper.QueryForList<GetHspConfig>("InfoConfig.GetHspConfig", null);
        }

        /// <summary>
        /// Takes the same four lists as CheckInfoConfigExists, but in a different argument order
        /// (Id comes first here and last there), and returns rows instead of a count.
        /// </summary>
        public IList<InfoConfig> GetInfoConfigInfo(IList<int> Id, IList<int> HspId, IList<short> Value, IList<short> Status)
        {
            IDictionary readDic = new Hashtable();

            readDic.Add("Id", Id);
            readDic.Add("HspId", HspId);
            readDic.Add("Value", Value);
            readDic.Add("Status", Status);

            return SqlMapper.QueryForList<InfoConfig>("InfoConfig.GetInfoConfigInfo", readDic);
        }
    }
}
