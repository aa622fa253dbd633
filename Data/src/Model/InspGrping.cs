/*
 * InspGrping holds deliver and grouping operator ids, names and times plus a status.
 * InspGrpingDetails ties a BarcodeId to a GrpId with grouping text, a note and a GroupingId.
 */
using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
using System;
namespace Data.Model
{
    public class InspGrping
    {
        /// <summary>
        /// DeliverTime and GrpTime are not assigned and stay at DateTime.MinValue.
        /// </summary>
        public InspGrping()
        {
            Id = -1;
            DeliverOperId = -1;
            DeliverOperName = string.Empty;
            GrpOperId = -1;
            GrpOperName = string.Empty;
            Status = -1;
        }
        public long Id { get; set; }
        public long DeliverOperId { get; set; }
        public string DeliverOperName { get; set; }
        public DateTime DeliverTime { get; set; }

        public long GrpOperId { get; set; }
        public string GrpOperName { get; set; }
        public DateTime GrpTime { get; set; }

        public short Status { get; set; }
    }

    public class InspGrpingDetails
    {
        /// <summary>
        /// InspGrpingDetails has no constructor, so its ids start at 0 and its strings at null,
        /// unlike the -1 and empty starting values of InspGrping.
        /// </summary>
        public long Id { get; set; }
        public long BarcodeId { get; set; }
        public long GrpId { get; set; }
        public string GrpInfo { get; set; }
        public string GrpNote { get; set; }
        public int GroupingId { get; set; }
    }


}
