using Data.Model;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using IBatisNet.DataMapper;

namespace Data.DAO
{
    //业务类:AnimalSampleDAO
    public class AnimalSampleDAO : BaseIBatisDao
    {
		
        public AnimalSampleDAO() : base("SqlMap.config") { }
        //AnimalSampleDAO
        
        //----------------------------------------------------------------------
        //function:       SearchSingleAnimalSample
        //function name:  预检样本查询
        //parameters:     Id,TimeLimit,TemplateId
        /// <summary>
        /// 预检样本查询
        /// </summary>
        /// <param name="Id">样表ID</param>
        /// <param name="TemplateId">版本编号  -1 返回所有</param>
        /// <returns></returns>
        public AnimalSample SearchSingleAnimalSample(long Id, string TimeLimit = "Cache", long TemplateId = -1)
        {
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("Id", Id);
            _parms.Add("TimeLimit", TimeLimit);
            _parms.Add("TemplateId", TemplateId);

            AnimalSample returnValue = SqlMapper.QueryForObject<AnimalSample>("AnimalSample.SearchSingleAnimalSample", _parms);
            return returnValue;
        }

        //----------------------------------------------------------------------
        //function:       SearchAnimalSampleByWhere
        //function name:  动物样表查询
        //parameters:     _AnimalSample
        /// <summary>
        /// 动物样表查询
        /// </summary>
        /// <param name="_AnimalSample">entity</param>
        public IList<PageKey> SearchAnimalSampleByWhere(AnimalSample _AnimalSample)
        {
            IList<PageKey> list = this.SqlMapper.QueryForList<PageKey>("AnimalSample.SearchAnimalSampleByWhere", _AnimalSample) ;
            return list;
        }

        //----------------------------------------------------------------------
        //function:       SearchAnimalSampleByContent
        //function name:  动物样表查询
        //parameters:     Ids
        /// <summary>
        /// 动物样表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public IList<AnimalSample> SearchAnimalSampleByContent(IList<long> Ids)
        {
            IList<AnimalSample> list = this.SqlMapper.QueryForList<AnimalSample>("AnimalSample.SearchAnimalSampleByContent", Ids);
            return list;
        }

        //----------------------------------------------------------------------
        //function:       UpdateAnimalSample
        //function name:  更新动物样表表
        //parameters:     _AnimalSample
        /// <summary>
        /// 更新动物样表信息
        /// </summary>
        /// <param name="_AnimalSample">entity</param>
        /// <returns></returns>
        public int UpdateAnimalSample(AnimalSample _AnimalSample)
        {
            int rev = this.SqlMapper.Update("AnimalSample.UpdateAnimalSample", _AnimalSample);
            return rev;
        }

        //----------------------------------------------------------------------
        //function:       InsertAnimalSample
        //function name:  插入动物样表
        //parameters:     _AnimalSample
        /// <summary>
        /// 插入动物样表
        /// </summary>
        /// <param name="_AnimalSample">entity</param>
        public void InsertAnimalSample(AnimalSample _AnimalSample)
        {
            this.SqlMapper.Insert("AnimalSample.InsertAnimalSample", _AnimalSample);
        }

        //----------------------------------------------------------------------
        //function:       SearchAnimalSampleCount
        //function name:  动物样表查询
        //parameters:     Ids
        /// <summary>
        /// 动物样表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public int SearchAnimalSampleCount(IList<long> Ids)
        {
            return this.SqlMapper.QueryForObject<int>("AnimalSample.SearchAnimalSampleCount", Ids);
        }

        //----------------------------------------------------------------------
        //function:       SearchAnimalSampleById
        //function name:  动物样表查询
        //parameters:     Ids
        /// <summary>
        /// 动物样表查询
        /// </summary>
        /// <param name="long">Ids</param>
        public IList<AnimalSample> SearchAnimalSampleById(IList<long> Ids)
        {
            IList<AnimalSample> list = this.SqlMapper.QueryForList<AnimalSample>("AnimalSample.SearchAnimalSampleById", Ids);
            return list;
        }

        //----------------------------------------------------------------------
        //function:       CheckAnimalSampleExists
        //function name:  动物样表存在性检验
        //parameters:     Id,PetType,BreedType,FlagNeuter,FlagMediHistory,FlagStone
        /// <summary>
        /// 动物样表存在性检验
        /// </summary>
        /// <param name="long">Id</param>
        /// <param name="long">PetType</param>
        /// <param name="long">BreedType</param>
        /// <param name="long">FlagNeuter</param>
        /// <param name="long">FlagMediHistory</param>
        /// <param name="long">FlagStone</param>
        public int CheckAnimalSampleExists(long Id,IList<short> PetType,long BreedType,IList<short> FlagNeuter,IList<short> FlagMediHistory,IList<short> FlagStone)
        {
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
	        _parms.Add("Id", Id);
	        _parms.Add("PetType", PetType);
	        _parms.Add("BreedType", BreedType);
	        _parms.Add("FlagNeuter", FlagNeuter);
	        _parms.Add("FlagMediHistory", FlagMediHistory);
	        _parms.Add("FlagStone", FlagStone);
	        
            return this.SqlMapper.QueryForObject<int>("AnimalSample.CheckAnimalSampleExists", _parms);
        }

        //----------------------------------------------------------------------
        //function:       GetAnimalSampleInfo
        //function name:  根据ID获取动物样表信息
        //parameters:     Id,PetType,BreedType,FlagNeuter,FlagMediHistory,FlagStone
        /// <summary>
        /// 根据ID获取动物样表信息
        /// </summary>
        public IList<AnimalSample> GetAnimalSampleInfo(long Id,IList<short> PetType,long BreedType,IList<short> FlagNeuter,IList<short> FlagMediHistory,IList<short> FlagStone)
        {
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
	        _parms.Add("Id", Id);
	        _parms.Add("PetType", PetType);
	        _parms.Add("BreedType", BreedType);
	        _parms.Add("FlagNeuter", FlagNeuter);
	        _parms.Add("FlagMediHistory", FlagMediHistory);
	        _parms.Add("FlagStone", FlagStone);
	        
            IList<AnimalSample> list = this.SqlMapper.QueryForList<AnimalSample>("AnimalSample.GetAnimalSampleInfo", _parms);
            return list;
        }
		
		
		//----------------------------------------------------------------------
        //function:       GetPetTypeById
        //function name:  动物种类查询
        //parameters:     TemplateId,TimeLimit,Id
        /// <summary>
        /// 动物种类查询
        /// </summary>
        /// <param name="TemplateId">版本编号  -1 返回所有</param>
        /// <param name="Id">ID</param>
        public short GetPetTypeById(long TemplateId, string TimeLimit = "Cache", long Id = -1)
        {
            System.Collections.IDictionary _parms = new System.Collections.Hashtable();
            _parms.Add("Id", Id);
            _parms.Add("TimeLimit", TimeLimit);
            _parms.Add("TemplateId", TemplateId);

            return this.SqlMapper.QueryForObject<short>("AnimalSample.GetPetTypeById", _parms);
        }
		
		
		//----------------------------------------------------------------------
        //function:       SearchSampleFomart
        //function name:  检样羞样格式查询
        //parameters:     ids
        /// <summary>
        /// 检样羞样格式查询
        /// </summary>
        /// <param name="ids">Ids</param>
        public string SearchSampleFomart(IList<long> ids)
        {
            return this.SqlMapper.QueryForObject<string>("AnimalSample.SearchSampleFomart", ids);          
        }
    }
}
