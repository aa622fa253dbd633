using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// IBiospecimenDAO class.
    /// </summary>
	public class BiospecimenDAO: BaseIBatisDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="BiospecimenDAO"/> class.
        /// </summary>
		public BiospecimenDAO() : base("SqlMap.config")
		{
		}

        /// <summary>
        /// Inserts the biospecimen.
        /// </summary>
        /// <param name="_Biospecimen">The biospecimen.</param>
        public void InsertBiospecimen(Biospecimen _Biospecimen)
        {
            SqlMapper.Insert("Biospecimen.InsertBiospecimen", _Biospecimen);
            return;
        }

        /// <summary>
        /// Updates the biospecimen by model.
        /// </summary>
        /// <param name="_Biospecimen">The biospecimen.</param>
        public void UpdateBiospecimenByModel(Biospecimen _Biospecimen)
        {
            SqlMapper.Update("Biospecimen.UpdateBiospecimenByModel", _Biospecimen);
            return;
        }

        /// <summary>
        /// Searches the qcbiospecimen count.
        /// </summary>
        /// <param name="QcsType">Type of the QCS.</param>
        /// <param name="StartPubTime">The start pub time.</param>
        /// <param name="EndPubTime">The end pub time.</param>
        /// <param name="HspGrade">The HSP grade.</param>
        /// <param name="IsAccred">The is accred.</param>
        /// <param name="ProvinceId">The province id.</param>
        /// <returns>System.Int32.</returns>
        public int SearchQCBiospecimenCount(int QcsType, string StartPubTime, string EndPubTime, 
            IList<int> HspGrade, IList<int> IsAccred, int ProvinceId)
        {
            IDictionary param = new Hashtable();
            param.Add("QcsType", QcsType);
            param.Add("StartPubTime", StartPubTime);
            param.Add("EndPubTime", EndPubTime);
            param.Add("HspGrade", HspGrade);
            param.Add("IsAccred", IsAccred);
            param.Add("ProvinceId", ProvinceId);
            return SqlMapper.QueryForObject<int>("Biospecimen.SearchQCBiospecimenCount", param);
        }

        /// <summary>
        /// Searches the qcbiospecimen bymodel.
        /// </summary>
        /// <param name="_Biospecimen">The biospecimen.</param>
        /// <returns>IList&lt;Biospecimen&gt;.</returns>
        public IList<Biospecimen> SearchQCBiospecimenByModel(Biospecimen _Biospecimen)
        {
            return SqlMapper.QueryForList<Biospecimen>("Biospecimen.SearchQCBiospecimenByModel", _Biospecimen);
        }

        /// <summary>
        /// 获取编号相对应的标本采集质控项目
        /// </summary>
        /// <param name="IdQci"></param>
        /// <returns></returns>
        public IList<Biospecimen> SearchQciItem(IList<int> IdQci)
        {
            return SqlMapper.QueryForList<Biospecimen>("Biospecimen.SearchQciItem", IdQci);
        }

        public Int64 SearchMaxQcId(Biospecimen _Biospecimen)
        {
         return   SqlMapper.QueryForObject<Int64>("Biospecimen.SearchMaxQcId", _Biospecimen);
        }
	}
}
