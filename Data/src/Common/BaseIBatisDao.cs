/*
 * Builds an iBATIS ISqlMapper from a SQL map config file for each derived DAO instance, using
 * DomSqlMapBuilder.ConfigureAndWatch, and exposes it through the public SqlMapper field.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;

namespace Data.Common
{
    public abstract class BaseIBatisDao
    {
        public ISqlMapper SqlMapper;
       
        public BaseIBatisDao(string file):this(file,"")        
        {
        }

        public BaseIBatisDao(string SqlMapPath, string name)
        {
            DomSqlMapBuilder domBuilder = new DomSqlMapBuilder();
            SqlMapper = domBuilder.ConfigureAndWatch(SqlMapPath);
        }
       
    }
}
