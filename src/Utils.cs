/*
 * Static helpers used across the forms: conversions that fall back to a caller default, regex
 * format checks, SQL quote doubling and web fetching. GetHtml turns every error into an empty
 * string, and PageRank relies on that to report "0".
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ZZBox
{
    /// <summary>
    /// 常用方法
    /// </summary>
    public class Utils
    {
        #region 类型转换
        /// <summary>
        /// 转换为Int类型，失败返回默认值
        /// </summary>
        public static int StrToInt(object expression, int defValue)
        {
            int i;
            // Null, blank or non-integer text gives defValue: "12" returns 12, while "12.5" or
            // "99999999999" returns defValue.
            if (expression != null && int.TryParse(expression.ToString(), out i))
            {
                return i;
            }
            return defValue;
        }

        /// <summary>
        /// 转换为Bool类型（true/false，不区分大小写），失败返回默认值
        /// </summary>
        public static bool StrToBool(object expression, bool defValue)
        {
            bool b;
            // Accepts only "true" or "false" in any case, with surrounding spaces allowed; "1" or
            // "yes" returns defValue.
            if (expression != null && bool.TryParse(expression.ToString(), out b))
            {
                return b;
            }
            return defValue;
        }
        #endregion

        #region 验证
        /// <summary>
        /// 是否为网址（不带http://），可带端口和路径
        /// </summary>
        public static bool IsURL(string strUrl)
        {
            if (string.IsNullOrEmpty(strUrl))
            {
                return false;
            }
            return Regex.IsMatch(strUrl, @"^([a-zA-Z0-9]([a-zA-Z0-9\-]*[a-zA-Z0-9])?\.)+[a-zA-Z0-9\-]+(:\d{1,5})?(/\S*)?$");
        }

        /// <summary>
        /// 是否为IP地址
        /// </summary>
        public static bool IsValidIP(string ip)
        {
            if (string.IsNullOrEmpty(ip))
            {
                return false;
            }
            return Regex.IsMatch(ip, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }

        /// <summary>
        /// 是否为邮箱地址
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
            {
                return false;
            }
            return Regex.IsMatch(email, @"^[\w\.\-+]+@[\w\-]+(\.[\w\-]+)+$");
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        public static string ChkSQL(string str)
        {
            return str == null ? string.Empty : str.Replace("'", "''");
        }
        #endregion

        #region 网页
        /// <summary>
        /// 获取网页内容，失败返回空字符串
        /// </summary>
        public static string GetHtml(string url)
        {
            try
            {
                if (!url.Contains("://"))
                {
                    url = "http://" + url;
                }
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Timeout = 20000;
                req.AllowAutoRedirect = true;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; MS-RTC LM 8)";

                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    // 按响应声明的编码读取，未声明时用UTF-8
                    Encoding code = Encoding.UTF8;
                    // A header such as "text/html; charset=gbk" selects that encoding. An unknown
                    // charset name makes GetEncoding throw, which leads to the empty result.
                    Match m = Regex.Match(res.ContentType ?? string.Empty, @"charset=([\w\-]+)", RegexOptions.IgnoreCase);
                    if (m.Success)
                    {
                        code = Encoding.GetEncoding(m.Groups[1].Value);
                    }
                    StreamReader sr = new StreamReader(res.GetResponseStream(), code);
                    return sr.ReadToEnd();
                }
            }
            catch
            {
                // Timeouts after 20 seconds, error status codes and bad addresses all end here, so
                // a failure looks like an empty page.
                return string.Empty;
            }
        }

        /// <summary>
        /// 获取http://或https://网址的域名，其他返回空字符串
        /// </summary>
        public static string GetDomain(string url)
        {
            Uri uri;
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                return uri.Host;
            }
            return string.Empty;
        }
        #endregion
    }
}
