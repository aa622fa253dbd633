/*
 * Flattens a report and its patient, request, sample and sign-off data into one object with no
 * logic. Sending and confirming each record a name, a long user id and a time: SendName,
 * SendUserId and SendTime, then ConfirmName, ConfirmUserId and ConfirmTime. OperaName and OperaId
 * sit beside CreateTime. None of the DateTime properties has an initializer, so a step left
 * unfilled reads as DateTime.MinValue rather than null. Callers must compare against that value to
 * detect a missing time.
 */
using System;

namespace Data.Model
{
    public class GetReportAllInfo
    {
        public long Id { get; set; }

        public string GroupNameAll { get; set; }

        public string GroupIdAll { get; set; }

        public int MachineId { get; set; }

        public int TemplateNumber { get; set; }

        public int ProfId { get; set; }

        public string SendName { get; set; }

        public long SendUserId { get; set; }

        public DateTime SendTime { get; set; }

        public string ConfirmName { get; set; }

        public long ConfirmUserId { get; set; }

        public DateTime ConfirmTime { get; set; }

        public string OperaName { get; set; }

        public long OperaId { get; set; }

        public int OperaDepId { get; set; }

        public DateTime CreateTime { get; set; }

        /// <summary>
        /// IdCard and PatientIdCard are independent properties, and nothing in this type keeps them
        /// in step.
        /// </summary>
        public string IdCard { get; set; }

        public short Sex { get; set; }

        public string PatientName { get; set; }

        public string Diagnosis { get; set; }

        public string History { get; set; }

        public decimal Price { get; set; }

        public short AgeUnit { get; set; }

        public short Age { get; set; }

        /// <summary>
        /// ApplyDep is an int here, while GetReportInfo and GermReportInfo carry it as a string, so
        /// a copy between them needs a conversion.
        /// </summary>
        public int ApplyDep { get; set; }

        public string ApplyDoc { get; set; }

        public long ApplyDocId { get; set; }

        public DateTime ApplyTime { get; set; }

        public string CommentContent { get; set; }

        public string Remarks { get; set; }

        public DateTime SignTime { get; set; }

        public string IdHspOut { get; set; }

        public short PatientType { get; set; }
        
        public string BedNo { get; set; }

        public int SampleId { get; set; }

        public int SampleFomartId { get; set; }

        public string PatientPhone { get; set; }

        public DateTime CollectTime { get; set; }

        public short FastFlag { get; set; }

        public string SurfaceComment { get; set; }

        public string SkillComment { get; set; }

        public short CardType { get; set; }

        public string PatientId { get; set; }

        public string PatientIdCard { get; set; }
        
    }
}
