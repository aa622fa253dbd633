/*
 * Holds names, two code strings, MediType, Status, two Whonet codes, Order, ShortName and
 * MediGroup. The constructor sets Id, MediType and MediGroup to -1 and the Whonet codes and
 * ShortName to empty. Name, EngName, WbCode and PyCode start null.
 */
namespace Data.Model {
    public class DictMedi {
        public DictMedi() {
            this.Id = -1;
            this.MediType = -1;
            this.WhonetMicCode = "";
            this.WhonetKbCode = "";
            this.ShortName = "";
            this.MediGroup = -1;
        }



        public int Id { get; set; }


        public string Name { get; set; }


        public string EngName { get; set; }


        public string WbCode { get; set; }


        public string PyCode { get; set; }


        public short MediType { get; set; }


        /// <summary>
        /// The constructor does not set Status, so it starts at 0, unlike MediType and MediGroup.
        /// </summary>
        public short Status { get; set; }


        public string WhonetMicCode { get; set; }


        public string WhonetKbCode { get; set; }

        public int Order { get; set; }
        public string ShortName { get; set; }

        public short MediGroup { get; set; }
    }
}
