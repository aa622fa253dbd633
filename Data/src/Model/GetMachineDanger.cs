using System;
using StackExchange.Redis;
using IBatisNet.DataMapper;
using Newtonsoft.Json;

namespace Data.Model
{
    /// <summary>
    /// 得到仪器危急值(微生物用)
    /// </summary>
    public class GetMachineDanger
    {
        //检验条形码ID
        public Int64 ReportBarcodeId { get; set; }
       public string MachineItemName { get; set; }
        /// <summary>
        /// 检验结果
        /// </summary>
        public string Result { get; set; }
       /// <summary>
        /// 标志
        /// </summary>
        public string Bound { get; set; }
       /// <summary>
        ///结果标志
        /// </summary>
        public Int16 ResultStatus { get; set; }
    }
}
