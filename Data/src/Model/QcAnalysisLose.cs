/*
 * Holds one out-of-control analysis record as a mutable property bag with no behaviour beyond its
 * constructor. The constructor fills every property with a placeholder, so a new instance never
 * exposes a null string. Callers then overwrite the properties they need.
 */
using System;

namespace Data.Model
{
    /// <summary>
    /// The class has no base type or interface and no validation, so any value can be assigned to
    /// any property.
    /// </summary>
    public class QcAnalysisLose 
    {
        public QcAnalysisLose()
        {
            // Id and the three other identifiers start at -1 rather than 0, which keeps an unset
            // value distinct from zero.
            Id = -1;
            OperaName = "";
            // The timestamp is parsed again on every construction and has
            // DateTimeKind.Unspecified, because the string carries no offset.
            OperaTime = DateTime.Parse("2000-01-01 23:59:59.000");
            OperaId = -1;
            OperaDepId = -1;
            PointId = -1;
            // The four text fields hold raw serialized strings and start empty rather than null,
            // so callers can concatenate them or test their length without null checks.
            BaseInfo = "";
            DescInfo = "";
            ReasonInfo = "";
            ResultInfo = "";
        }
		/// <summary>
		/// Id is a long like OperaId and PointId, while OperaDepId is an int.
		/// </summary>
		public long Id { get; set; }

        /// <summary>
        /// 检验人
        /// </summary>
        public string OperaName { get; set; }

        /// <summary>
        /// 检验时间
        /// </summary>
		public DateTime OperaTime { get; set; }

        /// <summary>
        /// 检验人ID
        /// </summary>
		public long OperaId { get; set; }

        /// <summary>
        /// 检验人之前的科室ID
        /// </summary>
		public int OperaDepId { get; set; }

        /// <summary>
        /// qc_analysis_point主键
        /// </summary>
		public long PointId { get; set; }

        /// <summary>
        /// 基本信息
        /// {1;1902260087;0;1001;细卡;1;1;0;0;0;2019-03-28 10:33;1;;;admin\r\n;2019-3-28 10:33:12}
        /// </summary>
		public string BaseInfo { get; set; }

        /// <summary>
        /// 样本信息
        /// {\"mat\":1,\"dilu\":\"1/2\",\"rot\":\"1文件\"};
        /// {\"mat\":2,\"dilu\":\"2文件\",\"rot\":\"2文件\"}
        /// </summary>
		public string DescInfo { get; set; }


        /// <summary>
        /// 失控原因
        /// {1;1900110019/2001/1901100013/1902260087;admin;2019-3-28 10:34:26}
        /// </summary>
		public string ReasonInfo { get; set; }

        /// <summary>
        /// 失控项目结果 type1值 1 22 3 24 25 26 13 28 8 7 12 20 10 15 18 14 2 23 27 16 19 17 5 目标项目
        /// {\"data\":[{\"string\":{\"value\":\"1.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"1.00\"}},{\"string\":{\"value\":\"1.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}},{\"string\":{\"value\":\"-9.00\"}}]}
        /// </summary>
		public string ResultInfo { get; set; }
    }
}
