/*
 * Data access for StaItemTemplate rows, built in the same way as the group-template DAO. Each
 * method forwards one argument, or a Hashtable keyed by parameter name, to a mapped statement in
 * the StaItemTemplate namespace and returns the mapper's result. SqlMapper comes from
 * BaseIBatisDao through SqlMap.config, and the class holds no other state. Reads cover a single
 * id, a filter object returning PageKey rows, id lists returning entities, an unfiltered list and
 * a name by id. Writes are insert, update and delete.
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
    public class StaItemTemplateDAO : BaseIBatisDao
    {
        /// <summary>
        /// The config name is handed to the base class, which provides the SqlMapper used below.
        /// </summary>
        public StaItemTemplateDAO() : base("SqlMap.config")
        {
         }

public StaItemTemplate SearchSingleStaItemTemplate(long Id)
         {
              StaItemTemplate _o_StaItemTemplate= SqlMapper.QueryForObject<StaItemTemplate>("StaItemTemplate.SearchSingleStaItemTemplate", Id);
              return _o_StaItemTemplate;
          }	
         
        public IList<PageKey> SearchStaItemTemplateByWhere(StaItemTemplate _StaItemTemplate)
        {
            // The StaItemTemplate argument serves as the filter, and result rows map to PageKey,
            // not StaItemTemplate.
            IList<PageKey> _StaItemTemplates = SqlMapper.QueryForList<PageKey>("StaItemTemplate.SearchStaItemTemplateByWhere", _StaItemTemplate);
            return _StaItemTemplates;
        }	
        
        public IList<StaItemTemplate> SearchStaItemTemplateByContent(IList <long> Ids)
        {
            IList<StaItemTemplate> _StaItemTemplates = SqlMapper.QueryForList<StaItemTemplate>("StaItemTemplate.SearchStaItemTemplateByContent", Ids);
            return _StaItemTemplates;
        }
					    
			       
              public int UpdateStaItemTemplate(StaItemTemplate _StaItemTemplate)
        {
            // The returned int is the affected-row count from the mapper; 0 means the statement
            // matched no row.
            return SqlMapper.Update("StaItemTemplate.UpdateStaItemTemplate", _StaItemTemplate);
        }

        public void InsertStaItemTemplate(StaItemTemplate _StaItemTemplate)
        {
            SqlMapper.Insert("StaItemTemplate.InsertStaItemTemplate", _StaItemTemplate);

        }

        public int DeleteStaItemTemplate(long Id)
        {
            // Deletes through a bare id parameter and returns how many rows were removed.
            return SqlMapper.Delete("StaItemTemplate.DeleteStaItemTemplate", Id);
        }

        public int SearchStaItemTemplateCount(IList<long> Ids)
        {
            // The id list is the parameter object itself, and the statement's scalar result comes
            // back as an int.
            return SqlMapper.QueryForObject<int>("StaItemTemplate.SearchStaItemTemplateCount", Ids);
        }

     
        public IList<StaItemTemplate> SearchStaItemTemplateById(IList <long> Ids )
        {
            IList<StaItemTemplate> _StaItemTemplates = SqlMapper.QueryForList<StaItemTemplate>("StaItemTemplate.SearchStaItemTemplateById", Ids);
            return _StaItemTemplates;
        }

        
        //根据信息检查是否存在

        public int CheckStaItemTemplateExists(long Id)
        {
            // Id goes into a one-key map under the name the statement reads, and the count is
            // returned as an int.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            return SqlMapper.QueryForObject<int>("StaItemTemplate.CheckStaItemTemplateExists", hashTable);
        }

        
        public IList<StaItemTemplate> SearchStaItemTemplateList()
        {
            // A null parameter object means the statement takes no inputs.
            IList<StaItemTemplate> _StaItemTemplates = SqlMapper.QueryForList<StaItemTemplate>("StaItemTemplate.SearchStaItemTemplateList",null);
            return _StaItemTemplates;
        }

        public String SearchSingleStaItemTemplateNameById(long Id)
        {
            // The cast from object gives null if the mapper returns null, and throws
            // InvalidCastException if the mapped value is not a string.
            String _Name = (String)SqlMapper.QueryForObject("StaItemTemplate.SearchSingleStaItemTemplateNameById",  Id);
            return _Name;
        }	
	}
}
