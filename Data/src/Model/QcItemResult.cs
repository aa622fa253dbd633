/*
 * Holds a result as a string rather than a decimal, with a note, plan text, an Int64 DayId and a
 * random flag; the strings start empty and the numbers at -1.
 */
using System;

namespace Data.Model
{
    public class QcItemResult : Object
    {
        public QcItemResult(){
            Id=-1;
            Result="";
            Note="";
            Plan="";
            DayId=-1;
            FlagRandom=-1;
        }
        public Int64 Id { get; set; }
        public String Result { get; set; }
        public String Note { get; set; }
        public String Plan { get; set; }
        public Int64 DayId { get; set; }
        public Int16 FlagRandom { get; set; }
    }
}
