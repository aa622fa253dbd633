namespace Interface.Common.Code
{
    /// <summary>
    /// 平台接口日志类型（InsertLog 的 Type；chosen：取其它接口未用的 180 起编号）
    /// </summary>
    public enum PlatformUrl : short
    {
        UpdateGdsInfo = 180,
        AddGdsBuyInfo = 181,
        UpdateClinicInfo = 182,
        GetContagion = 183,
        AddContagion = 184
    }
}
