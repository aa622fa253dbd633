using System.Collections;
using System.Collections.Generic;
using Data.Model;

using Data.Common;
using System.Security;
using System.Security.Cryptography;

using IBatisNet.DataMapper;
using System.Data.SqlClient;


namespace Data.DAO
{
    /// <summary>
    /// 数据访问类
    /// 本文件由程序成自动生成 
    /// 创建时间;2016/12/29 17:11:09
    /// </summary>
    public class DictSampleGroupDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DictSampleGroupDAO()
              :base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询所有DictSampleGroup
        /// 创建时间:2016-12-29
        /// </summary>
        /// <returns>DictSampleGroup 列表</returns>
        public IList<DictSampleGroup> SearchDictSampleGroup()
        {
            IList <DictSampleGroup> list = SqlMapper.QueryForList<DictSampleGroup>("DictSampleGroup.SearchDictSampleGroup", null);
            return list;
        }


        /// <summary>
        /// 分页获取DictSampleGroup 列表信息
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="_DictSampleGroup">DictSampleGroup 对象</param>
        /// <returns>DictSampleGroup 列表</returns>
        public IList<PageKey> SearchDictSampleGroupByWhere(DictSampleGroup _DictSampleGroup)
        {
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DictSampleGroup.SearchDictSampleGroupByWhere", _DictSampleGroup);
            return list;
        }

         

        /// <summary>
        /// 通过DictSampleGroup获取列表信息
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DictSampleGroup 列表</returns>
        public IList<DictSampleGroup> SearchDictSampleGroupByContent(IList<long> Ids)
        {
            IList<DictSampleGroup> list = SqlMapper.QueryForList<DictSampleGroup>("DictSampleGroup.SearchDictSampleGroupByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DictSampleGroup 内容
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="_DictSampleGroup">DictSampleGroup对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDictSampleGroup(DictSampleGroup  _DictSampleGroup)
        {
           

            int result =  SqlMapper.Update("DictSampleGroup.UpdateDictSampleGroup", _DictSampleGroup);
            return result;
        }

        /// <summary>
        /// 写入 DictSampleGroup 
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="_DictSampleGroup">DictSampleGroup对象</param>
        public void InsertDictSampleGroup(DictSampleGroup _DictSampleGroup)
        { 
            SqlMapper.Insert("DictSampleGroup.InsertDictSampleGroup", _DictSampleGroup);
        }

        /// <summary>
        /// 对比通过样本搜索信息
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="SampleId"></param>
        /// <returns></returns>
        public IList<ComparerM> ComparerSempleAndGroup(int SampleId)
        {
            return SqlMapper.QueryForList<ComparerM>("DictSampleGroup.ComparerSempleAndGroup", SampleId);
        }

        /// <summary>
        /// 对比通过样本组合进行搜索
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public IList<ComparerM> ComparerSampleGroup(int GroupId)
        {
            return SqlMapper.QueryForList<ComparerM>("DictSampleGroup.ComparerSampleGroup", GroupId);
        }

        /// <summary>
        /// 添加样本模块
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="InserGroupItem"></param>
        /// <param name="UpdateBasProfMachine"></param>
        /// <returns></returns>
        public int UpdateBasSampleAndGroup(IList<DictSampleGroup> InserGroupItem, IList<DictSampleGroup> UpdateBasProfMachine)
        {
            foreach (DictSampleGroup Dept in InserGroupItem)
            {
                SqlMapper.Insert("DictSampleGroup.InsertDictSampleGroup", Dept);
            }
            foreach (DictSampleGroup Dept in UpdateBasProfMachine)
            {
                SqlMapper.Update("DictSampleGroup.UpdateDictSampleGroup", Dept);
            }
            return 1;
        }

        /// <summary>
        /// 通过组合Id获取标本样本模块
        /// 创建时间:2017-01-09
        /// </summary>
        /// <param name="GroupId"></param>
        /// <returns></returns>
        public IList<DictSampleGroup> SearchSampleGroupByGroupId(int GroupId)
        {
            IList<DictSampleGroup> list = SqlMapper.QueryForList<DictSampleGroup>("DictSampleGroup.SearchSampleGroupByGroupId", GroupId);
            return list;
        }
    } //end class DictSampleGroupDAO   

} //end namespace DAO
