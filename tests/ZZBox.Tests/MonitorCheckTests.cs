/*
 * Tests the monitor's timed check through ucMonitor. A fact stores sites and alert settings,
 * reopens the tab so it reads them, raises the timer's Tick and waits for the rebuilt grid. It
 * then checks the counters, log rows, mails, callback requests and message boxes that a pass
 * produces. Alerts go out only when a site's state changes between passes, and paused sites are
 * skipped. ThreadControl is checked on its own for running each action on its own thread and
 * ending them all.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZZBox;

namespace ZZBox.Tests
{
    /// <summary>The monitor's timed check and its alerts, through ucMonitor as the program joins it.</summary>
    public partial class MonitorTests
    {
        /// <summary>
        /// The {url} and {type} placeholders are filled for each alert; the facts expect type=1
        /// when a site goes down and type=0 when it recovers.
        /// </summary>
        private const string Callback = "http://callback.example/notify?url={url}&type={type}";

        /// <summary>Saves the alert settings (SMTP on the mail stand-in) and opens the tab on them.</summary>
        private void Alerts(bool mail, string email, bool message)
        {
            // Only these fields are set; the rest are saved with whatever a new MonitorSystemInfo
            // holds.
            MonitorSystemInfo info = new MonitorSystemInfo();
            info.IsSendEmail = mail;
            info.Email = email;
            info.Smtp = "127.0.0.1";
            info.Port = 25;
            info.UserName = "zzbox";
            info.Password = "secret";
            info.SmtpMail = "monitor@zzbox.example";
            info.IsInterface = true;
            info.Interface = Callback;
            info.IsMessageShow = message;
            Assert.True(AccessManager.UpdateSystem(info));
            // Reopens the tab so it starts from these stored settings, as after a restart.
            Open();
        }

        /// <summary>Raises the check timer's Tick and waits until its pass has rebuilt the grid with
        /// the visits counted. Only the grid is read meanwhile: the pass's thread shares DbHelper.</summary>
        private void Check(int visits)
        {
            // Counts every site, because the rebuilt grid lists paused ones too, and collects the
            // running URLs whose VisitCount must reach the target.
            int sites = AccessManager.GetWebSiteCount(-1);
            string[] running = AccessManager.GetWebSite(1).Rows.Cast<DataRow>().Select(r => r["Url"].ToString()).ToArray();
            Helpers.Call(monitor, "timerCheck_Tick", this, EventArgs.Empty);
            Helpers.WaitFor(() =>
            {
                try
                {
                    DataGridViewRow[] rows = grid.Rows.Cast<DataGridViewRow>().ToArray();
                    // The pass counts as done when the grid has a row per site, the last row's
                    // delete button text is filled in (so the rebuild reached the end), and each
                    // running site shows the awaited visit count; an exception from reading a
                    // half-built grid just means not yet.
                    return rows.Length == sites && (string)rows[sites - 1].Cells["btnDelete"].Value == "删除"
                        && rows.Where(r => running.Contains(r.Cells["Url"].Value)).All(r => (string)r.Cells["VisitCount"].Value == visits.ToString());
                }
                catch (Exception)
                {
                    return false;
                }
            }, 60);

        }

        private static string[] Counts(string url)
        {
            // Reads VisitCount, NormalCount and IsVisit of one stored site as text, in that order.
            return new[] { "VisitCount", "NormalCount", "IsVisit" }.Select(c => Stored(url)[c].ToString()).ToArray();
        }

        [Fact]
        public void WebCheckCountsAndAlertsOnceOnEachChange()
        {
            // Three running Web sites: one with pages, one with none, and the loopback host
            // answered by the listener below.
            AddSite("www.site-a.example", "Web", 1, 0, 0);
            AddSite("www.down.example", "Web", 1, 0, 0);
            // a site entered as a bare IP, answered on this machine's port 80
            AddSite("127.0.0.1", "Web", 1, 0, 0);
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:80/");
            server.Start();
            AsyncCallback answer = null;
            // Each request gets an empty response and the next one is awaited; exceptions after
            // the listener closes end the loop.
            answer = r => { try { server.EndGetContext(r).Response.Close(); server.BeginGetContext(answer, null); } catch (Exception) { } };
            server.BeginGetContext(answer, null);
            Alerts(true, "admin@site-a.example", true);
            // The mail and request counts are taken now, so later asserts look only at what this
            // fact caused.
            int mails = Helpers.Mails().Length;
            int calls = Helpers.WebLog().Length;
            Func<string[]> callbacks = () => Helpers.WebLog().Skip(calls).Where(l => l.StartsWith("GET http://callback.example/")).ToArray();

            Func<string> shown = Helpers.AnswerMessage(DialogResult.OK);
            // First pass: the down site changes from reachable to not. It gets one log row of type
            // 无法访问 with the 404 in its message, one mail to the configured address, one callback
            // with type=1, a message box and a silver grid row.
            Check(1);
            Assert.Contains("您的网站www.down.example无法访问。\r\n错误信息：", shown());
            // site-a counts a visit and a success and stays reachable; down.example counts only
            // the visit, and its IsVisit drops to 0.
            Assert.Equal(new[] { "1", "1", "1" }, Counts("www.site-a.example"));
            Assert.Equal(new[] { "1", "0", "0" }, Counts("www.down.example"));
            DataRow log = AccessManager.GetLog("www.down.example").Rows.Cast<DataRow>().Single();
            Assert.Equal("无法访问", log["TypeName"]);
            Assert.Contains("404", log["Message"].ToString());
            Assert.Equal(Color.Silver, grid.Rows[1].DefaultCellStyle.BackColor);
            Helpers.Mail mail = Helpers.Mails().Skip(mails).Single();
            Assert.Equal("admin@site-a.example", mail.To);
            Assert.Contains("您的网站www.down.example无法访问", mail.Subject);
            Assert.Equal(new[] { "GET http://callback.example/notify?url=www.down.example&type=1" }, callbacks());

            // still down: nothing more is logged or sent
            shown = Helpers.AnswerMessage(DialogResult.OK);
            Check(2);
            // A null answer means that no message box was shown during this pass.
            Assert.Null(shown());
            Assert.Equal(1, AccessManager.GetLog("所有网站").Rows.Count);
            Assert.Equal(mails + 1, Helpers.Mails().Length);
            Assert.Single(callbacks());

            string site = Path.Combine(Helpers.Sites, "www.down.example");
            Directory.CreateDirectory(site);
            // A page for the down host makes it reachable, so the third pass reports recovery; the
            // folder is removed in finally.
            File.WriteAllText(Path.Combine(site, "index.html"), "<html></html>");
            try
            {
                shown = Helpers.AnswerMessage(DialogResult.OK);
                Check(3);
                Assert.Contains("您的网站www.down.example恢复正常访问。", shown());
            }
            finally
            {
                Directory.Delete(site, true);
            }
            // Three visits but only one success, and IsVisit is back to 1; the loopback site
            // succeeded on all three passes.
            Assert.Equal(new[] { "3", "1", "1" }, Counts("www.down.example"));
            Assert.Single(AccessManager.GetLog("www.down.example").Rows.Cast<DataRow>(), r => r["TypeName"].ToString() == "恢复正常");
            Assert.Contains("恢复正常", Helpers.Mails().Skip(mails + 1).Single().Subject);
            Assert.Equal("GET http://callback.example/notify?url=www.down.example&type=0", callbacks().Last());
            Assert.Equal(Color.White, grid.Rows[1].DefaultCellStyle.BackColor);
            Assert.Equal(new[] { "3", "3", "1" }, Counts("127.0.0.1"));
            server.Close();
        }

        [Fact]
        public void PingCheckCountsSuccessAndLogsAHostThatDoesNotResolve()
        {
            // The loopback host answers the ping, while a name under .invalid never resolves and
            // is logged as 无法访问 like a failed request.
            AddSite("127.0.0.1", "Ping", 1, 0, 0);
            AddSite("www.nowhere.invalid", "Ping", 1, 0, 0);
            Open();
            Check(1);
            Assert.Equal(new[] { "1", "1", "1" }, Counts("127.0.0.1"));
            Assert.Equal(new[] { "1", "0", "0" }, Counts("www.nowhere.invalid"));
            Assert.Equal("无法访问", AccessManager.GetLog("www.nowhere.invalid").Rows[0]["TypeName"]);
        }

        [Fact]
        public void PausedSiteIsNotChecked()
        {
            AddSite("127.0.0.1", "Ping", 1, 0, 0);
            // Status 0 pauses the site: after a pass its counters are still zero, IsVisit stays 1,
            // and the request log has no entry for it.
            AddSite("www.paused.example", "Web", 0, 0, 0);
            Open();
            Check(1);
            Assert.Equal(new[] { "0", "0", "1" }, Counts("www.paused.example"));
            Assert.DoesNotContain(Helpers.WebLog(), l => l.Contains("www.paused.example"));
        }

        [Fact]
        public void MailIsSentOnlyWhenOnAndToAValidAddress()
        {
            int mails = Helpers.Mails().Length;
            // Send reports success as a bool; with SSL off the message goes through.
            Assert.True(SmtpMail.Send("监控主题", "监控正文", "admin@site-a.example", "127.0.0.1", 25, "zzbox", "secret", "monitor@zzbox.example", false));
            // SSL asked for: the stand-in offers none, so nothing is sent
            Assert.False(SmtpMail.Send("监控主题", "监控正文", "admin@site-a.example", "127.0.0.1", 25, "zzbox", "secret", "monitor@zzbox.example", true));
            // Only the first send arrived; its From header carries a fixed display name before the
            // sender address.
            Helpers.Mail mail = Helpers.Mails().Skip(mails).Single();
            Assert.Equal(new[] { "\"站长宝盒网站监控提醒\" <monitor@zzbox.example>", "admin@site-a.example", "监控主题", "监控正文" },
                new[] { mail.From, mail.To, mail.Subject, mail.Body });

            // Three passes over one down site: mail off, then an invalid recipient, then an empty
            // sender. None of them sends, so only the direct send above is counted.
            int id = AddSite("www.down.example", "Web", 1, 0, 0);
            Alerts(false, "admin@site-a.example", false);
            Check(1);
            Alerts(true, "not-an-address", false);
            // Setting IsVisit back to 1 makes this pass see a change from reachable to down again,
            // so it logs and tries to alert.
            AccessManager.UpdateWebSiteVisit(id, 1);
            Check(2);
            // nor without a valid sender, and the check goes on
            MonitorSystemInfo info = AccessManager.GetSystemInfo();
            info.Email = "admin@site-a.example";
            info.SmtpMail = "";
            Assert.True(AccessManager.UpdateSystem(info));
            Open();
            AccessManager.UpdateWebSiteVisit(id, 1);
            Check(3);
            // Each pass logged its change although no mail went out.
            Assert.Equal(3, AccessManager.GetLog("www.down.example").Rows.Count);
            Assert.Equal(mails + 1, Helpers.Mails().Length);
        }

        [Fact]
        public void ThreadControlStartsThreadsAndEndsThemAll()
        {
            // ThreadControl runs each NewThread action on a thread of its own, and Terminate ends
            // all of them.
            ThreadControl control = new ThreadControl();
            int[] ranOn = new int[2];
            CountdownEvent running = new CountdownEvent(2), ended = new CountdownEvent(2);
            for (int i = 0; i < 2; i++)
            {
                // Copies the loop index so each lambda keeps its own slot; the for variable itself
                // is shared by all iterations.
                int n = i;
                control.NewThread(() =>
                {
                    try
                    {
                        ranOn[n] = Thread.CurrentThread.ManagedThreadId;
                        running.Signal();
                        // Sleeps forever, so only Terminate can end the thread; the finally block
                        // signals ended however the thread exits.
                        Thread.Sleep(Timeout.Infinite);
                    }
                    finally
                    {
                        ended.Signal();
                    }
                });
            }
            Assert.True(running.Wait(5000));
            // Neither action ran on the test thread, and the two ran on different threads.
            Assert.DoesNotContain(Thread.CurrentThread.ManagedThreadId, ranOn);
            Assert.NotEqual(ranOn[0], ranOn[1]);
            control.Terminate();
            Assert.True(ended.Wait(5000));
        }
    }
}
