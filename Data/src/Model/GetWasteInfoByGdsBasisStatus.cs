using System;

namespace Data.Model
{
    public class GetWasteInfoByGdsBasisStatus
    {
        public long Id { get; set; } //报废记录ID
        public long ProductId { get; set; } //入库ID
        public string GdsBasisName { get; set; } //耗材基本信息名称
        public string Barcode { get; set; } //条码
        public string BatchNumber { get; set; } //批次编号
        public int Factory { get; set; } //生产厂商
        public string FactoryName { get; set; } //生产厂商名称
        public string SizeName { get; set; } //规格名称
        public short Level { get; set; } //级别
        public DateTime ValidityDay { get; set; } //到期日
        public decimal BeforeNumber { get; set; } //损耗前数量
        public decimal Number { get; set; } //报废数量
        public decimal AfterNumber { get; set; } //剩余数量
        public string Note { get; set; } //备注
        public decimal Price { get; set; } //价格
        public short Unit { get; set; } //单位
        public string ProfName { get; set; } //部门名称
        public DateTime ApplyDate { get; set; } //申请时间
        public string ApplyName { get; set; } //申请人
        public DateTime AuditDate { get; set; } //审核时间
        public string AuditName { get; set; } //审核人
        public long AuditId { get; set; } //审核人id
        public short Status { get; set; } //状态
        public short Type { get; set; }//报损类型
    }
}
