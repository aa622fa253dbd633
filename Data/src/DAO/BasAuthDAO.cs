/*
 * Gives typed access to the BasAuth SQL map statements through the inherited SqlMapper. It offers
 * a parameterless list read, a PageKey search by example entity, a read by id list, and single-row
 * update and insert; each call forwards its argument and returns the mapper's result.
 */
using System;
using System.Collections.Generic;
using Data.Common;
using Data.Model;
using IBatisNet.DataMapper;
using System.Collections;

namespace Data.DAO
{
    public class BasAuthDAO : BaseIBatisDao
    {

        public BasAuthDAO()
            : base("SqlMap.config")
        { }
        public IList<BasAuth> SearchBasAuth()
        {
            // Passes null as the parameter object, so the statement runs with no inputs.
            IList<BasAuth> _BasAuthList = SqlMapper.QueryForList<BasAuth>("BasAuth.SearchBasAuth", null);
            return _BasAuthList;
        }
        public IList<PageKey> SearchBasAuthByWhere(BasAuth _BasAuth)
        {
            IList<PageKey> _BasAuthList = SqlMapper.QueryForList<PageKey>("BasAuth.SearchBasAuthByWhere", _BasAuth);
            return _BasAuthList;
        }

        public IList<BasAuth> SearchBasAuthByContent(IList<Int64> Ids)
        {
            IList<BasAuth> _BasAuthList = SqlMapper.QueryForList<BasAuth>("BasAuth.SearchBasAuthByContent", Ids);
            return _BasAuthList;
        }

        public int UpdateBasAuth(BasAuth _BasAuth) 
        {
            // Returns the affected-row count from the mapper.
            return SqlMapper.Update("BasAuth.UpdateBasAuth", _BasAuth);
        }

        public void InsertBasAuth(BasAuth _BasAuth) 
        {
            SqlMapper.Insert("BasAuth.InsertBasAuth", _BasAuth);
        }
    }
}
