using System.Collections;
using System.Collections.Generic;
using System.Web;
using Data.Common;
using Data.Model;

namespace Data.DAO
{
    /// <summary>
    /// IProvCodeDAO class.
    /// </summary>
	public class ProvCodeDAO: BaseIBatisDao
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProvCodeDAO"/> class.
        /// </summary>
		public ProvCodeDAO() : base("SqlMap.config")
		{
		}

        /// <summary>
        /// Foo the method.
        /// </summary>
        /// <returns>System.Collections.Generic.IList&lt;Data.Model.ProvCode&gt;.</returns>
        public IList<ProvCode> SearchProvCode()
        {
            return SqlMapper.QueryForList<ProvCode>("ProvCode.SearchProvCode", null);
        }
	}
}
