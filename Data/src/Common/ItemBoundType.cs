namespace Data.Common
{
    /// <summary>
    /// 项目诊断界限类型值和危急值标志对象
    /// </summary>
    public class ItemBoundType
    {
        /// <summary>
        /// 危急值标志：0-非危急值类型 1-危急值类型
        /// </summary>
        public short DangerFlag { get; set; }
        /// <summary>
        /// 诊断界限类型值：0-不作要求 1-正常值 2-警戒值 3-危急值 4-参考值 5-其它
        /// </summary>
        public short BoundType { get; set; }
    }
}
