/*
 * Sample setup for a level type on a machine, with a template number, a note, a status, a reagent
 * ID and time range text.
 */
using System;

namespace Data.Model
{
    public class QcItemSample : Object
    {
        /// <summary>
        /// Every member is assigned here: the numbers get -1, and Note and TimeRange get empty
        /// strings.
        /// </summary>
        public QcItemSample() {
            Id=-1;
            MachineId=-1;
            LevelType=-1;
            TemplateNo=-1;
            Note="";
            Status=-1;
            ReagentId=-1;
            TimeRange="";
        }
        public Int64 Id { get; set; }
        public Int32 MachineId { get; set; }
        public Int16 LevelType { get; set; }
        public Int32 TemplateNo { get; set; }
        public String Note { get; set; }
        public Int16 Status { get; set; }
        public Int64 ReagentId { get; set; }
        public String TimeRange { get; set; }
    }
}
