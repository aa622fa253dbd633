namespace Data.Model
{
    using System;

    public class CenterRate
    {
        public CenterRate()
        {
            this.Id = -1;
            this.CenterHspId = -1;
            this.Name = "";
            this.Status = -1;
            this.CreateId = -1;
            this.CreateName = "";
            this.Compute = "";
            this.InspTypeInfo = "";
            this.AreaId = -1;
            this.HspInfo = "";
            this.FeeInfo = "";
            this.Highworth = -1M;
            this.Lowworth = -1M;
            this.UseStatus = -1;
        }

        /// <summary>
        ///主键
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        ///中心医院ID
        /// </summary>
        public int CenterHspId { get; set; }

        /// <summary>
        ///折扣名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///状态-0：无效 1：有效
        /// </summary>
        public short Status { get; set; }

        /// <summary>
        ///修改时间
        /// </summary>
        public System.DateTime Time { get; set; }

        /// <summary>
        ///创建时间
        /// </summary>
        public System.DateTime CreateTime { get; set; }

        /// <summary>
        ///创建人ID
        /// </summary>
        public long CreateId { get; set; }

        /// <summary>
        ///创建人名称
        /// </summary>
        public string CreateName { get; set; }

        /// <summary>
        ///折扣计算方式
        /// </summary>
        public string Compute { get; set; }

        /// <summary>
        ///地区
        /// </summary>
        public long AreaId { get; set; }

        /// <summary>
        ///客户
        /// </summary>
        public string HspInfo { get; set; }

        /// <summary>
        ///项目
        /// </summary>
        public string FeeInfo { get; set; }

        /// <summary>
        ///额度高
        /// </summary>
        public decimal Highworth { get; set; }

        /// <summary>
        ///额度低
        /// </summary>
        public decimal Lowworth { get; set; }

        /// <summary>
        ///项目类别
        /// </summary>
        public string InspTypeInfo { get; set; }

        /// <summary>
        ///使用方式
        /// </summary>
        public short UseStatus { get; set; }
    }
}
