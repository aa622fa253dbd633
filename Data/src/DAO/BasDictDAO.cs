/*
 * Wraps named iBatis statements in the "BasDict" map namespace for a dictionary table addressed by
 * a class number and a sub-class number. Lookups go one way, from class and sub-class to name or
 * description, or the other way, from name to sub-class. The highest sub-class and the insert
 * method support adding entries. Each method either passes a single value straight to the
 * SqlMapper member or packs its arguments into a Hashtable whose keys the mapped statement reads
 * by name. The methods share no state beyond that mapper.
 */
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// 基础字典 (BasDict)
    /// </summary>
    public class BasDictDAO : BaseIBatisDao
    {
        /// <summary>
        /// Only the configuration file name is passed to the base class, which supplies the
        /// SqlMapper used by every method below.
        /// </summary>
        public BasDictDAO() : base("SqlMap.config")
        {
        }

        /// <summary>
        /// 按大类查询字典
        /// </summary>
        /// <param name="ClassNo">大类</param>
        /// <param name="Status">状态</param>
        /// <param name="SubClassNo">小类(null不限)</param>
        public IList<SearchBasDictByClassNoM> SearchBasDictByClassNo(int ClassNo, int Status, IList<int> SubClassNo = null)
        {
            // The map keys must match the parameter names used inside the mapped statement, so
            // renaming a key here breaks the query silently.
            IDictionary map = new Hashtable();
            map.Add("ClassNo", ClassNo);
            map.Add("Status", Status);
            // A Hashtable accepts a null value, so the key is always present even when no
            // sub-classes are given. The statement decides how null is handled.
            map.Add("SubClassNo", SubClassNo);
            return SqlMapper.QueryForList<SearchBasDictByClassNoM>("BasDict.SearchBasDictByClassNo", map);
        }

        /// <summary>
        /// 按大类、小类取名称(SubClassName)
        /// </summary>
        public string SearchBasDictByClassNoSubClassNo(int ClassNo, int SubClassNo)
        {
            IDictionary map = new Hashtable();
            map.Add("ClassNo", ClassNo);
            map.Add("SubClassNo", SubClassNo);
            return SqlMapper.QueryForObject<string>("BasDict.SearchBasDictByClassNoSubClassNo", map);
        }

        /// <summary>
        /// 按大类、小类取描述(Describe)
        /// </summary>
        public string GetDescribeByClassNoSubClassNo(int ClassNo, int SubClassNo)
        {
            IDictionary map = new Hashtable();
            map.Add("ClassNo", ClassNo);
            map.Add("SubClassNo", SubClassNo);
            return SqlMapper.QueryForObject<string>("BasDict.GetDescribeByClassNoSubClassNo", map);
        }

        /// <summary>
        /// 按大类、名称取小类(0为不存在)
        /// </summary>
        public int GetSubClassNo(int ClassNo, string SubClassName)
        {
            IDictionary map = new Hashtable();
            map.Add("ClassNo", ClassNo);
            map.Add("SubClassName", SubClassName);
            // The name is matched only within the given class, so the same name under two classes
            // yields different sub-class numbers.
            return SqlMapper.QueryForObject<int>("BasDict.GetSubClassNo", map);
        }

        /// <summary>
        /// 大类下最大的小类(无则0)
        /// </summary>
        public int GetMaxSubClassNo(int ClassNo)
        {
            // ClassNo is passed as the bare parameter object rather than in a map, so the
            // statement refers to it as a single value.
            return SqlMapper.QueryForObject<int>("BasDict.GetMaxSubClassNo", ClassNo);
        }

        /// <summary>
        /// 新增字典
        /// </summary>
        public void InsertBasDict(BasDict _BasDict)
        {
            // The whole entity is the parameter object, so the statement reads its column values
            // from the entity's properties.
            SqlMapper.Insert("BasDict.InsertBasDict", _BasDict);
        }
    }
}
