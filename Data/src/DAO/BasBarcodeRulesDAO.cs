/*
 * Wraps the BasBarcodeRules SQL map statements for the inherited SqlMapper. It offers a
 * parameterless list read, a PageKey search that takes an example entity, a read by id list, and
 * single-row update and insert. Each method forwards its argument and returns the mapper's result
 * with no checks and no state of its own.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasBarcodeRulesDAO : BaseIBatisDao
    {

        public BasBarcodeRulesDAO()
            : base("SqlMap.config")
        { }
        public IList<BasBarcodeRules> SearchBasBarcodeRules()
        {
            // A null parameter object is passed, so the statement runs with no inputs.
            IList<BasBarcodeRules> _BasBarcodeRulesList = SqlMapper.QueryForList<BasBarcodeRules>("BasBarcodeRules.SearchBasBarcodeRules", null);
            return _BasBarcodeRulesList;
        }
        public IList<PageKey> SearchBasBarcodeRulesByWhere(BasBarcodeRules _BasBarcodeRules)
        {
            IList<PageKey> _BasBarcodeRulesList = SqlMapper.QueryForList<PageKey>("BasBarcodeRules.SearchBasBarcodeRulesByWhere", _BasBarcodeRules);
            return _BasBarcodeRulesList;
        }

        public IList<BasBarcodeRules> SearchBasBarcodeRulesByContent(IList<Int64> Ids)
        {
            IList<BasBarcodeRules> _BasBarcodeRulesList = SqlMapper.QueryForList<BasBarcodeRules>("BasBarcodeRules.SearchBasBarcodeRulesByContent", Ids);
            return _BasBarcodeRulesList;
        }

        public int UpdateBasBarcodeRules(BasBarcodeRules _BasBarcodeRules) 
        {
            // Returns the affected-row count; 0 means no row matched.
            return SqlMapper.Update("BasBarcodeRules.UpdateBasBarcodeRules", _BasBarcodeRules);
        }

        public void InsertBasBarcodeRules(BasBarcodeRules _BasBarcodeRules) 
        {
            SqlMapper.Insert("BasBarcodeRules.InsertBasBarcodeRules", _BasBarcodeRules);
        }
    }
}
