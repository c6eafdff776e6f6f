/*
 * Drives the link-query tab and the lookup helpers against pages kept as files under
 * Helpers.Sites, one folder per host. A query on ucLink writes the domain to the history, then
 * fills the grid off the UI thread, one row per outside site linked from the queried page, and
 * advances a progress bar. The other facts check frmLoading's list source, index counts, snapshot
 * dates and rank lookups. A last fact checks the value each lookup returns when its requests fail.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZZBox;

namespace ZZBox.Tests
{
    public class LinkToolsTests
    {
        /// <summary>
        /// Builds the date the snapshot column shows from the newest write time among the host's
        /// files, as year-month-day without zero padding, so the expectation follows whatever times
        /// the files carry.
        /// </summary>
        private static string NewestPage(string host)
        {
            DateTime newest = Directory.GetFiles(Path.Combine(Helpers.Sites, host)).Max(f => File.GetLastWriteTime(f));
            return newest.Year + "-" + newest.Month + "-" + newest.Day;
        }

        [Fact]
        public void LinkQueryListsOutsideSitesAndRemembersTheDomain()
        {
            // This class has no constructor that clears the database, so the fact clears it
            // itself.
            Helpers.ClearDatabase();
            using (Form host = new Form())
            {
                ucLink link = new ucLink();
                host.Controls.Add(link);
                // Showing the host gives the control real window handles, as in the running
                // program.
                host.Show();
                // The controls are fetched by their field names, so renaming one in the designer
                // breaks these lookups.
                ComboBox cbbUrl = Helpers.Field<ComboBox>(link, "cbbUrl");
                DataGridView gvLink = Helpers.Field<DataGridView>(link, "gvLink");
                ProgressBar bar = Helpers.Field<ProgressBar>(link, "progressBar1");
                // the workers' results reach the grid on the window's own thread
                int ui = Thread.CurrentThread.ManagedThreadId, elsewhere = 0;
                // Counts value changes raised off the UI thread; the fact later demands that there
                // are none.
                gvLink.CellValueChanged += delegate { if (Thread.CurrentThread.ManagedThreadId != ui) elsewhere++; };
                cbbUrl.Text = "www.site-a.example";
                Helpers.Field<Button>(link, "btnQuery").PerformClick();
                // The queried domain is at the top of the list as soon as the click returns,
                // before any result arrives.
                Assert.Equal("www.site-a.example", cbbUrl.Items[0]);
                // The bar ends at 5 per outside site: 10 here for two sites, 15 later for three.
                Helpers.WaitFor(() => gvLink.Rows.Count == 2 && bar.Value == 10, 60);

                string[] columns = { "Website", "Pr", "AlexaRank", "Baidu", "BaiduKz", "Google", "LinkNum", "IsLink" };
                // Reads one grid row as text, in the column order above.
                Func<int, string[]> row = i => columns.Select(c => gvLink.Rows[i].Cells[c].Value.ToString()).ToArray();
                // IsLink tells whether the listed site links back to the queried one: site-b does
                // and shows 是, while site-c links to no site at all (LinkNum 0) and shows 否.
                Assert.Equal(new[] { "www.site-b.example", "1", "2", "1", NewestPage("www.site-b.example"), "1", "2", "是" }, row(0));
                Assert.Equal(new[] { "www.site-c.example", "2", "1", "2", NewestPage("www.site-c.example"), "2", "0", "否" }, row(1));
                Assert.Equal(0, elsewhere);

                // 开始 again while the first query still starts its workers: the new query alone fills the grid
                string siteD = Path.Combine(Helpers.Sites, "www.site-d.example");
                Directory.CreateDirectory(siteD);
                File.WriteAllText(Path.Combine(siteD, "index.html"), "<a href=\"http://www.site-a.example/\">A</a><a href=\"http://www.site-b.example/\">B</a><a href=\"http://www.site-c.example/\">C</a>");
                try
                {
                    Helpers.Field<Button>(link, "btnQuery").PerformClick();
                    Helpers.WaitFor(() => gvLink.Rows.Count == 2, 30);
                    cbbUrl.Text = "www.site-d.example";
                    // The site-d query must replace whatever the unfinished site-a query would
                    // still add; three rows and a bar at 15 show that only its results landed.
                    Helpers.Field<Button>(link, "btnQuery").PerformClick();
                    Helpers.WaitFor(() => gvLink.Rows.Count == 3 && bar.Value == 15, 60);
                    Assert.Equal(new[] { "www.site-a.example", "2", "2", "2", NewestPage("www.site-a.example"), "2", "2", "否" }, row(0));
                    Assert.Equal(new[] { "www.site-b.example", "2", "2", "1", NewestPage("www.site-b.example"), "1", "2", "否" }, row(1));
                    Assert.Equal(new[] { "www.site-c.example", "3", "1", "2", NewestPage("www.site-c.example"), "2", "0", "否" }, row(2));
                }
                finally
                {
                    // Removing the folder in finally keeps later facts from seeing site-d even
                    // when an assert fails.
                    Directory.Delete(siteD, true);
                }

                // a site that links to no other site gives an empty grid
                cbbUrl.Text = "www.site-c.example";
                Helpers.Field<Button>(link, "btnQuery").PerformClick();
                // An empty grid gives no row count to wait for, so this waits until the Thread
                // held in field t is no longer alive.
                Helpers.WaitFor(() => !Helpers.Field<Thread>(link, "t").IsAlive, 30);
                Assert.Equal(0, gvLink.Rows.Count);
            }
            // after a restart the domains are still in the history, newest first
            Assert.Equal(new object[] { "www.site-c.example", "www.site-d.example", "www.site-a.example" }, Helpers.Field<ComboBox>(new ucLink(), "cbbUrl").Items.Cast<object>());
        }

        [Fact]
        public void LinkQueryRefusesAnAddressWithSchemeOrNone()
        {
            Helpers.ClearDatabase();
            using (Form host = new Form())
            {
                ucLink link = new ucLink();
                host.Controls.Add(link);
                host.Show();
                foreach (string text in new[] { "http://www.site-a.example", "" })
                {
                    Helpers.Field<ComboBox>(link, "cbbUrl").Text = text;
                    // Armed before the click, since MessageBox.Show blocks the click until the box
                    // is answered.
                    Func<string> shown = Helpers.AnswerMessage(DialogResult.OK);
                    Helpers.Field<Button>(link, "btnQuery").PerformClick();
                    Assert.Contains("网址不要带http://", shown());
                }
                // No history rows and an empty grid show that the refusal comes before the domain
                // is saved.
                Assert.Equal(0, AccessManager.GetHistory().Rows.Count);
                Assert.Equal(0, Helpers.Field<DataGridView>(link, "gvLink").Rows.Count);
            }
        }

        [Fact]
        public void LoadingTakesTheListFromS1ElseS2()
        {
            // Opens a fresh frmLoading each time, presses OK and returns the Urls it loaded; the
            // using block disposes the form afterwards.
            Func<string[]> press = () =>
            {
                using (frmLoading form = new frmLoading())
                {
                    form.Show();
                    Helpers.Field<Button>(form, "btnOK").PerformClick();
                    return form.Urls;
                }
            };
            string s1 = Path.Combine(Helpers.Sites, "s1.linkdata.example", "seo.txt");
            // The expected list is the file split on '\n' only, so any '\r' stays on the entries
            // and the form must split the same way.
            Assert.Equal(File.ReadAllText(s1).Split('\n'), press());
            // Moving the s1 file away makes the form fall back to s2; the finally block puts it
            // back for the other facts.
            File.Move(s1, s1 + ".away");
            try
            {
                Assert.Equal(File.ReadAllText(Path.Combine(Helpers.Sites, "s2.linkdata.example", "seo.txt")).Split('\n'), press());
            }
            finally
            {
                File.Move(s1 + ".away", s1);
            }
        }

        [Fact]
        public void IndexCountsOfEveryEngine()
        {
            foreach (EnumSearch search in Enum.GetValues(typeof(EnumSearch)))
            {
                // Every engine value counts two pages for site-c and none for an unknown host.
                Assert.Equal("2", Indexed.GetIndexed("www.site-c.example", "site", search));
                Assert.Equal("0", Indexed.GetIndexed("www.none.example", "site", search));
            }
            // (EnumSearch)0 gives "0" even for site-c, so that value counts nothing.
            Assert.Equal("0", Indexed.GetIndexed("www.site-c.example", "site", (EnumSearch)0));
            // GetBaidu takes a full search URL with the site: query already encoded, whereas
            // GetIndexed builds the query from the host and the word.
            Assert.Equal("2", Indexed.GetBaidu("http://www.baidu.com/s?wd=site%3Awww.site-c.example"));
            Assert.Equal("0", Indexed.GetBaidu("http://www.baidu.com/s?wd=site%3Awww.none.example"));
            Assert.Equal("1", Indexed.GetIndexedYahooLink("www.site-b.example"));
            Assert.Equal("0", Indexed.GetIndexedYahooLink("www.none.example"));
        }

        [Fact]
        public void BaiduSnapshotIsTheFirstDateInItsSpan()
        {
            string site = Path.Combine(Helpers.Sites, "www.site-c.example");
            File.SetLastWriteTime(Path.Combine(site, "index.html"), new DateTime(2012, 11, 20));
            File.SetLastWriteTime(Path.Combine(site, "page.html"), new DateTime(2013, 5, 8));
            // The two page files get different write times; the expected snapshot is the newer
            // one, formatted year-month-day without padding, beside the page count 2.
            Assert.Equal(new[] { "2", "2013-5-8" }, Indexed.GetBaiduAndKz("www.site-c.example"));
            // An unknown host gives the count "0" and the 暂无快照 text.
            Assert.Equal(new[] { "0", "暂无快照" }, Indexed.GetBaiduAndKz("www.none.example"));
        }

        [Fact]
        public void AlexaAndPageRankOfHeldSites()
        {
            AlexaInfos info = Alexa.GetAlexa("www.site-c.example");
            // Title, Desc and Rank come from the site's own data; an unknown host yields an info
            // with three empty strings, not null.
            Assert.Equal(new[] { "站点C", "站点C的首页", "1" }, new[] { info.Title, info.Desc, info.Rank });
            Assert.Equal("2", Alexa.GetAlexa("www.site-a.example").Rank);
            AlexaInfos none = Alexa.GetAlexa("www.none.example");
            Assert.Equal(new[] { "", "", "" }, new[] { none.Title, none.Desc, none.Rank });

            // PageRank is a lookup separate from the Alexa rank: site-c ranks 2 here while its
            // Alexa rank is 1.
            Assert.Equal("2", PageRank.GetPageRank("www.site-c.example"));
            Assert.Equal("1", PageRank.GetPageRank("www.site-a.example"));
            Assert.Equal("0", PageRank.GetPageRank("www.none.example"));
        }

        [Fact]
        public void LookupsGiveTheirDefaultsWhenTheRequestFails()
        {
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            // Points every WebRequest at a closed local port so each request fails; the finally
            // block restores the previous proxy for the other facts.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1");
            try
            {
                // On failure GetAlexa returns null, unlike the empty info it gives for an unknown
                // host; the other lookups fall back to "0", the no-snapshot pair or an empty page.
                Assert.Null(Alexa.GetAlexa("www.site-c.example"));
                Assert.Equal("0", PageRank.GetPageRank("www.site-c.example"));
                Assert.Equal("0", Indexed.GetIndexed("www.site-c.example", "site", EnumSearch.Google));
                Assert.Equal(new[] { "0", "暂无快照" }, Indexed.GetBaiduAndKz("www.site-c.example"));
                Assert.Equal("", Utils.GetHtml("www.site-c.example"));
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
            }
        }
    }
}
