/*
 * Reads and writes sample-format records through the iBatis mapper that BaseIBatisDao builds from
 * SqlMap.config. Each method forwards to one "DictSampleFomart.*" mapped statement and hands it
 * nothing, a single key, a list of ids, a model object or a small Hashtable of named values. The
 * two write paths pass the model through FilterHelper.ObjTrimString before the statement sees it,
 * while reads return the mapper's lists or scalars unchanged. No state is kept beyond the
 * inherited mapper, so the methods need no particular call order.
 */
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
    /// 创建时间;2016/12/29 16:49:54
    /// </summary>
    public class DictSampleFomartDAO : BaseIBatisDao
    {
        /// <summary>
        /// 配置路径
        /// </summary>
        public DictSampleFomartDAO()
              :base("SqlMap.config")
        {
        }

        /// <summary>
        /// 查询所有DictSampleFomart
        /// 创建时间:2016-12-29
        /// </summary>
        /// <returns>DictSampleFomart 列表</returns>
        public IList<DictSampleFomart> SearchDictSampleFomart()
        {
            // A null parameter object means the statement is given no inputs, and each row it
            // yields is mapped to one DictSampleFomart.
            IList <DictSampleFomart> list = SqlMapper.QueryForList<DictSampleFomart>("DictSampleFomart.SearchDictSampleFomart", null);
            return list;
        }


        /// <summary>
        /// 分页获取DictSampleFomart 列表信息
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="_DictSampleFomart">DictSampleFomart 对象</param>
        /// <returns>DictSampleFomart 列表</returns>
        public IList<PageKey> SearchDictSampleFomartByWhere(DictSampleFomart _DictSampleFomart)
        {
            // The whole model instance is the parameter object, so the statement binds whichever
            // of its properties it reads; rows come back as PageKey rather than as the model type.
            IList <PageKey> list = SqlMapper.QueryForList<PageKey>("DictSampleFomart.SearchDictSampleFomartByWhere", _DictSampleFomart);
            return list;
        }

         

        /// <summary>
        /// 通过DictSampleFomart获取列表信息
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="Ids">Ids 列表</param>
        /// <returns>DictSampleFomart 列表</returns>
        public IList<DictSampleNameFomart> SearchDictSampleFomartByContent(IList<long> Ids)
        {
            // The id list is passed whole, and rows are mapped to DictSampleNameFomart.
            IList<DictSampleNameFomart> list = SqlMapper.QueryForList<DictSampleNameFomart>("DictSampleFomart.SearchDictSampleFomartByContent",Ids);
            return list;
        }


        /// <summary>
        /// 修改 DictSampleFomart 内容
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="_DictSampleFomart">DictSampleFomart对象</param>
        /// <returns>int 影响行数</returns>
        public int UpdateDictSampleFomart(DictSampleFomart  _DictSampleFomart)
        {
           
            // The parameter is reassigned to whatever ObjTrimString returns, so the update
            // statement receives that result; the int returned is the mapper's affected-row count.
            _DictSampleFomart = FilterHelper.ObjTrimString(_DictSampleFomart);
            int result =  SqlMapper.Update("DictSampleFomart.UpdateDictSampleFomart", _DictSampleFomart);
            return result;
        }

        /// <summary>
        /// 写入 DictSampleFomart 
        /// 创建时间:2016-12-29
        /// </summary>
        /// <param name="_DictSampleFomart">DictSampleFomart对象</param>
        public void InsertDictSampleFomart(DictSampleFomart _DictSampleFomart)
        {
            // The insert gets the same helper pass as the update path, and whatever Insert returns
            // is discarded.
            _DictSampleFomart = FilterHelper.ObjTrimString(_DictSampleFomart);
            SqlMapper.Insert("DictSampleFomart.InsertDictSampleFomart", _DictSampleFomart);
        }

        /// <summary>
        /// 获取样本规格专业分类信息
        /// 创建时间:2017-01-09
        /// </summary>
        /// <param name="SampleId">样本Id</param>
        /// <returns></returns>
        public IList<DictSampleNameFomart> SearchDictSampleIdFomart(int SampleId)
        {
            return SqlMapper.QueryForList<DictSampleNameFomart>("DictSampleFomart.SearchDictSampleIdFomart", SampleId);
        }

        /// <summary>
        /// 下拉专业分类列表
        /// 创建时间:2017-03-01
        /// </summary>
        public IList<SampleAndSampleFomart> SampleAndSampleFomartList()
        {
            return SqlMapper.QueryForList<SampleAndSampleFomart>("DictSampleFomart.SampleAndSampleFomartList", null);
        }

        /// <summary>
        /// 检查姓名是否重复
        /// 创建时间:2017-03-30
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Name"></param>
        /// <returns></returns>
        public int CheckSampleFomartNameExists(long Id, string Name)
        {
            // Both keys are always added, so an Id of 0 or a null Name still reaches the statement
            // as values under these exact names.
            IDictionary filter = new Hashtable();
            filter.Add("Id", Id);
            filter.Add("Name", Name);
            return SqlMapper.QueryForObject<int>("DictSampleFomart.CheckSampleFomartNameExists", filter);
        }

        /// <summary>
        /// 通过Id获取样本专业分类名称
        /// 创建时间:2017-04-12
        /// </summary>
        /// <param name="Id"></param>
        /// <returns></returns>
        public  string SearchSampleFomartNameById(int Id)
        {
            // The untyped result is cast to string: a null stays null, but a value of any other
            // type would throw InvalidCastException here.
            return  (string)SqlMapper.QueryForObject("DictSampleFomart.SearchSampleFomartNameById", Id);
        }
    } //end class DictSampleFomartDAO

   
} //end namespace DAO
