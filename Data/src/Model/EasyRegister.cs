/*
 * Holds one registration record of patient identity, age, diagnosis, requesting department and
 * doctor, creator and status. The constructor replaces the type defaults: numbers become -1 and
 * strings become empty, so no text member is null on a new instance. EasyApply has these same
 * members with the same starting values, plus card and collection fields.
 */
using System;
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
namespace Data.Model
{
    public class EasyRegister
    {
        /// <summary>
        /// CreateTime and ApplyTime are left out here and keep DateTime.MinValue until assigned.
        /// </summary>
        public EasyRegister()
        {
            Id = -1; 
            CreateName = ""; 
            CreateId = -1; 
            CreateDepId = -1; 
            Sex = -1; 
            PatientName = ""; 
            Diagnosis = ""; 
            AgeUnit = -1; 
            Age = -1; 
            ApplyDep = -1; 
            ApplyDoc = ""; 
            ApplyDocId = -1; 
            IdHspOut = ""; 
            PatientType = -1; 
            BedNo = "";
            PatientPhone = ""; 
            Note = "";
            PatientIdCard = ""; 
            Status = -1;
        }
        public long Id { get; set; }
        public DateTime CreateTime { get; set; }
        public string CreateName { get; set; }
        public long CreateId { get; set; }
        public int CreateDepId { get; set; }
        /// <summary>
        /// Sex, AgeUnit, Age, PatientType and Status are shorts; the constant -1 fits a short, so
        /// the constructor needs no cast.
        /// </summary>
        public short Sex { get; set; }
        public string PatientName { get; set; }
        public string Diagnosis { get; set; }
        public short AgeUnit { get; set; }
        public short Age { get; set; }
        public int ApplyDep { get; set; }
        public string ApplyDoc { get; set; }
        public long ApplyDocId { get; set; }
        public DateTime ApplyTime { get; set; }
        public string IdHspOut { get; set; }
        public short PatientType { get; set; }
        public string BedNo { get; set; }
        public string PatientPhone { get; set; }
        public string Note { get; set; }
        public string PatientIdCard { get; set; }
        public short Status { get; set; }

    }
}
