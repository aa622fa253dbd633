using System;
using System.Collections;
using System.Collections.Generic;
using Data.Common;
using Data.Model;

namespace Data.DAO {
	/// <summary>
	/// AnimalApplyDAO class.
	/// </summary>
	public class AnimalApplyDAO : BaseIBatisDao {
		/// <summary>
		/// Initializes a new instance of the <see cref="AnimalApplyDAO"/> class.
		/// </summary>
		public AnimalApplyDAO() : base("SqlMap.config") {
		}

		/// <summary>
		/// SearchAnimalApply method.
		/// </summary>
		/// <returns>Data.Model.AnimalApply</returns>
		public AnimalApply SearchSingleAnimalApply(Int64 Id, string TimeLimit) {
			IDictionary param = new Hashtable();
			param.Add("Id", Id);
			param.Add("TimeLimit", TimeLimit);
			return SqlMapper.QueryForObject<AnimalApply>("AnimalApply.SearchSingleAnimalApply", param);
		}

		/// <summary>
		/// Searches the animalApply by where.
		/// </summary>
		/// <param name="_AnimalApply">The animalApply.</param>
		/// <returns>System.Collections.Generic.IList&lt;Data.Common.PageKey&gt;.</returns>
		public IList<PageKey> SearchAnimalApplyByWhere(AnimalApply _AnimalApply) {
			return SqlMapper.QueryForList<PageKey>("AnimalApply.SearchAnimalApplyByWhere", _AnimalApply);
		}

		/// <summary>
		/// SearchAnimalApplyByContent method.
		/// </summary>
		/// <returns>System.Collections.Generic.IList&lt;Data.Model.AnimalApply&gt;</returns>
		public IList<AnimalApply> SearchAnimalApplyByContent(IList<Int64> Ids) {
			return SqlMapper.QueryForList<AnimalApply>("AnimalApply.SearchAnimalApplyByContent", Ids);
		}

		/// <summary>
		/// Updates the animalApply.
		/// </summary>
		/// <param name="_AnimalApply">The _animalApply.</param>
		/// <returns>System.Int32.</returns>
		public int UpdateAnimalApply(AnimalApply _AnimalApply) {
			return SqlMapper.Update("AnimalApply.UpdateAnimalApply", _AnimalApply);
		}

		/// <summary>
		/// Inserts the animalApply.
		/// </summary>
		/// <param name="_AnimalApply">The animalApply.</param>
		public void InsertAnimalApply(AnimalApply _AnimalApply) {
			SqlMapper.Insert("AnimalApply.InsertAnimalApply", _AnimalApply);
		}

		/// <summary>
		/// SearchAnimalApplyCount method.
		/// </summary>
		/// <returns>System.Int32</returns>
		public int SearchAnimalApplyCount(IList<Int64> Ids) {
			return SqlMapper.QueryForObject<int>("AnimalApply.SearchAnimalApplyCount", Ids);
		}
		/// <summary>
		/// SearchAnimalApplyById method.
		/// </summary>
		/// <returns>System.Collections.Generic.IList&lt;Data.Model.AnimalApply&gt;</returns>
		public IList<AnimalApply> SearchAnimalApplyById(IList<Int64> Ids) {
			return SqlMapper.QueryForList<AnimalApply>("AnimalApply.SearchAnimalApplyById", Ids);
		}
		/// <summary>
		/// CheckAnimalApplyExists method.
		/// </summary>
		/// <returns>System.Int32</returns>
		public int CheckAnimalApplyExists(Int64 Id, IList<short> PetType, Int64 BreedType, IList<short> FlagNeuter, IList<short> FlagMediHistory, IList<short> FlagStone) {
			IDictionary param = new Hashtable();
			param.Add("Id", Id);
			param.Add("PetType", PetType);
			param.Add("BreedType", BreedType);
			param.Add("FlagNeuter", FlagNeuter);
			param.Add("FlagMediHistory", FlagMediHistory);
			param.Add("FlagStone", FlagStone);
			return SqlMapper.QueryForObject<int>("AnimalApply.CheckAnimalApplyExists", param);
		}
		/// <summary>
		/// GetAnimalApplyInfo method.
		/// </summary>
		/// <returns>System.Collections.Generic.IList&lt;Data.Model.AnimalApply&gt;</returns>
		public IList<AnimalApply> GetAnimalApplyInfo(Int64 Id, IList<short> PetType, Int64 BreedType, IList<short> FlagNeuter, IList<short> FlagMediHistory, IList<short> FlagStone) {
			IDictionary param = new Hashtable();
			param.Add("Id", Id);
			param.Add("PetType", PetType);
			param.Add("BreedType", BreedType);
			param.Add("FlagNeuter", FlagNeuter);
			param.Add("FlagMediHistory", FlagMediHistory);
			param.Add("FlagStone", FlagStone);
			return SqlMapper.QueryForList<AnimalApply>("AnimalApply.GetAnimalApplyInfo", param);
		}
	}
}
