/*
 * Carries one flat set of values through plain get and set properties with no logic or
 * constructor, so every string starts null, GroupId starts at 0 and OperaTime starts at
 * DateTime.MinValue until assigned.
 */
using System;

namespace Data.Model
{
    public partial class GermResultLog
    {

        /// <summary>
        /// 微生物药敏汇总结果
        /// </summary>
        public string MicrobePurpose { get; set; }

        public int GroupId { get; set; }

        public string GermName { get; set; }

        public string GermEngName { get; set; }

        public string Type { get; set; }

        public string GermMediSum { get; set; }

        public string DangerFlag { get; set; }

        public string MediResult { get; set; }

        public string GermAmount { get; set; }

        public DateTime OperaTime { get; set; }

        public string OperaName { get; set; }

    }
}
