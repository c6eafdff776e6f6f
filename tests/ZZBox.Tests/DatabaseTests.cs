/*
 * Exercises AccessManager directly against the database, which the constructor empties so each
 * fact starts with no sites, no history and no log rows. Add and Row wrap the site calls the facts
 * repeat. The facts then check counter arithmetic, filtering by status, the ten-entry domain
 * history, how log types are named and deleted, and the defaults of the system settings.
 */
using System;
using System.Data;
using System.Linq;
using Xunit;
using ZZBox;

namespace ZZBox.Tests
{
    public class DatabaseTests
    {
        /// <summary>
        /// xUnit builds a fresh instance for every fact, so this clearing runs before each one and
        /// no fact sees another's rows.
        /// </summary>
        public DatabaseTests()
        {
            Helpers.ClearDatabase();
        }

        /// <summary>
        /// Reads the site back by URL, so the returned info carries the database-assigned WebSiteID
        /// and defaults such as IsVisit; the assert fails the fact if the insert reports false.
        /// </summary>
        private static MonitorWebSiteInfo Add(string url, int status)
        {
            MonitorWebSiteInfo info = new MonitorWebSiteInfo();
            info.Url = url;
            info.Type = "Web";
            info.Status = status;
            Assert.True(AccessManager.AddWebSite(info));
            return AccessManager.GetWebSiteInfo(url);
        }

        private static DataRow Row(int id)
        {
            // Single throws unless exactly one row has the id, so a missing or duplicated site
            // fails the fact here.
            return AccessManager.GetWebSite().Rows.Cast<DataRow>().Single(r => Convert.ToInt32(r["WebSiteID"]) == id);
        }

        [Fact]
        public void SiteRules()
        {
            // The apostrophe checks that a quote in the URL comes back unchanged through insert
            // and lookup; a new site starts with IsVisit 1.
            MonitorWebSiteInfo quoted = Add("o'k.example", 0);
            Assert.Equal("o'k.example", quoted.Url);
            Assert.Equal(1, quoted.IsVisit);
            MonitorWebSiteInfo running = Add("www.run.example", 1);

            // UpdateWebsiteCount adds to the counters rather than setting them: visits 1+1 give
            // VisitCount 2 and successes 1+0 give NormalCount 1 for the quoted site.
            Assert.True(AccessManager.UpdateWebsiteCount(quoted.WebSiteID, 1, 1));
            Assert.True(AccessManager.UpdateWebsiteCount(quoted.WebSiteID, 1, 0));
            Assert.True(AccessManager.UpdateWebsiteCount(running.WebSiteID, 2, 1));
            Assert.Equal("2", Row(quoted.WebSiteID)["VisitCount"].ToString());
            Assert.Equal("1", Row(quoted.WebSiteID)["NormalCount"].ToString());

            // -1 clears only the paused sites
            Assert.True(AccessManager.ClearWebsiteCount(-1));
            // The quoted site has status 0, so its visits drop to 0, while the running site keeps
            // its 2.
            Assert.Equal("0", Row(quoted.WebSiteID)["VisitCount"].ToString());
            Assert.Equal("2", Row(running.WebSiteID)["VisitCount"].ToString());

            // -1 counts every site whatever its status: two in all, one with status 1, and
            // GetWebSite(0) returns only the paused one.
            Assert.Equal(2, AccessManager.GetWebSiteCount(-1));
            Assert.Equal(1, AccessManager.GetWebSiteCount(1));
            Assert.Equal(1, AccessManager.GetWebSite(0).Rows.Count);
            // An unknown URL gives null rather than an empty info.
            Assert.Null(AccessManager.GetWebSiteInfo("none.example"));
        }

        [Fact]
        public void HistoryKeepsTheTenNewestDomainsNewestFirst()
        {
            // Twelve inserts, two more than the listing keeps, so h1 and h2 drop out of it.
            for (int i = 1; i <= 12; i++)
            {
                Assert.True(AccessManager.AddHistory("www.h" + i + ".example"));
            }
            DataTable dt = AccessManager.GetHistory();
            // Rows come newest first: index 0 is the twelfth insert and index 9 is h3, the oldest
            // one kept.
            Assert.Equal(10, dt.Rows.Count);
            Assert.Equal("www.h12.example", dt.Rows[0]["Domain"]);
            Assert.Equal("www.h3.example", dt.Rows[9]["Domain"]);
            // The string overload still finds h1 although the listing no longer shows it, so only
            // the read is limited to ten; h13 was never stored.
            Assert.True(AccessManager.GetHistory("www.h1.example"));
            Assert.False(AccessManager.GetHistory("www.h13.example"));
        }

        /// <summary>
        /// Stores one log row with an explicit time, so the fact controls the order the reads
        /// return.
        /// </summary>
        private static void Log(string url, int type, string message, DateTime time)
        {
            MonitorLogInfo info = new MonitorLogInfo();
            info.Url = url;
            info.Type = type;
            info.Message = message;
            info.InsertedTime = time;
            Assert.True(AccessManager.AddLog(info));
        }

