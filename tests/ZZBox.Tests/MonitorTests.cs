/*
 * Drives the 网站监控 tab through ucMonitor's own controls. Each fact stores sites with AddSite, opens
 * the tab with Open, and clicks buttons, grid cells, link labels and menu items. It then checks
 * both the grid and what AccessManager reads back. Open calls Dispose first, so each call replaces
 * the previous window, and xUnit calls Dispose after every fact. Dialogs that a click opens are
 * answered by handlers armed beforehand, since they block the click until closed.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZZBox;

namespace ZZBox.Tests
{
    /// <summary>The 网站监控 tab, driven through ucMonitor's own controls.</summary>
    public partial class MonitorTests : IDisposable
    {
        /// <summary>
        /// host, monitor and grid stay null until Open and are replaced on every Open; the check
        /// facts in the other half of this partial class use them too.
        /// </summary>
        private Form host;
        private ucMonitor monitor;
        private DataGridView grid;

        /// <summary>
        /// Both halves of the partial class share this constructor, so every fact in either starts
        /// with an empty database.
        /// </summary>
        public MonitorTests()
        {
            Helpers.ClearDatabase();
        }

        /// <summary>Opens the tab anew, as at a start of the program, on what is stored now, in a
        /// window of the test's own thread.</summary>
        private void Open()
        {
            // Disposes the previous window, if any, so reopening within one fact leaves a single
            // tab with a single running check timer.
            Dispose();
            host = new Form();
            monitor = new ucMonitor();
            grid = Helpers.Field<DataGridView>(monitor, "gvWebSite");
            host.Controls.Add(monitor);
            host.Show();
        }

        public void Dispose()
        {
            // monitor is null when the fact never opened the tab; host is always set together with
            // it, so this one check covers both.
            if (monitor != null)
            {
                Helpers.Field<Timer>(monitor, "timerCheck").Stop();
                host.Dispose();
            }
        }

        /// <summary>
        /// Because UpdateWebsiteCount adds, visits and successes become the stored counts only
        /// because the row is new.
        /// </summary>
        public static int AddSite(string url, string type, int status, int visits, int successes)
        {
            MonitorWebSiteInfo info = new MonitorWebSiteInfo();
            info.Url = url;
            info.Type = type;
            info.Status = status;
            Assert.True(AccessManager.AddWebSite(info));
            int id = AccessManager.GetWebSiteInfo(url).WebSiteID;
            Assert.True(AccessManager.UpdateWebsiteCount(id, visits, successes));
            return id;
        }

        private string Cell(int row, string column)
        {
            // Values are read as text, so numbers compare as strings such as "9".
            return grid.Rows[row].Cells[column].Value.ToString();
        }

        private void ClickCell(int row, string column)
        {
            // Calls the grid's protected OnCellContentClick, as a click on a button cell would,
            // since DataGridView has no public way to click a cell.
            Helpers.Call(grid, "OnCellContentClick", new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        private void ClickLink(string name)
        {
            LinkLabel link = Helpers.Field<LinkLabel>(monitor, name);
            // Raises a click on the label's first link the same way, through the protected
            // OnLinkClicked.
            Helpers.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        private static DataRow Stored(string url)
        {
            // Single fails the fact if the URL is missing or stored twice.
            return AccessManager.GetWebSite().Rows.Cast<DataRow>().Single(r => r["Url"].ToString() == url);
        }

        [Fact]
        public void AddStoresAValidSitePausedAndRefusesAnInvalidOne()
        {
            Open();
            // A valid host with type Ping is stored paused (Status 0) with IsVisit 1, and the grid
            // shows 停止 with a 开始 button.
            Helpers.Field<TextBox>(monitor, "txtUrl").Text = "www.site-a.example";
            Helpers.Field<ComboBox>(monitor, "cbbType").SelectedItem = "Ping";
            Func<string> shown = Helpers.AnswerMessage(DialogResult.OK);
            Helpers.Field<Button>(monitor, "btnAdd").PerformClick();
            Assert.Contains("成功添加新站点", shown());
            MonitorWebSiteInfo info = AccessManager.GetWebSiteInfo("www.site-a.example");
            Assert.Equal(new object[] { "Ping", 0, 1 }, new object[] { info.Type, info.Status, info.IsVisit });
            Assert.Equal(new[] { "www.site-a.example", "停止", "开始" }, new[] { Cell(0, "Url"), Cell(0, "StatusName"), Cell(0, "btnStatus") });

            // An address with a scheme and an empty one get the same refusal, and the count stays
            // at the one site added.
            foreach (string bad in new[] { "http://www.site-b.example", "" })
            {
                Helpers.Field<TextBox>(monitor, "txtUrl").Text = bad;
                shown = Helpers.AnswerMessage(DialogResult.OK);
                Helpers.Field<Button>(monitor, "btnAdd").PerformClick();
                Assert.Contains("网址不要带http://", shown());
            }
            Assert.Equal(1, AccessManager.GetWebSiteCount(-1));
        }

        [Fact]
        public void GridShowsStateCountsAndOnlineRate()
        {
            // 9 visits with 7 successes show as 78%, since 7/9 is about 0.778 and rounds to the
            // nearest percent; the site with no visits shows 0%.
            AddSite("www.site-a.example", "Web", 1, 9, 7);
            int down = AddSite("www.down.example", "Ping", 0, 0, 0);
            // IsVisit 0 makes the second row silver, while a reachable row is white.
            AccessManager.UpdateWebSiteVisit(down, 0);
            Open();
            string[] columns = { "StatusName", "Type", "VisitCount", "NormalCount", "Online", "btnStatus" };
            Assert.Equal(new[] { "运行", "Web", "9", "7", "78%", "暂停" }, columns.Select(c => Cell(0, c)));
            Assert.Equal(new[] { "停止", "Ping", "0", "0", "0%", "开始" }, columns.Select(c => Cell(1, c)));
            Assert.Equal(Color.White, grid.Rows[0].DefaultCellStyle.BackColor);
            Assert.Equal(Color.Silver, grid.Rows[1].DefaultCellStyle.BackColor);
            // The IsVisit cell's value differs between the reachable row and the down row.
            Assert.NotSame(grid.Rows[0].Cells["IsVisit"].Value, grid.Rows[1].Cells["IsVisit"].Value);
        }

        [Fact]
        public void RunButtonStartsWithClearedCountersAndPausesKeepingThem()
        {
            int id = AddSite("www.site-a.example", "Web", 0, 3, 2);
            Open();
            // Starting clears both counters, and the button turns to 暂停.
            ClickCell(0, "btnStatus");
            Assert.Equal(new[] { "1", "0", "0" }, new[] { "Status", "VisitCount", "NormalCount" }.Select(c => Stored("www.site-a.example")[c].ToString()));
            Assert.Equal("暂停", Cell(0, "btnStatus"));

            // Counts gathered while running (2 and 1 added to zero) survive the pause, which only
            // sets Status back to 0.
            AccessManager.UpdateWebsiteCount(id, 2, 1);
            ClickCell(0, "btnStatus");
            Assert.Equal(new[] { "0", "2", "1" }, new[] { "Status", "VisitCount", "NormalCount" }.Select(c => Stored("www.site-a.example")[c].ToString()));
            Assert.Equal("开始", Cell(0, "btnStatus"));
        }

        [Fact]
        public void DeleteAndClearAskFirst()
        {
            AddSite("www.site-a.example", "Web", 0, 0, 0);
            AddSite("www.site-b.example", "Web", 0, 0, 0);
            AddSite("www.site-c.example", "Web", 0, 0, 0);
            Open();
            // The first answer, No, must leave everything; Yes then deletes the first row's site
            // and the grid is rebuilt without it.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                Func<string> asked = Helpers.AnswerMessage(answer);
                ClickCell(0, "btnDelete");
                Assert.Contains("确认删除该网站", asked());
            }
            Assert.Equal(new[] { "www.site-b.example", "www.site-c.example" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Url"].Value.ToString()));
            Assert.Null(AccessManager.GetWebSiteInfo("www.site-a.example"));

            // Same for clearing: No keeps both sites, which the loop's top checks again, and Yes
            // removes them all and empties the grid.
            foreach (DialogResult answer in new[] { DialogResult.No, DialogResult.Yes })
            {
                Assert.Equal(2, AccessManager.GetWebSiteCount(-1));
                Func<string> asked = Helpers.AnswerMessage(answer);
                ClickLink("linkClear");
                Assert.Contains("确定清空所有网站", asked());
            }
            Assert.Equal(0, AccessManager.GetWebSiteCount(-1));
            Assert.Equal(0, grid.Rows.Count);
        }

        [Fact]
        public void ContextMenuStartsPausesAndImports()
        {
            AddSite("www.site-a.example", "Web", 0, 3, 2);
            AddSite("www.site-b.example", "Web", 1, 5, 4);
            Open();
            ContextMenuStrip menu = grid.ContextMenuStrip;
            // The menu order matters, because the clicks below use indexes 0 to 2.
            Assert.Equal(new[] { "全部开始", "全部暂停", "导入网站", "官方网站" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));

            // 全部开始 starts the paused site and clears its counts, while the running site keeps its
            // 5 and 4.
            menu.Items[0].PerformClick();
            Assert.Equal(new[] { "1", "0", "0" }, new[] { "Status", "VisitCount", "NormalCount" }.Select(c => Stored("www.site-a.example")[c].ToString()));
            Assert.Equal(new[] { "1", "5", "4" }, new[] { "Status", "VisitCount", "NormalCount" }.Select(c => Stored("www.site-b.example")[c].ToString()));
            // 全部暂停 pauses every site, leaving none with status 1.
            menu.Items[1].PerformClick();
            Assert.Equal(0, AccessManager.GetWebSiteCount(1));

            string file = Path.Combine(Path.GetTempPath(), "zzbox-import.txt");
            // The file lists a site already stored and another one twice, with a trailing newline;
            // only one new site is added, making three.
            File.WriteAllText(file, "www.site-b.example\nwww.site-c.example\nwww.site-c.example\n");
            // The handler fills the empty file-name combo box of the open-file dialog and presses
            // Open, since the dialog blocks the menu click until closed.
            Func<string> answered = Helpers.Answer("DialogForm", dialog =>
            {
                Control[] controls = dialog.Controls.Cast<Control>().ToArray();
                controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = file;
                controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            });
            menu.Items[2].PerformClick();
            Assert.NotNull(answered());
            Assert.Equal(3, AccessManager.GetWebSiteCount(-1));
            // An imported site is stored paused with type Web.
            Assert.Equal(new[] { "0", "Web" }, new[] { "Status", "Type" }.Select(c => Stored("www.site-c.example")[c].ToString()));
            Assert.Equal(3, grid.Rows.Count);
            File.Delete(file);
        }

        [Fact]
        public void ConfigShowsSavesAndRestartsTheTimer()
        {
            // Fields set before the dialog opens must show in it and survive the save unless the
            // dialog changes them: the SMTP host and mobile keep their values, and SSL is shown
            // checked and saved unchecked.
            MonitorSystemInfo before = new MonitorSystemInfo();
            before.Smtp = "127.0.0.1";
            before.Mobile = "13800000000";
            before.Ssl = true;
            Assert.True(AccessManager.UpdateSystem(before));
            Open();
            string smtpShown = null;
            bool sslShown = false;
            // The handler runs while frmMonitorConfig is shown modally: it reads the shown values,
            // edits others and saves.
            Func<string> answered = Helpers.Answer("frmMonitorConfig", dialog =>
            {
                smtpShown = Helpers.Field<TextBox>(dialog, "txtSmtp").Text;
                sslShown = Helpers.Field<CheckBox>(dialog, "chkSsl").Checked;
                Helpers.Field<NumericUpDown>(dialog, "numCheckTime").Value = 3;
                Helpers.Field<CheckBox>(dialog, "chkSendEmail").Checked = true;
                Helpers.Field<TextBox>(dialog, "txtEmail").Text = "admin@site-a.example";
                Helpers.Field<TextBox>(dialog, "txtInterface").Text = "http://callback.example/?u={url}&t={type}";
                Helpers.Field<CheckBox>(dialog, "chkSsl").Checked = false;
                Helpers.Field<Button>(dialog, "btnSave").PerformClick();
            });
            ClickLink("linkConfig");
            Assert.NotNull(answered());
            Assert.Equal("127.0.0.1", smtpShown);
            Assert.True(sslShown);

            MonitorSystemInfo saved = AccessManager.GetSystemInfo();
            Assert.Equal(new object[] { 3, true, "admin@site-a.example", "http://callback.example/?u={url}&t={type}", "127.0.0.1", "13800000000", false },
                new object[] { saved.CheckTime, saved.IsSendEmail, saved.Email, saved.Interface, saved.Smtp, saved.Mobile, saved.Ssl });
            // Saving restarts the timer with the new minutes in milliseconds: 3 × 60 × 1000 =
            // 180000.
            Assert.Equal(3 * 60 * 1000, Helpers.Field<Timer>(monitor, "timerCheck").Interval);
        }

        [Fact]
        public void LogDialogListsNewestFirstAndDeletes()
        {
            AddSite("www.site-a.example", "Web", 0, 0, 0);
            AddSite("www.site-b.example", "Web", 0, 0, 0);
            // Each log row is one minute later than the one before, so the third write (site-a) is
            // the newest and time ends up holding its timestamp.
            DateTime time = new DateTime(2026, 3, 4, 5, 6, 7);
            foreach (string url in new[] { "www.site-a.example", "www.site-b.example", "www.site-a.example" })
            {
                MonitorLogInfo info = new MonitorLogInfo();
                info.Url = url;
                info.Type = 2;
                info.Message = "down";
                info.InsertedTime = time = time.AddMinutes(1);
                AccessManager.AddLog(info);
            }
            string[] choices = null, all = null, one = null;
            int left = -1;
            // All reads and clicks happen inside the handler because frmMonitorLog is modal; the
            // results go to locals for the asserts after it closes.
            Func<string> answered = Helpers.Answer("frmMonitorLog", dialog =>
            {
                ComboBox cbbUrl = Helpers.Field<ComboBox>(dialog, "cbbUrl");
                DataGridView gvLog = Helpers.Field<DataGridView>(dialog, "gvLog");
                Func<string[]> shown = () => gvLog.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Url"].Value + " " + r.Cells["InsertedTime"].Value + " " + r.Cells["TypeName"].Value).ToArray();
                choices = cbbUrl.Items.Cast<string>().ToArray();
                all = shown();
                // Index 1 is the first stored site, site-a, whose two rows fill the grid.
                cbbUrl.SelectedIndex = 1;
                one = shown();
                // The confirmation is answered Yes, so site-a's rows go; selecting index 0 again
                // reloads every site and leaves site-b's one row.
                Helpers.AnswerMessage(DialogResult.Yes);
                Helpers.Field<Button>(dialog, "btnDelete").PerformClick();
                cbbUrl.SelectedIndex = 0;
                left = gvLog.Rows.Count;
                dialog.Close();
            });
            Open();
            ClickLink("linkLog");
            Assert.NotNull(answered());
            // The list starts with 所有网站, followed by the stored sites in the order GetWebSite
            // returns them.
            Assert.Equal(new[] { "所有网站", "www.site-a.example", "www.site-b.example" }, choices);
            Assert.Equal(new[] { "www.site-a.example", "www.site-b.example", "www.site-a.example" }, all.Select(r => r.Split(' ')[0]));
            // The newest row is first and ends with its time and the 无法访问 name of type 2.
            Assert.EndsWith(time + " 无法访问", all[0]);
            Assert.Equal(2, one.Length);
            Assert.Equal(1, left);
        }
    }
}
