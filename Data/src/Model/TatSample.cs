/*
 * Holds one sample with eight step timestamps, patient details, the requesting doctor and
 * department, group and executing department.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TatSample实体类
    /// </summary>
    public class TatSample
    {

        /// <summary>
        /// Sets ids, Sex, Age, department and type fields to -1 and the string fields to empty;
        /// FastFlag starts at 0 and the eight timestamps at DateTime.MinValue.
        /// </summary>
        public TatSample()
        {
            BarcodeId = -1;
            ShareId = -1;
            Sex = -1;
            PatientName = "";
            Diagnosis = "";
            SampleId = -1;
            Age = -1;
            ApplyDep = -1;
            ApplyDocId = -1;
            ApplyDoc = "";
            GroupName = "";
            GroupId = "";
            ExcuteDep = -1;
            PatientType = -1;
        }
        /// <summary>
        /// None of the eight timestamps are set by the constructor.
        /// </summary>
        public DateTime Apply { get; set; }
        public DateTime Exe { get; set; }
        public DateTime Collction { get; set; }
        public DateTime Tran { get; set; }
        public DateTime Sign { get; set; }
        public DateTime Machine { get; set; }
        public DateTime Confirm { get; set; }
        public DateTime Send { get; set; }
        public  Int64  BarcodeId { get; set; }
        public  Int64  ShareId { get; set; }
        public  Int16  Sex { get; set; }
        public  String  PatientName { get; set; }
        public  String  Diagnosis { get; set; }
        public  Int32  SampleId { get; set; }
        public  Int16  Age { get; set; }
        public  Int32  ApplyDep { get; set; }
        public  Int64  ApplyDocId { get; set; }
        public  String  ApplyDoc { get; set; }
        public  String  GroupName { get; set; }
        /// <summary>
        /// GroupId is a string here, while WarnRemind holds ApplyGroupId as Int64.
        /// </summary>
        public  String  GroupId { get; set; }
        public  Int16  FastFlag { get; set; }
        public  Int32  ExcuteDep { get; set; }
        public  Int16  PatientType { get; set; }
    }
}