        [Fact]
        public void LogIsNamedByTypeAndDeletedByUrl()
        {
            DateTime now = new DateTime(2026, 5, 6, 7, 8, 9);
            Log("a.example", 2, "can't connect", now);
            Log("a.example", 1, "恢复正常访问", now.AddMinutes(1));
            Log("b.example", 2, "timeout", now.AddMinutes(2));

            DataTable a = AccessManager.GetLog("a.example");
            // Type 1 reads back as 恢复正常 and type 2 as 无法访问; a.example's rows come newest first, so
            // index 1 is the earlier type 2 entry with the quoted message.
            Assert.Equal(new[] { "恢复正常", "无法访问" }, a.Rows.Cast<DataRow>().Select(r => r["TypeName"].ToString()));
            Assert.Equal("can't connect", a.Rows[1]["Message"]);
            // The 所有网站 value selects every site's rows, again newest first.
            DataTable all = AccessManager.GetLog("所有网站");
            Assert.Equal(new[] { "b.example", "a.example", "a.example" }, all.Rows.Cast<DataRow>().Select(r => r["Url"].ToString()));

            // Deleting by one URL leaves b.example's single row; deleting with 所有网站 then removes
            // everything.
            Assert.True(AccessManager.DeleteLog("a.example"));
            Assert.Equal(1, AccessManager.GetLog("所有网站").Rows.Count);
            Assert.True(AccessManager.DeleteLog("所有网站"));
            Assert.Equal(0, AccessManager.GetLog("所有网站").Rows.Count);
        }

        /// <summary>
        /// Covers data-layer calls that no screen makes yet: update and lookup by id, the reset of
        /// IsVisit on all sites, raw record counts and DbHelper's failure results.
        /// </summary>
        [Fact]
        public void CallsNoScreenUsesYet()
        {
            MonitorWebSiteInfo info = Add("www.old.example", 0);
            info.Url = "www.new.example";
            info.Type = "Ping";
            Assert.True(AccessManager.UpdateWebSite(info));
            MonitorWebSiteInfo found = AccessManager.GetWebSiteInfo(info.WebSiteID);
            Assert.Equal("www.new.example", found.Url);
            Assert.Equal("Ping", found.Type);
            // No row has the next id while this is the only site, so the lookup by id gives null.
            Assert.Null(AccessManager.GetWebSiteInfo(info.WebSiteID + 1));

            Add("www.second.example", 1);
            // UpdateWebSiteAllVisit sets IsVisit on every site at once, running or paused.
            Assert.True(AccessManager.UpdateWebSiteAllVisit(0));
            Assert.Equal(0, AccessManager.GetWebSiteInfo("www.second.example").IsVisit);
            Assert.Equal(0, AccessManager.GetWebSiteInfo(info.WebSiteID).IsVisit);

            AccessManager manager = new AccessManager();
            // GetRecordCount takes a table, a whole WHERE clause or an empty string, and a column;
            // a missing table yields 0 instead of throwing.
            Assert.Equal(2, manager.GetRecordCount("[ZZ_Monitor_WebSite]", "", "WebSiteID"));
            Assert.Equal(1, manager.GetRecordCount("[ZZ_Monitor_WebSite]", "WHERE [Status]=1", "WebSiteID"));
            Assert.Equal(0, manager.GetRecordCount("[NoTable]", "", "ID"));

            // Ordering by id puts the renamed first site in the first row.
            DataSet ds = DbHelper.GetInstance().ExecuteToDataSet("SELECT [Url] FROM [ZZ_Monitor_WebSite] ORDER BY [WebSiteID]");
            Assert.Equal("www.new.example", ds.Tables[0].Rows[0][0]);
            // DbHelper reports failure as null from ExecuteToDataSet and as false from ExecutePro
            // rather than throwing.
            Assert.Null(DbHelper.GetInstance().ExecuteToDataSet("SELECT * FROM [NoTable]"));
            Assert.False(DbHelper.GetInstance().ExecutePro("NoProcedure"));
        }

        [Fact]
        public void SystemSettingsAreSavedAndRead()
        {
            // On an emptied database the settings read back with CheckTime 5 and mail off.
            MonitorSystemInfo info = AccessManager.GetSystemInfo();
            Assert.Equal(5, info.CheckTime);
            Assert.False(info.IsSendEmail);
            info.CheckTime = 7;
            info.IsSendEmail = true;
            info.Email = "o'k@mail.example";
            Assert.True(AccessManager.UpdateSystem(info));
            MonitorSystemInfo read = AccessManager.GetSystemInfo();
            Assert.Equal(7, read.CheckTime);
            Assert.True(read.IsSendEmail);
            // IsInterface was not set, so it stays false; the apostrophe in Email comes back
            // unchanged, as in the URL case.
            Assert.False(read.IsInterface);
            Assert.Equal("o'k@mail.example", read.Email);
        }
    }
}
