/*
 * Scrapes a domain's PageRank number from the Google toolbar query reply.
 */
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
            string html = Utils.GetHtml("http://toolbarqueries.google.com/tbr?client=navclient-auto&features=Rank&q=info:" + domain);
            // 返回格式为 Rank_1:1:n
            Match m = Regex.Match(html, @"Rank_1:\d+:(?<pr>\d+)", RegexOptions.IgnoreCase);
            // A failed fetch gives an empty string that cannot match, so it also returns "0"; the
            // reply "Rank_1:1:5" gives "5".
            if (m.Success)
            {
                return m.Groups["pr"].Value;
            }
            return "0";
        }
    }
}
