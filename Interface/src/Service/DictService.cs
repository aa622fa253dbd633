/*
 * Keeps mapping records in sync with incoming entries and reads dictionary data for items, samples
 * and paged SQL. The three Update methods follow one pattern. Each incoming entry is looked up by
 * RelId under the single given Type and Soft. With no match, a new record goes to an insert list;
 * otherwise a record carrying the stored Id goes to an update list. Both lists are then handed to
 * the DAO in a single call, whose result becomes ReturnDTO.State. The read methods wrap DAO
 * queries and project rows into the nested DictItemInfo and DictSampleInfo classes.
 */
using Data.Common;
using Data.DAO;
using Data.Model;
using Interface.Common;
using Interface.Example;
using Interface.Utility;
using System.Collections.Generic;
using System.Data;
using System.Linq;


namespace Interface.Service
{
    public class DictService
    {
        public static ReturnDTO UpdateDictInfo(int Soft, int HspId, int DepId, List<DictInfo> Info, short Type)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfDictRelDAO dao = new InfDictRelDAO();
            IList<InfDictRel> AddData = new List<InfDictRel>();
            IList<InfDictRel> UpData = new List<InfDictRel>();

            // The DAO filters take lists, so the single Type and Soft are each wrapped in a
            // one-element list.
            IList<short> Types = new List<short>();
            Types.Add(Type);
            IList<int> Softs = new List<int>();
            Softs.Add(Soft);
            foreach (DictInfo Info1 in Info)
            {
                // The lookup runs against stored rows only, before anything is written. So if two
                // entries in Info share a RelId that is not yet stored, both land in AddData.
                IList<InfDictRel> dataset = dao.GetInfDictRelInfo(-1, Types, Softs, null, Info1.RelId);
                if (dataset.Count.Equals(0))
                {
                    InfDictRel info = new InfDictRel();
                    AddData.Add(info);
                    // A new record gets its Id from BasCommon.GetSerialNumber(292) and a MainId of
                    // -1.
                    info.Id = BasCommon.GetSerialNumber(292);
                    info.Description = Info1.Name;
                    info.MainId = -1;
                    info.RelId = Info1.RelId;
                    info.SoftId = Soft;
                    info.Type = Type;
                }
                else
                {
                    // An update record carries only the stored Id and the new Description. If
                    // several rows match, the Id of the first one is used.
                    InfDictRel info = new InfDictRel();
                    UpData.Add(info);
                    info.Id = dataset[0].Id;
                    info.Description = Info1.Name;
                }
            }
            // Both lists are passed even when one or both are empty. The method returns whatever
            // state the DAO reports.
            Ret.State = dao.UpdateInfDictRel(AddData, UpData);
            return Ret;
        }

        /// <summary>
        /// 间接对照法
        /// </summary>
        public static ReturnDTO UpdateBaseInfo(int Soft, int HspId, int DepId, List<BaseInfo> Info, short Type)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfBasRelDAO dao = new InfBasRelDAO();
            IList<InfBasRel> AddData = new List<InfBasRel>();
            IList<InfBasRel> UpData = new List<InfBasRel>();

