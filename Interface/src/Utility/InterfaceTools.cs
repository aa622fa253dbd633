/*
 * Verifies signed API requests. Request parameters are collected into a sorted dictionary and
 * rebuilt as "key=value&..." without Sign. An MD5 hex sign over that string plus a secret key must
 * match the supplied Sign, and TimeStamp must fall within an allowed number of seconds of the
 * current time. Unix timestamp conversions support the time check.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;

namespace Interface.Utility
{
    public class InterfaceTools
    {
        /// <summary>
        /// Query string takes precedence: form fields are read only when there are no query
        /// parameters. Keys come out in the default string-comparer order, which fixes the order of
        /// the signing string.
        /// </summary>
        public SortedDictionary<string, string> GetRequestPost(System.Web.HttpRequest Request)
        {
            int i = 0;
            SortedDictionary<string, string> sArray = new SortedDictionary<string, string>();
            NameValueCollection coll;
            bool FormFlag = false;
            //Load querystring variables, or Form variables if there are none, into NameValueCollection variable.
            coll = Request.QueryString;
            if (coll.Count.Equals(0))
            {
                coll = Request.Form;
                FormFlag = true;
            }
            // Get names of all Form or querystring variables into a string array.
            String[] requestItem = coll.AllKeys;
            for (i = 0; i < requestItem.Length; i++)
            {
                if (FormFlag)
                {
                    sArray.Add(requestItem[i], Request.Form[requestItem[i]]);
                }
                else
                {
                    sArray.Add(requestItem[i], Request.QueryString[requestItem[i]]);
                }
            }
            return sArray;
        }
        /// <summary>
        /// Appends the secret, lower-cases the whole string, hashes it in the given charset and
        /// returns 32 lowercase hex characters, so letter case in parameter values doesn't affect
        /// the sign.
        /// </summary>
        public string GetSign(string prestr, string _input_charset,string SecretKey)
        {
            prestr = prestr + SecretKey;
            prestr = prestr.ToLower();
            StringBuilder sb = new StringBuilder(32);
            MD5 md5 = new MD5CryptoServiceProvider();
            byte[] t = md5.ComputeHash(Encoding.GetEncoding(_input_charset).GetBytes(prestr));
            for (int i = 0; i < t.Length; i++)
            {
                // Pads each byte to two digits, e.g. 0x0A becomes "0a".
                sb.Append(t[i].ToString("x").PadLeft(2, '0'));
            }
            return sb.ToString();
        }
        /// <summary>
        /// Returns an empty string on success. On failure flag is true and the message is returned.
        /// strSource holds the signing string and strInfo the same string with "&amp;Sign=" added.
        /// </summary>
        public string CheckSignTimeStamp(HttpRequest Request, double Seconds, out bool flag, out string strSource, out string strInfo,String strSecretKey,string JsonBody="")
        {
            long timeStamp = 0;
            flag = false;
            strSource = "";
            strInfo = "";
            string sign = "";
            string e_content = "";
            var tempResult = GetRequestPost(Request);
            if (!JsonBody.Equals(""))
            {
                // The body is signed as a parameter named JsonBody; Add throws if the request
                // already carries that key.
                tempResult.Add("JsonBody", JsonBody);
            }
            if (tempResult.Count.Equals(0))
            {
                flag = true;
                e_content = "没有参数";
            }
            else
            {
                StringBuilder sb = new StringBuilder();
                foreach (KeyValuePair<string, string> keyValue in tempResult)
                {
                    switch (keyValue.Key)
                    {
                        case "Sign":
                            sign = keyValue.Value;
                            break;
                        case "TimeStamp":
                            if (!long.TryParse(keyValue.Value, out timeStamp))
                            {
                                flag = true;
                                e_content = "TimeStamp应为long类型";
                                // Returns immediately, leaving strSource and strInfo empty.
                                return e_content;
                            }
                            sb.Append("&" + keyValue.Key + "=" + keyValue.Value);
                            break;
                        default:
                            sb.Append("&" + keyValue.Key + "=" + keyValue.Value);
                            break;
                    }
                }
                strSource = sb.ToString();
                // Drops the leading "&"; e.g. {A:1, Sign:x, TimeStamp:5} gives "A=1&TimeStamp=5".
                strSource = strSource.Substring(1, strSource.Length - 1);
                strInfo = strSource + "&Sign=" + sign;
                //验证时间戳
                DateTime dateTime = UnixTimestampToDateTime(timeStamp);
                TimeSpan ts = Data.Common.BasCommon.GetCurrentDateTime() - dateTime;
                //验证签名
                var sign2 = GetSign(strSource, "utf-8", strSecretKey);
                // The sign is checked before the time, so a bad sign is reported even when the
                // request has also expired.
                if (!sign2.Equals(sign.ToLower()))
                {
                    flag = true;
                    e_content = "抱歉，签名经验证不正确";
                }
                else if (Math.Abs(ts.TotalSeconds) > Seconds)
                {
                    flag = true;
                    e_content = "抱歉，请求时间过期";
                }
            }
            return e_content;
        }


        /// <summary>
        /// 获取Unix时间戳long类型
        /// </summary>
        public long DateTimeToUnixTimestamp(DateTime dateTime)
        {
            // The epoch takes the input's Kind; the seconds are rounded by Convert.ToInt64.
            DateTime timeStampBeginTime = new DateTime(1970, 1, 1, 0, 0, 0, dateTime.Kind);
            return Convert.ToInt64((dateTime - timeStampBeginTime).TotalSeconds);
        }
        /// <summary>
        /// 根据Unix时间戳long转换成标准DateTime时间
        /// </summary>
        /// <param name="timestamp"></param>
        /// <returns></returns>
        public DateTime UnixTimestampToDateTime(long timestamp)
        {
            // The epoch has Kind Unspecified, and the result is compared with GetCurrentDateTime
            // without any time zone conversion.
            DateTime timeStampBeginTime = new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return timeStampBeginTime.AddSeconds(timestamp);
        }
    }
}
