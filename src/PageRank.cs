using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace ZZBox
{
    public class PageRank
    {
        /// <summary>
        /// 获取PR值，失败或没有匹配返回"0"
        /// </summary>
        public static string GetPageRank(string domain)
        {
            string url = "http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:" + domain;
            try
            {
                HttpWebRequest req = (HttpWebRequest)HttpWebRequest.Create(url);
                req.Timeout = 20000;
                req.AllowAutoRedirect = true;
                req.UserAgent = "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; SLCC1; .NET CLR 2.0.50727; .NET CLR 3.0.04506; .NET CLR 1.1.4322; InfoPath.2; MS-RTC LM 8)";

                HttpWebResponse res = (HttpWebResponse)req.GetResponse();
                Stream stream = res.GetResponseStream();
                StreamReader sr = new StreamReader(stream, Encoding.UTF8);
                string html = sr.ReadToEnd();
                res.Close();
                // 返回格式为 Rank_1:1:n
                Regex reg = new Regex(@"Rank_1:\d+:(?<pr>\d+)", RegexOptions.IgnoreCase);
                Match m = reg.Match(html);
                if (m.Success)
                {
                    return m.Groups["pr"].Value;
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
