/*
 * Eleven consecutive log type codes from 160 to 170, stored as short, with the Chinese member
 * names used directly as identifiers.
 */
namespace Interface.Controllers
{
    /// <summary>
    /// 检验接口日志类型（InsertLog 的 Type；chosen：取其它接口未用的 160 起编号）
    /// </summary>
    public enum LogType : short
    {
        提交检测信息 = 160,
        项目确费接口 = 161,
        项目执行接口实现 = 162,
        PAD提交气温接口 = 163,
        报告信息同步接口 = 164,
        确认质控信息 = 165,
        传看标本接口 = 166,
        标本登记接口 = 167,
        采集信息回写 = 168,
        采集确认 = 169,
        送检确认 = 170
    }
}
