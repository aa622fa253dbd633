/*
 * One reagent registered to a machine, with name, batch number, factory, method and type codes,
 * start and end dates, unit, wavelength and temperature text, a status, a LastReagentId link, a
 * level count, analysis codes and receive codes.
 */
using System;

namespace Data.Model
{
    public class QcReagent : Object
    {
        /// <summary>
        /// Every number starts at -1 and every string starts empty, but MachineId is left at 0 and
        /// StartDate, EndDate and RegisterTime stay DateTime.MinValue.
        /// </summary>
        public QcReagent(){
            Id=-1;
            Name="";
            BatchNumber="";
            Factory="";
            Method=-1;
            Type=-1;
            Unit="";
            Wavelength="";
            Temperature="";
            Note="";
            Status=-1;
            LastReagentId=-1;
            LevelNumber=-1;
            Analysis=-1;
            AnalysisType=-1;
            FlagReceive=-1;
            ReceiveType=-1;
        }
        public Int64 Id { get; set; }
        public String Name { get; set; }
        public String BatchNumber { get; set; }
        public String Factory { get; set; }
        /// <summary>
        /// Method is Int32, while the other codes in this class are Int16.
        /// </summary>
        public Int32 Method { get; set; }
        public Int16 Type { get; set; }

        /// <summary>
        /// Nothing here checks that StartDate falls on or before EndDate.
        /// </summary>
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public String Unit { get; set; }
        public String Wavelength { get; set; }
        public String Temperature { get; set; }
        public String Note { get; set; }
        public Int16 Status { get; set; }
        public Int64 LastReagentId { get; set; }
        public Int16 LevelNumber { get; set; }
        public Int16 Analysis { get; set; }
        public Int16 AnalysisType { get; set; }
        public DateTime RegisterTime { get; set; }
        public Int32 MachineId { get; set; }
        public Int16 FlagReceive { get; set; }
        public Int16 ReceiveType { get; set; }
    }
}
