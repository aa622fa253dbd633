using System.Collections.Generic;

namespace Data.Common
{
    public class DoorHspConfigInfo
    {
        public DoorHspConfigInfo()
        {
            //常规设置 自动采/送
            AutoCollect = 0;
            AutoDeliver = 0;

            //特殊设置
            Special = new DoorHspConfigSpecialInfo() { AutoCollect = 0, AutoDeliver = 0, FeeType = new List<short>() };
        }
        /// <summary>
        /// 自动采样
        /// </summary>
        public short AutoCollect { get; set; }
        /// <summary>
        /// 自动送检
        /// </summary>
        public short AutoDeliver { get; set; }
        /// <summary>
        /// 特殊设置数据
        /// </summary>
        public DoorHspConfigSpecialInfo Special { get; set; }
    }

    public class DoorHspConfigSpecialInfo
    {
        /// <summary>
        /// 自动采样
        /// </summary>
        public short AutoCollect { get; set; }
        /// <summary>
        /// 自动送检
        /// </summary>
        public short AutoDeliver { get; set; }
        /// <summary>
        /// 收费类别
        /// </summary>
        public IList<short> FeeType { get; set; }
    }
}
