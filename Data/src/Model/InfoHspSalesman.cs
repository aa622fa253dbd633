using IBatisNet.DataMapper;
using IBatisNet.DataMapper.Configuration;
using IBatisNet.Common.Utilities;
namespace Data.Model
{
    /// <summary>
    /// 医院销售员
    /// </summary>
    public class InfoHspSalesman
    {
        public InfoHspSalesman()
        {
            Id = -1;
            Status = -1;
            HspId = -1;
            UserId = -1;
        }
        public long Id { get; set; }
        public short Status { get; set; }
        public int HspId { get; set; }
        public long UserId { get; set; }

    }

    /// <summary>
    /// 获取医院销售
    /// </summary>
    public class GetInfoHspSalesmanInfo
    {
        public GetInfoHspSalesmanInfo()
        {
            Id = -1;
            Status = -1;
            HspId = -1;
            UserId = -1;
        }
        /// <summary>
        /// 医院销售员Id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// 状态
        /// </summary>
        public short Status { get; set; }
        /// <summary>
        /// 医院Id
        /// </summary>
        public int HspId { get; set; }
        /// <summary>
        /// 用户Id
        /// </summary>
        public long UserId { get; set; }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 用户拼音
        /// </summary>
        public string PyCode { get; set; }
        /// <summary>
        /// 用户五笔
        /// </summary>
        public string WbCode { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string Rule { get; set; }
        /// <summary>
        /// 用户地区
        /// </summary>
        public long AreaId { get; set; }
        /// <summary>
        /// 用户地区
        /// </summary>
        public string AreaName { get; set; } 
    }

}
