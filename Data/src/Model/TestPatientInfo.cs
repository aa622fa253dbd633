/*
 * Holds patient information: ids, department, history, remarks, diagnosis, sex, name, type, bed,
 * birthdate, phone, card type and card number.
 */
using System;

namespace Data.Model
{
    ///<summary>
    /// TestPatientInfo实体类
    /// </summary>
    public class TestPatientInfo
    {

        /// <summary>
        /// Id is a string and starts empty; Birthdate and PatientPhone are not set, so they start
        /// as DateTime.MinValue and null.
        /// </summary>
        public TestPatientInfo()
        {
            Id = "";
            IdHspout = "";
            IdCard = "";
            DepId = -1;
            History = "";
            Remarks = "";
            Diagnosis = "";
            Sex = -1;
            PatientName = "";
            PatientType = -1;
            BedNo = "";
            CardType = -1;
            PatientIdCard = "";
        }

        public  String  Id { get; set; }
        public  String  IdHspout { get; set; }
        public  String  IdCard { get; set; }
        public  Int32  DepId { get; set; }
        public  String  History { get; set; }
        public  String  Remarks { get; set; }
        public  String  Diagnosis { get; set; }
        public  Int16  Sex { get; set; }
        public  String  PatientName { get; set; }
        public  Int16  PatientType { get; set; }
        public  String  BedNo { get; set; }
        public  DateTime  Birthdate { get; set; }
        /// <summary>
        /// PatientPhone is the only string the constructor skips.
        /// </summary>
        public  String  PatientPhone { get; set; }
        public  Int16  CardType { get; set; }
        public  String  PatientIdCard { get; set; }
    }
}
