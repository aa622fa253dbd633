/*
 * Wraps the Insphsp namespace of the SQL map: each method builds a parameter for one mapped
 * statement and returns what SqlMapper gives back, with no state kept between calls. Every query,
 * and UpdateAffiliatedHspById, packs its scalar arguments into a Hashtable whose keys must match
 * the parameter names in the map. The insert and the two entity updates pass an InspHsp object
 * directly. Queries return InspHsp or InspHspEx lists, except for one that returns a single
 * InspHspEx; updates return the affected-row count and the insert returns the generated key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// IInspHspExDAO class.
    /// </summary>
	public class InspHspExDAO: BaseIBatisDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="InspHspExDAO"/> class.
        /// </summary>
		public InspHspExDAO() : base("SqlMap.config")
		{
		}

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdHsp">Identifier hsp.</param>
        /// <param name="IdDep">Identifier dep.</param>
        public InspHspEx SearchInspHspById(int IdHsp, int IdDep)
        {
            // Hashtable keys are matched by name against the statement's parameter placeholders,
            // so renaming a key here without changing the map breaks the query.
            IDictionary param = new Hashtable();
            param.Add("IdHsp", IdHsp);
            param.Add("IdDep", IdDep);
            // QueryForObject yields a single InspHspEx for the IdHsp and IdDep pair, so the
            // statement is expected to produce at most one row for that pair.
            return SqlMapper.QueryForObject<InspHspEx>("Insphsp.SearchInspHspById", param);
        }

        /// <summary>
        /// Inserts the insphsp.
        /// </summary>
        /// <param name="_InspHspEx">The inspection hsp.</param>
        /// <returns>System.Int32.</returns>
        public Int64 InsertInspHsp(InspHsp _InspHsp)
        {
            
            // The object returned by Insert is unboxed straight to Int64, so the statement's
            // generated key must come back as a boxed long; a null or a boxed int would throw at
            // this cast.
            return (Int64)SqlMapper.Insert("Insphsp.InsertInsphsp", _InspHsp);
        }

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdProvince">IdProvincelev.</param>
        public IList<InspHsp> SearchSubordinateInspHspById(int IdHsp, int Prof, int Flag)
        {
            IDictionary param = new Hashtable();
            param.Add("IdHsp", IdHsp);
            param.Add("Prof", Prof);
            param.Add("Flag", Flag);
            return SqlMapper.QueryForList<InspHsp>("Insphsp.SearchSubordinateInspHspById", param);
        }
        
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="_InspHspEx">实体类</param>
        /// <returns></returns>
        public int UpdateInspHsp(InspHsp _InspHsp)
        {
            // Update returns the number of rows the statement changed, so 0 means no row matched
            // the key held in _InspHsp.
            return SqlMapper.Update("Insphsp.UpdateInsphsp", _InspHsp);
        }

        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="_InspHspEx">实体类</param>
        /// <returns></returns>
        public int UpdateAffiliatedHspById(int IdHsp, int IdAffiliatedHsp)
        {
            IDictionary param = new Hashtable();
            param.Add("IdHsp", IdHsp);
            param.Add("IdAffiliatedHsp", IdAffiliatedHsp);
            // Returns the affected-row count like UpdateInspHsp, but sends only the two ids to the
            // map instead of a whole entity.
            return SqlMapper.Update("Insphsp.UpdateAffiliatedHspById", param);
        }

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdProvince">IdProvince.</param>
        public IList<InspHspEx> SearchHospitalByProvince(int IdProvince)
        {
            IDictionary param = new Hashtable();
            param.Add("IdProvince", IdProvince);
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchHospitalByProvince", param);
        }

       /// <summary>
       /// 查询医疗机构列表（质控总值查询）
       /// </summary>
       /// <param name="IdProvince"></param>
       /// <returns></returns>
        public IList<InspHspEx> SearchHospitalByProvinceIDAndAreaID(int IdProvince, int IdArea)
        {
            IDictionary param = new Hashtable();
            param.Add("IdProvince", IdProvince);
            param.Add("IdArea", IdArea);
            // Both ids are required here; unlike SearchOwnHsp there are no default values for the
            // region ids.
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchHospitalByProvinceIDAndAreaID", param);
        }

        /// <summary>
        /// Unlike the other lookups, the department id arrives as a string and is passed on
        /// unconverted, so the map receives a string parameter.
        /// </summary>
        public IList<InspHspEx> SearchHospitalByDepId(string DepId)
        {
            IDictionary param = new Hashtable();
            param.Add("DepId", DepId);
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchHospitalByDepId", param);
        }

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdProvince">IdProvincelev.</param>
        public IList<InspHspEx> SearchOwnHsp(int Prof, int IdHsp, int IdProvince = -1, int IdCity = -1, int IdArea = -1)
        {
            // All five keys are added on every call, including the -1 defaults for IdProvince,
            // IdCity and IdArea when callers omit them. Example: SearchOwnHsp(2, 10) sends Prof=2,
            // IdHsp=10 and -1 for each of the three region ids.
            IDictionary param = new Hashtable();
            param.Add("Prof", Prof);
            param.Add("IdHsp", IdHsp);
            param.Add("IdProvince", IdProvince);
            param.Add("IdCity", IdCity);
            param.Add("IdArea", IdArea);
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchOwnHsp", param);
        }

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdProvince">IdProvincelev.</param>
        public IList<InspHsp> SearchVersionOwn(int IdHsp, int Flag)
        {
            IDictionary param = new Hashtable();
            param.Add("IdHsp", IdHsp);
            param.Add("Flag", Flag);
            return SqlMapper.QueryForList<InspHsp>("Insphsp.SearchVersionOwn", param);
        }
        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdProvince">IdProvincelev.</param>
        public IList<InspHspEx> SearchOwnHspByFilterName(int Prof, int IdHsp, string FilterName)
        {
            IDictionary param = new Hashtable();
            param.Add("Prof", Prof);
            param.Add("IdHsp", IdHsp);
            param.Add("FilterName", FilterName);
            // FilterName is passed as given, with no trimming or null check; how it filters is
            // decided by the mapped statement.
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchOwnHspByFilterName", param);
        }

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdArea">IdArea.</param>
        public IList<InspHspEx> SearchHospitalByArea(int IdArea)
        {
            IDictionary param = new Hashtable();
            param.Add("IdArea", IdArea);
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchHospitalByArea", param);
        }

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.InspHspEx&gt;.</returns>
        /// <param name="IdHsp">IdHsp.</param>
        public IList<InspHspEx> SearchHospitalById(int IdHsp)
        {
            // No Prof key is added, so the SearchOwnHsp statement runs here without one; the three
            // region ids get the same -1 values SearchOwnHsp uses as its defaults.
            IDictionary param = new Hashtable();
            param.Add("IdHsp", IdHsp);
            param.Add("IdProvince", -1);
            param.Add("IdCity", -1);
            param.Add("IdArea", -1);
            // Shares the SearchOwnHsp statement, so a change to that statement's SQL changes the
            // results of both methods.
            return SqlMapper.QueryForList<InspHspEx>("Insphsp.SearchOwnHsp", param);
        }

        /// <summary>
        /// Updates the general information hsp.
        /// </summary>
        /// <param name="_InspHsp">The inspection hsp.</param>
        /// <returns>System.Int32.</returns>
        public int UpdateGeneralInfoHsp(InspHsp _InspHsp)
        {

            // Passes the whole entity; which of its properties get written is decided by the
            // UpdateGeneralInfoHsp statement, and the return value is the affected-row count.
            return SqlMapper.Update("Insphsp.UpdateGeneralInfoHsp", _InspHsp);
        }

        /// <summary>
        /// 查询一条记录
        /// </summary>
        /// <param name="IdHsp">医疗机构ID</param>
        /// <returns></returns>
        public IList<InspHsp> SearchInsphspById(int IdHsp)
        {
            IDictionary param = new Hashtable();
            param.Add("IdHsp", IdHsp);
            // Returns a list although a single id is looked up, so callers must handle zero or
            // several entries themselves.
            return SqlMapper.QueryForList<InspHsp>("Insphsp.SearchInsphspById", param);
        }

        /// <summary>
        /// 查询一条记录
        /// </summary>
        /// <param name="IdHsp">医疗机构ID</param>
        /// <returns></returns>
        public IList<InspHsp> SearchInsphspByName(String HspName)
        {
            IDictionary param = new Hashtable();
            param.Add("HspName", HspName);
            // HspName goes to the map unchanged; whether matching is exact or partial is decided
            // by the statement.
            return SqlMapper.QueryForList<InspHsp>("Insphsp.SearchInsphspByName", param);
        }
    }
}
