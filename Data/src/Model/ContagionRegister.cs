/*
 * Data for a contagion case. ContagionRegister stores the case details (symptoms, exposure,
 * travel, patient identity and payment status), linked to a register entry by id. The other two
 * classes are query rows: one for a search list and one for an escort bed lookup. Only
 * ContagionRegister has a constructor.
 */
using System;

namespace Data.Model
{
    // Xml对应实体
    /// <summary>
    ///     传染病登记
    ///     Xml对应实体
    /// </summary>
    [Serializable]
    public class ContagionRegister
    {
        #region Default Constructor

        /// <summary>
        /// Sets each numeric field to -1 and each string to empty. It does not touch the five
        /// DateTime fields or HealthCode, so those start at DateTime.MinValue and 0, and an
        /// assigned HealthCode of 0 looks the same as one never set.
        /// </summary>
        public ContagionRegister()
        {
            // This is a long id, not the CenterRegister class. The class has no Id field of its
            // own, so this value is its only link to a register entry.
            CenterRegister = -1;
            ContagionId = -1;
            // -1 lies outside the 0 and 1 listed in the Type comment, so a new row records neither
            // case until set.
            Type = -1;
            IsStudent = -1;
            Job = "";
            JobAddress = "";
            IsHot = -1;
            Symptoms = "";
            IsLive = -1;
            Area = -1;
            IsTouch = -1;
            TouchSource = "";
            TouchSymptoms = "";
            IsInfection = -1;
            InfectionSource = "";
            IsInfectionCollect = -1;
            Result = "";
            FeeId = -1;
            EscortBedNo = "";
            HometownAddress = "";
            Nation = -1;
            IsTransport = -1;
            TransportType = "";
            TransportAddress = "";
            PatientName = "";
            Sex = -1;
            IdCard = "";
            IdHspOut = "";
            BedNo = "";
            AgeUnit = -1;
            Age = -1;
            PatientDep = -1;
            PatientId = "";
            PatientIdCard = "";
            PaymentStatus = -1;
        }

        #endregion

        #region Public Propertys

        public long CenterRegister { get; set; }

        public int ContagionId { get; set; }
        // 发生类型 0.发病 1.死亡 
        public short Type { get; set; }

        public short IsStudent { get; set; }

        public string Job { get; set; }

        public string JobAddress { get; set; }

        public short IsHot { get; set; }

        public string Symptoms { get; set; }

        public short IsLive { get; set; }

        public long Area { get; set; }

        public DateTime LeaveTime { get; set; }

        public short IsTouch { get; set; }

        public string TouchSource { get; set; }

        public DateTime TouchTime { get; set; }

        public string TouchSymptoms { get; set; }

        public short IsInfection { get; set; }

        public string InfectionSource { get; set; }

        public DateTime InfectionTime { get; set; }

        public short IsInfectionCollect { get; set; }

        public string Result { get; set; }

        public long FeeId { get; set; }

        public string EscortBedNo { get; set; }

        public string HometownAddress { get; set; }

        public DateTime ReserTime { get; set; }

        public int Nation { get; set; }

        public short IsTransport { get; set; }

        public DateTime TransportTime { get; set; }

        public string TransportType { get; set; }

        public short HealthCode { get; set; }

        public string TransportAddress { get; set; }

        public string PatientName { get; set; }

        public short Sex { get; set; }

        public string IdCard { get; set; }

        public string IdHspOut { get; set; }

        public string BedNo { get; set; }

        public short AgeUnit { get; set; }

        public short Age { get; set; }

        public int PatientDep { get; set; }

        public string PatientId { get; set; }

        public string PatientIdCard { get; set; }

        public short PaymentStatus { get; set; }

        #endregion
    }

    public class SearchContagionRegisterInfo
    {
        public string Barcode { get; set; }

        public short Type { get; set; }

        public short Sex { get; set; }

        public short Age { get; set; }

        public short AgeUnit { get; set; }

        public short PatientType { get; set; }

        public DateTime ReserTime { get; set; }

        public string PatientIdCard { get; set; }

        public string FeeName { get; set; }

        public string PatientPhone { get; set; }

        public string PatientName { get; set; }

        /// <summary>
        /// ReportId has no initializer, so it is null until a list is assigned. Code that
        /// enumerates it must handle null first.
        /// </summary>
        public System.Collections.Generic.IList<long> ReportId { get; set; }

        public string ApplyHsp { get; set; }
    }

    /// <summary>
    /// Row returning a patient's name, identifiers and Result text; every string is null until
    /// assigned.
    /// </summary>
    public class GetEscortBedNoInfo
    {
        public string PatientIdCard { get; set; }

        public string PatientId { get; set; }

        public string Result { get; set; }

        public string PatientName { get; set; }
    }
}
