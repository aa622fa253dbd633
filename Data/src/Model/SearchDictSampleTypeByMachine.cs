/*
 * Holds a sample type for a MachineId with names, two code strings, SampleType, and a
 * SampleFomartId with its name. The constructor sets only Id and MachineId to -1, so
 * SampleFomartId starts at zero.
 */
namespace Data.Model {
    public class SearchDictSampleTypeByMachine {
        public SearchDictSampleTypeByMachine() {
            this.Id = -1;
            this.MachineId = -1;
        }



        public int Id { get; set; }


        public int MachineId { get; set; }


        public string Name { get; set; }


        public string EngName { get; set; }


        public string WbCode { get; set; }


        public string PyCode { get; set; }


        public string SampleType { get; set; }


        public int SampleFomartId { get; set; }

        public string SampleFomartName { get; set; }
    }
}
