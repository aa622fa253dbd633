/*
 * Describes a storage with its tag, conditions, time settings, hospital and department, and
 * auto-save and auto-destroy values.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatStorage实体类
    /// </summary>
    public class TatStorage
    {

        /// <summary>
        /// Sets every field, with -1 for ids, status and numeric settings and empty strings for
        /// text.
        /// </summary>
        public TatStorage()
        {
            Id = -1;
            Name = "";
            Status = -1;
            Tag = "";
            Conditions = "";
            TimeUnit = -1;
            Time = -1;
            Note = "";
            HspId = -1;
            DepId = -1;
            AutoSave = -1;
            AutoDestroy = -1;
            DestroyNote = "";
        }

        public  Int64  Id { get; set; }
        public  String  Name { get; set; }
        public  Int16  Status { get; set; }
        public  String  Tag { get; set; }
        public  String  Conditions { get; set; }
        /// <summary>
        /// TimeUnit and Time are Int16, so Time holds at most 32767.
        /// </summary>
        public  Int16  TimeUnit { get; set; }
        public  Int16  Time { get; set; }
        public  String  Note { get; set; }
        public  Int32  HspId { get; set; }
        public  Int32  DepId { get; set; }
        public  Int16  AutoSave { get; set; }
        public  Int16  AutoDestroy { get; set; }
        public  String  DestroyNote { get; set; }
    }
}
