/*
 * Static helpers that map dates and serial numbers to query time ranges, pull text out with
 * regular expressions, convert between birth dates and ages with a unit code, parse medical
 * history text, re-encode instrument images as PNG Base64, and write money amounts in Chinese
 * capital numerals. GetTimeLimit(long) rebuilds a date string from the serial number and passes it
 * to GetTimeLimit(string). The time-range and age methods read the current time from
 * BasCommon.GetCurrentDateTime. The rest of Util is nested enums naming status and type codes, and
 * a small header-value holder sits outside the class.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Data.Common
{
    /// <summary>
    /// 通用工具: 分表时间区域、正则取值、年龄、金额大写等
    /// </summary>
    public static class Util
    {
        #region 时间区域
        /// <summary>
        /// 根据时间取查询的时间区域(Cache,Week,Month,3Month,Year,All); 无法识别时返回All
        /// </summary>
        /// <param name="Time">时间字符串</param>
        public static string GetTimeLimit(string Time)
        {
            DateTime time;
            // Null, blank or unparseable text gives All; TryParse reads the text with the current
            // culture's date formats.
            if (string.IsNullOrWhiteSpace(Time) || !DateTime.TryParse(Time, out time))
            {
                return "All";
            }
            // chosen: Cache 3天内, Week 7天, Month 31天, 3Month 92天, Year 366天
            double days = (BasCommon.GetCurrentDateTime().Date - time.Date).TotalDays;
            // Only the date parts are compared, so time of day is ignored. The thresholds are
            // checked in order: 5 days earlier gives Week and 40 days gives 3Month. A future date
            // gives negative days and falls into Cache.
            if (days <= 3) return "Cache";
            if (days <= 7) return "Week";
            if (days <= 31) return "Month";
            if (days <= 92) return "3Month";
            if (days <= 366) return "Year";
            return "All";
        }

        /// <summary>
        /// 根据流水号取时间区域(流水号前6位为yyMMdd)
        /// </summary>
        /// <param name="Id">流水号</param>
        public static string GetTimeLimit(long Id)
        {
            // A negative Id starts with '-', so the rebuilt string fails to parse and the result
            // is All.
            string id = Id.ToString();
            if (id.Length < 6)
            {
                return "All";
            }
            // The first six digits are read as two-digit year, month and day, with "20" put before
            // the year. An impossible month or day such as 13 fails TryParse and gives All.
            return GetTimeLimit("20" + id.Substring(0, 2) + "-" + id.Substring(2, 2) + "-" + id.Substring(4, 2) + " 00:00");
        }

        /// <summary>
        /// 时间区域包含的所有区域
        /// </summary>
        public static IList<string> GetAllLimit(string TimeLimit)
        {
            return BasCommon.GetArrayLimit(TimeLimit);
        }
        #endregion

        #region 正则
        private static string MatchValue(Match match)
        {
            // Groups always holds group 0, the whole match, so a count above 1 means the pattern
            // has a capture group. Group 1 is returned even when it took no part in the match,
            // which gives an empty string.
            return match.Groups.Count > 1 ? match.Groups[1].Value : match.Value;
        }

        /// <summary>
        /// 取第一个匹配值(有分组时取第一个分组)
        /// </summary>
        public static string GetValueByRegex(string Content, string Pattern)
        {
            // Null content is searched as an empty string, and a failed match returns an empty
            // string rather than null.
            Match match = Regex.Match(Content ?? "", Pattern);
            return match.Success ? MatchValue(match) : "";
        }

        /// <summary>
        /// 取所有匹配值(有分组时取第一个分组)
        /// </summary>
        public static IList<string> GetArryByRegex(string Content, string Pattern)
        {
            // Each match goes through MatchValue, so with a capture group the list holds group 1
            // values, not whole matches.
            return Regex.Matches(Content ?? "", Pattern).Cast<Match>().Select(MatchValue).ToList();
        }

        /// <summary>
        /// 取所有匹配的整段内容
        /// </summary>
        public static string[] GetArryByRegexV2(string Content, string Pattern)
        {
            // Capture groups are ignored here; each element is the full matched text.
            return Regex.Matches(Content ?? "", Pattern).Cast<Match>().Select(key => key.Value).ToArray();
        }
        #endregion

        #region 年龄
        /// <summary>
        /// 年龄显示(年、月、日)
        /// </summary>
        public class AgeDisplayData
        {
            public int Year { get; set; }
            public int Month { get; set; }
            public int Day { get; set; }
        }

        /// <summary>
        /// 根据出生日期计算年龄。年龄单位: 0小时 1天 2月 3岁
        /// </summary>
        /// <param name="BirthDate">出生日期</param>
        /// <param name="CenterHsp">中心医院Id (sources keep no hospital specific age rule)</param>
        public static PatientAge GetAge(DateTime BirthDate, int CenterHsp)
        {
            DateTime now = BasCommon.GetCurrentDateTime();
            PatientAge age = new PatientAge();
            // Counts whole months elapsed, less one when the current day of the month is before
            // the birth day. Born on the 20th and checked on the 10th two months later: 2 - 1 = 1
            // month.
            int months = (now.Year - BirthDate.Year) * 12 + now.Month - BirthDate.Month - (now.Day < BirthDate.Day ? 1 : 0);
            // Twelve or more months are reported as whole years: 30 months gives 2 with unit 3.
            if (months >= 12)
            {
                age.Age = (short)(months / 12);
                age.AgeUnit = 3;
            }
            else if (months >= 1)
            {
                age.Age = (short)months;
                age.AgeUnit = 2;
            }
            else if ((now - BirthDate).TotalDays >= 1)
            {
                // The cast truncates, so 2.9 days is reported as 2 days.
                age.Age = (short)(now - BirthDate).TotalDays;
                age.AgeUnit = 1;
            }
            else
            {
                // Under one day the age is in hours, truncated. A birth time later than now is
                // clamped to 0 rather than going negative.
                age.Age = (short)Math.Max(0, (now - BirthDate).TotalHours);
                age.AgeUnit = 0;
            }
            return age;
        }

        /// <summary>
        /// 根据年龄推算出生日期。年龄单位: 0小时 1天 2月 3岁
        /// </summary>
        public static DateTime GetBirthDate(short AgeUnit, int AgeNum)
        {
            DateTime now = BasCommon.GetCurrentDateTime();
            // Unit 3 and any unrecognised unit both subtract years. AddMonths and AddYears move
            // the day back to the month's last valid day when needed.
            switch (AgeUnit)
            {
                case 0:
                    return now.AddHours(-AgeNum);
                case 1:
                    return now.AddDays(-AgeNum);
                case 2:
                    return now.AddMonths(-AgeNum);
                default:
                    return now.AddYears(-AgeNum);
            }
        }
        #endregion

        #region 病史
        /// <summary>
        /// 病史: 现病史、过敏史、既往史、家族史
        /// </summary>
        public class HistoryData
        {
            public string Phi { get; set; }
            public string Allergy { get; set; }
            public string Pmh { get; set; }
            public string Family { get; set; }
        }

        /// <summary>
        /// 病史转换: JSON {Phi,Allergy,Pmh,Family}; 非JSON时整段作为现病史
        /// </summary>
        public static HistoryData GetHistory(string History)
        {
            HistoryData data = null;
            // Only text whose first non-blank character is '{' is tried as JSON; anything else is
            // kept whole as the present history.
            if (!string.IsNullOrWhiteSpace(History) && History.TrimStart().StartsWith("{"))
            {
                try
                {
                    data = Newtonsoft.Json.JsonConvert.DeserializeObject<HistoryData>(History);
                }
                catch (Newtonsoft.Json.JsonException)
                {
                    // Malformed JSON is not passed to the caller; it falls through to the
                    // plain-text path below.
                    data = null;
                }
            }
            if (data == null)
            {
                // The whole raw text becomes Phi, and null input becomes an empty string.
                data = new HistoryData() { Phi = History ?? "" };
            }
            // After this step no field is null: fields missing from the JSON, or the plain-text
            // case, end up as empty strings.
            data.Phi = data.Phi ?? "";
            data.Allergy = data.Allergy ?? "";
            data.Pmh = data.Pmh ?? "";
            data.Family = data.Family ?? "";
            return data;
        }
        #endregion

        #region 图片
        /// <summary>
        /// 仪器图片(Base64或十六进制的图片数据)转为PNG的Base64
        /// </summary>
        public static string Image(string Content)
        {
            string content = (Content ?? "").Trim();
            byte[] bytes;
            // Text of even length made only of hex digits is read as hex pairs, so Base64 text
            // that happens to contain only those characters is read as hex too. Empty text fails
            // the regex and goes to Base64, which yields zero bytes.
            if (content.Length % 2 == 0 && Regex.IsMatch(content, "^[0-9A-Fa-f]+$"))
            {
                bytes = Enumerable.Range(0, content.Length / 2).Select(i => Convert.ToByte(content.Substring(i * 2, 2), 16)).ToArray();
            }
            else
            {
                // Text that is neither hex nor valid Base64 throws here, outside the try, so the
                // caller gets the format exception.
                bytes = Convert.FromBase64String(content);
            }
            try
            {
                // System.Drawing decodes the bytes in whatever image format they hold, and the
                // image is written back out as PNG.
                using (MemoryStream input = new MemoryStream(bytes))
                using (System.Drawing.Image img = System.Drawing.Image.FromStream(input))
                using (MemoryStream output = new MemoryStream())
                {
                    img.Save(output, ImageFormat.Png);
                    return Convert.ToBase64String(output.ToArray());
                }
            }
            catch (Exception)
            {
                // Bytes that cannot be decoded as an image, including zero bytes, are returned
                // Base64-encoded as they were, so the result is not always PNG.
                return Convert.ToBase64String(bytes);
            }
        }
        #endregion

        #region 金额大写
        /// <summary>
        /// 金额转中文大写(如 1234.5 => 壹仟贰佰叁拾肆元伍角)
        /// </summary>
        public static string GetChineseMoneyByMoneys(decimal Money)
        {
            const string digits = "零壹贰叁肆伍陆柒捌玖";
            string prefix = Money < 0 ? "负" : "";
            // Math.Round on a decimal rounds halves to even, so 0.125 becomes 0.12. The sign is
            // kept apart as the 负 prefix.
            Money = Math.Round(Math.Abs(Money), 2);
            long integer = (long)Math.Truncate(Money);
            // After rounding to two places, cents always lies between 0 and 99.
            int cents = (int)((Money - integer) * 100);
            string result = "";
            if (integer > 0)
            {
                string number = integer.ToString();
                for (int i = 0; i < number.Length; i++)
                {
                    // pos is the digit's power of ten. pos % 4 of 1 to 3 picks 拾, 佰 or 仟.
                    // Multiples of four mark group ends: 0 gives 元, 4 and 12 give 万, 8 and 16 give
                    // 亿.
                    int pos = number.Length - 1 - i;
                    result += digits[number[i] - '0'];
                    result += pos % 4 != 0 ? "拾佰仟"[pos % 4 - 1].ToString() : (pos == 0 ? "元" : (pos / 4 % 2 == 1 ? "万" : "亿"));
                }
                // These steps compress zeros. 100000 starts as 壹拾零万零仟零佰零拾零元, becomes 壹拾零万零零零零元,
                // then 壹拾零万零元, then 壹拾万元.
                result = Regex.Replace(result, "零[拾佰仟]", "零");
                result = Regex.Replace(result, "零+", "零");
                result = Regex.Replace(result, "零([万亿元])", "$1");
                // Needed when a whole 万 group is zero: 100000000 reduces to 壹亿万元 and then to 壹亿元.
                result = result.Replace("亿万", "亿");
            }
            if (cents == 0)
            {
                // Whole amounts end in 整, and zero gives 零元整.
                return prefix + (result.Length > 0 ? result : "零元") + "整";
            }
            int jiao = cents / 10, fen = cents % 10;
            // A zero jiao with a whole-yuan part puts 零 before the fen, so 3.05 gives 叁元零伍分 and
            // 0.05 gives just 伍分. Amounts with cents get no 整, so 1234.5 ends at 伍角.
            result += jiao > 0 ? digits[jiao] + "角" : (result.Length > 0 ? "零" : "");
            result += fen > 0 ? digits[fen] + "分" : "";
            return prefix + result;
        }
        #endregion

        #region 状态值 (values worked out from the code beside their uses; "chosen" marks a choice)
        public enum CommonState { Success = 1 }

        /// <summary>流水号类别(BasNumber); ReportScoreSum/Log chosen</summary>
        public enum SerialNumberType
        {
            /// <summary>
            /// Each explicit value is what a cast to int yields, so changing a member changes the
            /// number written and matched.
            /// </summary>
            ReportSample = 143,
            ReportBarcodeLog = 165,
            ReportItemResult = 166,
            ReportItemResultLog = 167,
            ReportTemplateLog = 169,
            ReportMicrobe = 174,
            ReportMicrobeLog = 180,
            ReportMark = 207,
            ReportItemRetest = 208,
            ReportItemRetestLog = 209,
            ReportScoreSum = 210,
            ReportScoreSumLog = 211
        }

        /// <summary>
        /// Enums are grouped under static classes named after the record they describe, so names
        /// such as Status and Type can repeat without clashing.
        /// </summary>
        public static class BarcodeInfoChange
        {
            /// <summary>0无改变(初值) 1改变; 3=仍为阳性(ReportTools)</summary>
            public enum Danger { NoChange = 0, Modify = 1 }
            public enum ErrorDangerChange { NoChange = 0, Modify = 1 }
        }

        public static class BasDict
        {
            // chosen: class number of the score categories
            public enum ClassNo_Score { ScoreCategory = 1150 }
            // passed as the status argument of SearchBasDictByClassNo (callers pass 1)
            public enum IsDefault { NotDefault = 1 }
        }

        public static class CenterBarcodeRules
        {
            public enum Status { Enable = 1 }
        }

        public static class CenterReport
        {
            /// <summary>报告状态 0有标本 1确认 2审核发送 (ReportBarcodeDAO: "状态必须为0,1,5")</summary>
            public enum ResultStatus { HaveSample = 0, Confirm = 1, Examine = 2 }
        }

        public static class InfoHsp
        {
            // chosen: 1中心 2分支 3普通 (cf. InfoHspDAO: RoleLevel 1省级 2市级 3县级)
            public enum RoleLevel { Center = 1, Branch = 2, Normal = 3 }
        }

        public static class ReportBarcode
        {
            /// <summary>PrintFlag (cf. 手工上机 in ReportService: PrintFlag = 0)</summary>
            public enum CanNoPrint { NoPrint = 0 }
            public enum MicrobeStatus { NoAudit = 0 }
        }

        public static class ReportBarcodeLog
        {
            /// <summary>手工上机 (cf. ReportService: bLog.Type = 1)</summary>
            public enum Type { CreateSample = 1 }
        }

        public static class ReportItemResult
        {
            // chosen
            public enum Status { UpdateArg = 3 }
            public enum Type { ResultChange = 2 }
        }

        public static class ReportItemRetestLog
        {
            public enum ResultStatus { RiskResult = 10 }
        }

        public static class ReportMark
        {
            // chosen: 1 有效 (UpdateStatus0... sets 0 to mask)
            public enum Status { NoRecognise = 1 }
        }

        public static class ReportMicrobe
        {
            // chosen: Status 1 有效 (Web ReportService sets 0 on the replaced one); Type 1 新增
            public enum MicrobeResultStatusType { MicrobeAudit = 1 }
            public enum MicrobeType { AddObj = 1 }
        }

        public static class ReportMicrobeLog
        {
            /// <summary>Property: 0是阴性 1是阳性</summary>
            public enum ReportMicrobeLogUseType { NoUse = 0 }
        }

        public static class ReportSample
        {
            /// <summary>年龄单位: 0小时 1天 2月 3岁</summary>
            public enum AgeUnit { YEAR = 3 }
            /// <summary>cf. 手工上机 in ReportService: PatientType = 3</summary>
            public enum PatientType { Machine = 3 }
            /// <summary>cf. 手工上机 in ReportService: SampleStatus = 1</summary>
            public enum SampleStatus { NoSure = 1 }
            /// <summary>0女 1男 2未知</summary>
            public enum Sex { Unknown = 2 }
        }

        public static class ReportScoreSum
        {
            // chosen
            public enum Status { ScoreComments = 1 }
            public enum Type { Modify = 2 }
        }

        public static class ReportTemplateLog
        {
            public enum Status { Enable = 1 }
        }

        public static class ResultLog
        {
            /// <summary>
            /// AntiLarge nests one level deeper, so its Type is reached as
            /// ResultLog.AntiLarge.Type.
            /// </summary>
            public static class AntiLarge
            {
                // chosen: -1 = DangerFlag not filtered
                public enum Type { OnlyAnti = -1 }
            }
            /// <summary>
            /// UnSent is the zero value, so it is also what a default-initialised MessageFlag
            /// holds.
            /// </summary>
            public enum MessageFlag { UnSent = 0 }
            /// <summary>-1 未判定, 10 无法判定 (cf. ReportService: ResultStatus -1 ? 10)</summary>
            public enum ResultStatus { Default = -1, RiskResult = 10 }
        }

        public static class ScoreCategory
        {
            public enum Status { Enable = 1 }
        }

        public static class ScoreComments
        {
            public enum Status { Enable = 1 }
        }

        public static class ScoreCommentsTemplate
        {
            public enum Status { Enable = 1 }
        }

        public static class ScoreRemark
        {
            public enum Status { Enable = 1 }
        }
        #endregion
    }

    /// <summary>
    /// Keeps the string passed to its constructor in a private field and exposes no other members.
    /// </summary>
    internal class MediaTypeHeaderValue
    {
        private string v;

        public MediaTypeHeaderValue(string v)
        {
            this.v = v;
        }
    }
}
