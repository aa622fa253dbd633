/*
 * Three data classes: a flat area id and name pair, and an area that carries a list of
 * GetApplyHspInfoByBusinessInfo entries, each with an id, Rule, name and two lookup codes.
 */
using System.Collections.Generic;
using System.Web;

namespace Interface.Example
{
    public class GetApplyAreaInfo
    {
        public long AreaId { get; set; }

        public string AreaName { get; set; }
    }

    public class GetApplyAreaInfoByBusinessInfo{
        public long AreaId { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Null until assigned, since no constructor creates the list.
        /// </summary>
        public IList<GetApplyHspInfoByBusinessInfo> HspInfo { get; set; }
    }

    public class GetApplyHspInfoByBusinessInfo
    {
        public int Id { get; set; }
        public string Rule { get; set; }
        public string Name { get; set; }
        public string PyCode { get; set; }
        public string WbCode { get; set; }
    }
}
