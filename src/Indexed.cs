/*
 * Fetches search-engine result pages over HTTP and pulls the reported number of indexed pages out
 * of the HTML with regular expressions. GetIndexed builds its query with GetUrl, decodes with
 * GetEncoding and matches with GetRegex, all switched on the same EnumSearch value, so adding an
 * engine needs a case in each of the three. GetBaiduAndKz, GetBaidu and GetIndexedYahooLink fix
 * their own URL, encoding and pattern. Each public method catches every exception and returns "0"
 * or its default values, so a network failure looks like a page with no match.
 */
using System;
using System.Text.RegularExpressions;
using System.Net;
using System.Text;
using System.IO;

namespace ZZBox
{
    public class Indexed
    {
        public static string GetIndexed(string domain, string type, EnumSearch search)
        {
            string url = GetUrl(type + "%3A" + domain, search);
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                // 20000 ms; a timeout throws into the catch and the method returns "0".
                req.Timeout = 20000;
                req.AllowAutoRedirect = true;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; MS-RTC LM 8)";

                string html;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = res.GetResponseStream();
                    // Pages are decoded with the engine's charset from GetEncoding; the wrong
                    // charset would garble the Chinese words the pattern has to match.
                    StreamReader sr = new StreamReader(stream, GetEncoding(search));
                    html = sr.ReadToEnd();
                }
                Regex reg = new Regex(GetRegex(search), RegexOptions.IgnoreCase);
                Match m = reg.Match(html);
                // Each pattern defines the indexed group, and . stops at a line break. Because .+
                // is greedy, the capture runs to the last occurrence of the closing text on that
                // line.
                if (m.Success && m.Groups.Count > 1)
                {
                    // Strips the filler words that can sit before the number: a capture of 约1,230
                    // becomes 1,230. The thousands separators are kept.
                    return m.Groups["indexed"].Value.Replace("数","").Replace("约","").Replace("約有", "");
                }
                return "0";
            }
            catch
            {
                return "0";
            }
        }
        /// <summary>
        /// 获取百度收录和快照
        /// </summary>
        public static string[] GetBaiduAndKz(string domain)
        {
            // Index 0 holds the page count ("0" by default) and index 1 the snapshot date (暂无快照,
            // "no snapshot yet", by default). Any part that fails keeps its default.
            string[] str = { "0", "暂无快照" };
            try
            {
                string url = "http://www.baidu.com/s?wd=site%3A" + domain;
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Timeout = 20000;
                req.AllowAutoRedirect = true;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; MS-RTC LM 8)";

                string html;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = res.GetResponseStream();
                    StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("gb2312"));
                    html = sr.ReadToEnd();
                }
                // This pattern also matches the 找到相关结果数 wording, which is why 数 is removed as well
                // as 约.
                Regex reg = new Regex("找到相关结果(?<indexed>.+)个", RegexOptions.IgnoreCase);
                Match m = reg.Match(html);
                if (m.Success && m.Groups.Count > 1)
                {
                    str[0] = m.Groups["indexed"].Value.Replace("约", "").Replace("数","");
                }
                // The snapshot date is the first yyyy-m-d text inside the first span with class g.
                // For example, the span text example.com/ 2010-3-5 yields 2010-3-5; if no date is
                // found, index 1 keeps its default.
                Regex reg2 = new Regex("<span class=\"g\">(?<kz>.+)</span>", RegexOptions.IgnoreCase);
                Regex reg3 = new Regex(@"(\d{4})-(\d{1,2})-(\d{1,2})", RegexOptions.IgnoreCase);
                Match m2 = reg2.Match(html);
                if (m2.Success && m2.Groups.Count > 1)
                {
                    string k = m2.Groups["kz"].Value;
                    Match m3 = reg3.Match(k);
                    if (m3.Success)
                    {
                        str[1] = m3.Value;
                    }
                }

                return str;
            }
            catch
            {
                // Returns whatever was filled in before the exception, so the count can be set
                // while the date stays at its default.
                return str;
            }
        }
        /// <summary>
        /// 百度查询
        /// </summary>
        /// <param name="url">查询地址</param>
        public static string GetBaidu(string url)
        {
            // The caller supplies the complete query URL. This pattern requires 数 after 找到相关结果,
            // and only 约 is removed from the capture.
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Timeout = 20000;
                req.AllowAutoRedirect = true;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; MS-RTC LM 8)";

                string html;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = res.GetResponseStream();
                    StreamReader sr = new StreamReader(stream, Encoding.GetEncoding("gb2312"));
                    html = sr.ReadToEnd();
                }
                Regex reg = new Regex("找到相关结果数(?<indexed>.+)个", RegexOptions.IgnoreCase);
                Match m = reg.Match(html);
                if (m.Success && m.Groups.Count > 1)
                {
                    return m.Groups["indexed"].Value.Replace("约","");
                }
                return "0";
            }
            catch
            {
                return "0";
            }
        }
        /// <summary>
        /// 得到URL
        /// </summary>
        private static string GetUrl(string keyword, EnumSearch search)
        {
            string url = string.Empty;
            // An EnumSearch value without a case leaves url empty; HttpWebRequest.Create then
            // throws inside GetIndexed's try, and the method returns "0".
            switch (search)
            {
                case EnumSearch.Baidu:
                    url = "http://www.baidu.com/s?wd=" + keyword;
                    break;
                case EnumSearch.Google:
                    url = "http://www.google.com.hk/search?&q=" + keyword;
                    break;
                case EnumSearch.Soso:
                    url = "http://www.soso.com/q?w=" + keyword;
                    break;
                case EnumSearch.Sogou:
                    url = "http://www.sogou.com/web?query=" + keyword;
                    break;
                case EnumSearch.Yahoo:
                    url = "http://one.cn.yahoo.com/s?p=" + keyword;
                    break;
                case EnumSearch.Bing:
                    url = "http://cn.bing.com/search?q=" + keyword;
                    break;
                case EnumSearch.Youdao:
                    url = "http://www.youdao.com/search?q=" + keyword;
                    break;

            }
            return url;
        }
        /// <summary>
        /// 正则表达式
        /// </summary>
        private static string GetRegex(EnumSearch search)
        {
            string reg = string.Empty;
            // Each pattern names the number group indexed; Bing's groups a and b only anchor the
            // text around it. A value without a case gives an empty pattern, which matches with
            // only group 0, so GetIndexed returns "0".
            switch (search)
            {
                case EnumSearch.Baidu:
                    reg = "找到相关结果(?<indexed>.+)个";
                    break;
                case EnumSearch.Google:
                    reg = "約有 (?<indexed>.+) 項結果";
                    break;
                case EnumSearch.Soso:
                    reg = "搜索到约(?<indexed>.+)项结果";
                    break;
                case EnumSearch.Sogou:
                    reg = "<span id=\"scd_num\">(?<indexed>.+)</span>";
                    break;
                case EnumSearch.Yahoo:
                    reg = "找到相关网页约(?<indexed>.+)条";
                    break;
                case EnumSearch.Bing:
                    reg = "结果(?<a>.+)共(?<indexed>.+)条(?<b>.+)</span>";
                    break;
                case EnumSearch.Youdao:
                    reg = "共(?<indexed>.+)条结果";
                    break;
            }
            return reg;
        }
        /// <summary>
        /// 获取编码
        /// </summary>
        private static Encoding GetEncoding(EnumSearch search)
        {
            Encoding code = Encoding.Default;
            // Google, Yahoo, Bing and Youdao are read as UTF-8, and every other value as gb2312;
            // the initial Encoding.Default is always replaced by one of the branches.
            switch (search)
            {
                case EnumSearch.Google:
                    code = Encoding.UTF8;
                    break;
                case EnumSearch.Yahoo:
                    code = Encoding.UTF8;
                    break;
                case EnumSearch.Bing:
                    code = Encoding.UTF8;
                    break;
                case EnumSearch.Youdao:
                    code = Encoding.UTF8;
                    break;
                default:
                    code = Encoding.GetEncoding("gb2312");
                    break;
            }
            return code;
        }


        /// <summary>
        /// 雅虎收录链接
        /// </summary>
        public static string GetIndexedYahooLink(string domain)
        {
            // The domain is appended as given, without URL encoding.
            string url = "http://sitemap.cn.yahoo.com/search?p=" + domain + "&bwm=i";
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Timeout = 20000;
                req.AllowAutoRedirect = true;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; MS-RTC LM 8)";

                string html;
                using (HttpWebResponse res = (HttpWebResponse)req.GetResponse())
                {
                    Stream stream = res.GetResponseStream();
                    StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                    html = sr.ReadToEnd();
                }
                // The pattern must match the page text exactly, including the two spaces before
                // 当前显示. The capture is returned without any filler words removed.
                Regex reg = new Regex("共 <strong>(?<indexed>.+)</strong> 条  当前显示", RegexOptions.IgnoreCase);
                Match m = reg.Match(html);
                if (m.Success && m.Groups.Count > 1)
                {
                    return m.Groups["indexed"].Value;
                }
                return "0";
            }
            catch
            {
                return "0";

            }

        }
    }
}
