/*
 * Data access for StaItemGroupTemplate rows. Each method hands its argument, or a small Hashtable
 * of named values, to one mapped statement in the StaItemGroupTemplate namespace and returns what
 * the mapper gives back. No state is kept between calls; SqlMapper comes from the BaseIBatisDao
 * base, set up from SqlMap.config. Lookups come in three shapes: by single id, by an example
 * object that yields PageKey rows, and by id list yielding entities. A parameterless list query
 * and a name-only lookup round it out, and writes are insert, update and delete by id.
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
    public class StaItemGroupTemplateDAO : BaseIBatisDao
    {
        /// <summary>
        /// Passes the shared config file name to the base class, which supplies SqlMapper.
        /// </summary>
        public StaItemGroupTemplateDAO() : base("SqlMap.config")
        {
         }

public StaItemGroupTemplate SearchSingleStaItemGroupTemplate(long Id)
         {
              StaItemGroupTemplate _o_StaItemGroupTemplate= SqlMapper.QueryForObject<StaItemGroupTemplate>("StaItemGroupTemplate.SearchSingleStaItemGroupTemplate", Id);
              return _o_StaItemGroupTemplate;
          }	
         
        public IList<PageKey> SearchStaItemGroupTemplateByWhere(StaItemGroupTemplate _StaItemGroupTemplate)
        {
            // The template object acts as the filter, and each matching row is mapped to PageKey
            // rather than to a full template.
            IList<PageKey> _StaItemGroupTemplates = SqlMapper.QueryForList<PageKey>("StaItemGroupTemplate.SearchStaItemGroupTemplateByWhere", _StaItemGroupTemplate);
            return _StaItemGroupTemplates;
        }	
        
        public IList<StaItemGroupTemplate> SearchStaItemGroupTemplateByContent(IList <long> Ids)
        {
            IList<StaItemGroupTemplate> _StaItemGroupTemplates = SqlMapper.QueryForList<StaItemGroupTemplate>("StaItemGroupTemplate.SearchStaItemGroupTemplateByContent", Ids);
            return _StaItemGroupTemplates;
        }
					    
			       
              public int UpdateStaItemGroupTemplate(StaItemGroupTemplate _StaItemGroupTemplate)
        {
            // Returns the mapper's affected-row count, so a caller can tell an update that matched
            // nothing (0) from one that did.
            return SqlMapper.Update("StaItemGroupTemplate.UpdateStaItemGroupTemplate", _StaItemGroupTemplate);
        }

        public void InsertStaItemGroupTemplate(StaItemGroupTemplate _StaItemGroupTemplate)
        {
            // The value SqlMapper.Insert returns is dropped, so callers get no result back from
            // the insert.
            SqlMapper.Insert("StaItemGroupTemplate.InsertStaItemGroupTemplate", _StaItemGroupTemplate);

        }

        public int DeleteStaItemGroupTemplate(long Id)
        {
            // The single Id is the whole parameter object; the result is the number of rows the
            // statement removed.
            return SqlMapper.Delete("StaItemGroupTemplate.DeleteStaItemGroupTemplate", Id);
        }

        public int SearchStaItemGroupTemplateCount(IList<long> Ids)
        {
            // The id list itself is the parameter object, and the statement's single scalar comes
            // back as an int.
            return SqlMapper.QueryForObject<int>("StaItemGroupTemplate.SearchStaItemGroupTemplateCount", Ids);
        }

     
        public IList<StaItemGroupTemplate> SearchStaItemGroupTemplateById(IList <long> Ids )
        {
            IList<StaItemGroupTemplate> _StaItemGroupTemplates = SqlMapper.QueryForList<StaItemGroupTemplate>("StaItemGroupTemplate.SearchStaItemGroupTemplateById", Ids);
            return _StaItemGroupTemplates;
        }

        
        //根据信息检查是否存在

        public int CheckStaItemGroupTemplateExists(long Id)
        {
            // Only Id is packed, under the key name the mapped statement reads, and the
            // statement's count comes back as an int.
            IDictionary hashTable = new Hashtable();
            hashTable.Add("Id", Id);
            return SqlMapper.QueryForObject<int>("StaItemGroupTemplate.CheckStaItemGroupTemplateExists", hashTable);
        }
        
        public IList<StaItemGroupTemplate> SearchStaItemGroupTemplateList()
        {
            // Null is passed as the parameter object, so the statement runs with no inputs.
            IList<StaItemGroupTemplate> _StaItemGroupTemplates = SqlMapper.QueryForList<StaItemGroupTemplate>("StaItemGroupTemplate.SearchStaItemGroupTemplateList",null);
            return _StaItemGroupTemplates;
        }

        public String SearchSingleStaItemGroupTemplateNameById(long Id)
        {
            // The non-generic QueryForObject returns object; the cast gives null when the mapper
            // returns null and throws InvalidCastException if the mapped result is not a string.
            String _Name = (String)SqlMapper.QueryForObject("StaItemGroupTemplate.SearchSingleStaItemGroupTemplateNameById",  Id);
            return _Name;
        }	
	}
}
