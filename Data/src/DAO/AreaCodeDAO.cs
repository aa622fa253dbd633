using System.Collections;
using System.Collections.Generic;
using System.Web;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// IAreaCodeDAO class.
    /// </summary>
	public class AreaCodeDAO: BaseIBatisDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaCodeDAO"/> class.
        /// </summary>
		public AreaCodeDAO() : base("SqlMap.config")
		{
		}

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.AreaCode&gt;.</returns>
        public IList<AreaCode> SearchAreaCode()
        {
            return SqlMapper.QueryForList<AreaCode>("AreaCode.SearchAreaCode", null);
        }
	}
}
