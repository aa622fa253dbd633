using System;

namespace Data.Model
{
    public class GetUseInfoByGdsBasisStatus
    {
        public long Id { get; set; } //使用记录ID
        public int GdsBasisId { get; set; } //耗材基本信息ID
        public string BatchNumber { get; set; } //批次编号
        public string Note { get; set; } //备注
        public DateTime ValidityDay { get; set; } //到期日期
        public DateTime UseBeginDate { get; set; } //开始时间
        public DateTime UseEndDate { get; set; } //结束时间
        public string UseName { get; set; } //使用者
        public short Status { get; set; } //状态
        public DateTime CreateTime { get; set; } //使用时间
        public long ProductId { get; set; } //入库ID
        public decimal Number { get; set; } //使用数量
        public decimal Price { get; set; } //价格
        public string Barcode { get; set; } //条码
        public string GdsBasisName { get; set; } //耗材基本信息名称
        public int Factory { get; set; } //生产厂商
        public string FactoryName { get; set; } //生产厂商名称
        public int Size { get; set; } //规格
        public string SizeName { get; set; } //规格名称
        public short Unit { get; set; } //单位
        public decimal AfterNumber { get; set; } //剩余数量
        public decimal BeforeNumber { get; set; } //损耗前数量
        public long OutId { get; set; } //入库ID
        public long UseMachine { get; set; } //使用仪器
        public string UseMachineName { get; set; } //使用仪器名称
        public string UseHspName { get; set; } //使用医院名称
        public short UseObject { get; set; } //使用对象
        public string Code { get; set; } //产品编码
    }
}