            IList<short> Types = new List<short>();
            Types.Add(Type);
            IList<int> Softs = new List<int>();
            Softs.Add(Soft);
            foreach (BaseInfo Info1 in Info)
            {
                // The lookup has the same shape as the one in UpdateDictInfo, but this DAO query
                // takes no fourth filter argument.
                IList<InfBasRel> dataset = dao.GetInfBasRelInfo(-1, Types, Softs, Info1.RelId);
                if (dataset.Count.Equals(0))
                {
                    InfBasRel info = new InfBasRel();
                    AddData.Add(info);
                    // Here a new record's Id is set to 0 rather than to a serial number, and
                    // MainId is left unset.
                    info.Id = 0;
                    info.RelId = Info1.RelId;
                    info.SoftId = Soft;
                    info.Type = Type;
                    info.Description = Info1.Name;
                }
                else
                {
                    // Unlike the other two update methods, this update record also carries SoftId,
                    // RelId and Type along with the Id and Description.
                    InfBasRel info = new InfBasRel();
                    UpData.Add(info);
                    info.SoftId = Soft;
                    info.RelId = Info1.RelId;
                    info.Id = dataset[0].Id;
                    info.Type = Type;
                    info.Description = Info1.Name;
                }
            }
            Ret.State = dao.UpdateInfBasRel(AddData, UpData);
            return Ret;
        }

        public static ReturnDTO UpdateComplexInfo(int Soft, int HspId, int DepId, List<ComplexInfo> Info, short Type)
        {
            ReturnDTO Ret = new ReturnDTO();
            InfComplexRelDAO dao = new InfComplexRelDAO();
            IList<InfComplexRel> AddData = new List<InfComplexRel>();
            IList<InfComplexRel> UpData = new List<InfComplexRel>();

            IList<short> Types = new List<short>();
            Types.Add(Type);
            IList<int> Softs = new List<int>();
            Softs.Add(Soft);
            foreach (ComplexInfo Info1 in Info)
            {
                // An empty string is passed in the slot where UpdateDictInfo's query passes null.
                IList<InfComplexRel> dataset = dao.GetInfComplexRelInfo(-1, Types, Softs, "", Info1.RelId);
                if (dataset.Count.Equals(0))
                {
                    InfComplexRel info = new InfComplexRel();
                    AddData.Add(info);
                    // New records take their Id from BasCommon.GetSerialNumber(364).
                    info.Id = BasCommon.GetSerialNumber(364);
                    info.RelId = Info1.RelId;
                    info.SoftId = Soft;
                    info.Type = Type;
                    info.Description = Info1.Name;
                }
                else
                {
                    InfComplexRel info = new InfComplexRel();
                    UpData.Add(info);
                    info.Id = dataset[0].Id;
                    info.Description = Info1.Name;
                }
            }
            Ret.State = dao.UpdateInfComplexRel(AddData, UpData);
            return Ret;
        }

        public static string GetComplexInfo(int Soft, int HspId, short Type, string RelId)
        {
            InfComplexRelDAO dao = new InfComplexRelDAO();
            IList<short> Types = new List<short>();
            Types.Add(Type);
            IList<int> Softs = new List<int>();
            Softs.Add(Soft);
            string Value = "";
            IList<InfComplexRel> dataset = dao.GetInfComplexRelInfo(-1, Types, Softs, "", RelId);
            // A value is returned only when exactly one row matches. For example, zero matches or
            // two matches both return "", so the caller cannot tell a missing mapping from an
            // ambiguous one.
            if (dataset.Count.Equals(1))
            {
                Value = dataset[0].MainId;
            }
            return Value;
        }

        /// <summary>
        /// This is a flat result row for GetItemInfo, with the composite display name in Name.
        /// </summary>
        public class DictItemInfo
        {
            public DictItemInfo(long Id, string Name, string EngName, string Unit)
            {
                this.Id = Id;
                this.Name = Name;
                this.EngName = EngName;
                this.Unit = Unit;
            }

            public long Id { get; set; }
            public string Name { get; set; }

            public string EngName { get; set; }
            public string Unit { get; set; }
        }

        /// <summary>
        /// This is a flat result row for GetSampleInfo.
        /// </summary>
        public class DictSampleInfo
        {
            public DictSampleInfo(long Id, string Name, string PyCode, string WbCode)
            {
                this.Id = Id;
                this.Name = Name;
                this.PyCode = PyCode;
                this.WbCode = WbCode;
            }

            public long Id { get; set; }
            public string Name { get; set; }
            public string PyCode { get; set; }
            public string WbCode { get; set; }
        }

        public static IList<DictItemInfo> GetItemInfo()
        {
            DictItemDAO dao = new DictItemDAO();
            DictMethodDAO daoMethod = new DictMethodDAO();
            BasDictDAO basDAO = new BasDictDAO();
            IList<DictMethod> MethodInfo = daoMethod.SearchAllDictMethod();
            IList<SearchBasDictByClassNoM> SubClassInfo = basDAO.SearchBasDictByClassNo(1007, 1);
            // Both joins are inner joins. An item is dropped if its MethodId has no method, or if
            // its Type has no subclass under class 1007. Only rows with Status 1 are kept. For
            // example, item "A" with method "B" and subclass "C" yields the name "A_B_C".
            return (from a in dao.GetItemInfo(null)
                    join b in MethodInfo on a.MethodId equals b.Id
                    join c in SubClassInfo on a.Type equals c.SubClassNo
                    where a.Status.Equals((short)1)
                    select new DictItemInfo(a.Id, a.Name + "_" + b.Name + "_" + c.SubClassName, a.EngName, a.Unit)).ToList();
        }
        /// <summary>
        /// The default arguments are forwarded unchanged to the DAO, which decides how empty names,
        /// 0 and null are treated.
        /// </summary>
        public static IList<DictSampleInfo> GetSampleInfo(string SampleName = "", string PySampleName = "", short AddFomart = 0, IList<int> SampleId = null)
        {
            DictSampleDAO dao = new DictSampleDAO();
            return (from a in dao.GetAllSampleFomartInfo(SampleName, PySampleName, AddFomart, SampleId)
                    select new DictSampleInfo(a.Id, a.Name, a.PyCode, a.WbCode)).ToList();
        }

        public static short GetSampleType(int SampleId)
        {
            DictSampleDAO dao = new DictSampleDAO();
            return dao.GetSampleTypeById(SampleId);
        }

        /// <summary>
        /// The base SQL text for class 1133 and subclass Type is paged through PCopyDataSqlV2, with
        /// "ID" as the id field. The result is the SingleSql of each returned row, in DAO order.
        /// </summary>
        public static IList<string> GetSql(int Type, int PageIndex, int PageSize)
        {
            BasDictDAO dao = new BasDictDAO();
            string SingleSql = dao.SearchBasDictByClassNoSubClassNo(1133, Type);
            string Describe = dao.GetDescribeByClassNoSubClassNo(1133, Type);
            string IdField = "ID";
            BasNumberDAO dao1 = new BasNumberDAO();
            IList<RCopyDataSqlV2> dataset = dao1.PCopyDataSqlV2(SingleSql, IdField, "", PageIndex, PageSize);
            return dataset.Select(a => a.SingleSql).ToList();
        }
    }

}
