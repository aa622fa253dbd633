/*
 * Only settable fields: the patient keys, ApplyDep and ApplyDocId, ApplyTime, FeeId with its
 * decimal InspPrice, ApplyGroupId and ExcuteDep. Nothing is initialized, so ApplyTime starts at
 * DateTime.MinValue.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// 数据库映射实体，查询病人医嘱信息（用于HIS申请单积存队列）
    /// </summary>
    public class GetApplyInfoHis
    {
        public string PatientId { get; set; }

        public string IdHspOut { get; set; }

        public short PatientType { get; set; }
        public int ApplyDep { get; set; }
        public long ApplyDocId { get; set; }
        public DateTime ApplyTime { get; set; }
        public long FeeId { get; set; }
        public decimal InspPrice { get; set; }
        public long ApplyGroupId { get; set; }
        public int ExcuteDep { get; set; }
    }
}
