/*
 * Shows the monitored sites in a grid and checks the running ones on a timer. The constructor
 * loads the icons, fills the grid from AccessManager, reads the settings and starts timerCheck
 * with an interval of CheckTime minutes. Each tick starts a worker thread for MonitorWebsite
 * unless a pass is still going, which the shared isChecking flag records. The worker requests or
 * pings each site, updates its counts, and calls Log only when reachability differs from the
 * stored IsVisit. Log writes the entry, stores the new IsVisit and, as the settings say, sends
 * mail, calls a callback URL or shows a box; grid buttons and the menu change status, import or
 * delete sites.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Net;
using System.Threading;
using System.Reflection;
using System.IO;
using System.Drawing.Imaging;
using System.Drawing;

namespace ZZBox
{
    public partial class ucMonitor : UserControl
    {       
        /// <summary>
        /// web1, myurls and urlid serve timerGo_Tick, which loads the entries of myurls into web1
        /// one after another, with urlid as the position of the next one.
        /// </summary>
        private WebBrowser web1 = new WebBrowser();
        private List<string> myurls = new List<string>();
        private MonitorSystemInfo systemConfig;
        private System.Windows.Forms.Timer timerCheck = new System.Windows.Forms.Timer();
        private int urlid;
        /// <summary>
        /// Written on the worker thread at the end of a pass and read on the UI thread by each
        /// tick, hence volatile; the Forms timer ticks on the UI thread, so only the worker needs
        /// this guard.
        /// </summary>
        private volatile bool isChecking;
        /// <summary>
        /// One Image instance of each kind is loaded once and put into the IsVisit cell of every
        /// row.
        /// </summary>
        private Image IconStart;
        private Image IconStop;

        public ucMonitor()
        {
            // Turned off as in ucLink. MonitorWebsite runs on a worker thread and rebuilds
            // gvWebSite through Invoke, on the UI thread.
            Control.CheckForIllegalCrossThreadCalls = false;

            InitializeComponent();
            BindIcon();
            BindWebSite();
            BindStatus();
            // The settings must be loaded before timerCheck.Interval is set below, because that
            // line reads systemConfig.
            GetSystemConfig();
            // cbbType is a DropDownList, so the user can change this choice but not clear it, and
            // btnAdd_Click finds SelectedItem set.
            cbbType.SelectedItem = "Web";

            // CheckTime is in minutes: a value of 5 gives 5 × 1000 × 60 = 300000 ms between
            // passes.
            timerCheck.Interval = systemConfig.CheckTime * 1000 * 60;
            timerCheck.Enabled = true;
            timerCheck.Tick += new EventHandler(timerCheck_Tick);
            timerCheck.Start();
        }

        private void BindIcon()
        {
            // The streams stay open, because a Bitmap built from a stream needs that stream for as
            // long as the Bitmap lives.
            Stream imageStreamStart = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZZBox.Resources.start.png");
            IconStart = new Bitmap(imageStreamStart);

            Stream imageStreamStop = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZZBox.Resources.stop.png");
            IconStop = new Bitmap(imageStreamStop);
        }

        private void GetSystemConfig()
        {
            systemConfig = AccessManager.GetSystemInfo();
        }

        #region 本窗体使用的方法
        private void BindStatus()
        {
            AccessManager.GetWebSiteCount(-1);
            AccessManager.GetWebSiteCount(1);
            AccessManager.GetWebSiteCount(0);
        }
        private void BindWebSite()
        {
            try
            {
                // The grid is rebuilt from scratch on each call, so rows of deleted sites vanish
                // and counts written by the worker show up.
                gvWebSite.Rows.Clear();
                DataTable dt = AccessManager.GetWebSite();
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    DataGridViewRow dr = new DataGridViewRow();
                    int j = gvWebSite.Rows.Add(dr);
                    // IsVisit "0" marks a site found unreachable: its row turns silver and gets
                    // the stop icon further down.
                    if (dt.Rows[i]["IsVisit"].ToString() == "0")
                    {
                        gvWebSite.Rows[j].DefaultCellStyle.BackColor = Color.Silver;
                    }
                    else
                    {
                        gvWebSite.Rows[j].DefaultCellStyle.BackColor = Color.White;
                    }
                    // Status "0" means paused, shown as red "停止"; any other value shows green "运行"
                    // and a "暂停" button.
                    if (dt.Rows[i]["Status"].ToString() == "0")
                    {
                        gvWebSite.Rows[j].Cells["StatusName"].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        gvWebSite.Rows[j].Cells["StatusName"].Style.ForeColor = Color.Green;

                    }
                    // The hidden WebSiteID and Status cells carry what the click handler needs to
                    // update or delete this site.
                    gvWebSite.Rows[j].Cells["WebSiteID"].Value = dt.Rows[i]["WebSiteID"];
                    gvWebSite.Rows[j].Cells["Status"].Value = dt.Rows[i]["Status"];
                    gvWebSite.Rows[j].Cells["StatusName"].Value = dt.Rows[i]["Status"].ToString() == "0" ? "停止" : "运行";
                    gvWebSite.Rows[j].Cells["IsVisit"].Value = dt.Rows[i]["IsVisit"].ToString() == "0" ? IconStop : IconStart;
                    gvWebSite.Rows[j].Cells["Url"].Value = dt.Rows[i]["Url"].ToString();
                    gvWebSite.Rows[j].Cells["Type"].Value = dt.Rows[i]["Type"].ToString();
                    gvWebSite.Rows[j].Cells["VisitCount"].Value = dt.Rows[i]["VisitCount"].ToString();
                    gvWebSite.Rows[j].Cells["NormalCount"].Value = dt.Rows[i]["NormalCount"].ToString();
                    // A VisitCount of "0" is caught first so the division below never divides by
                    // zero.
                    if (dt.Rows[i]["VisitCount"].ToString() == "0")
                    {
                        gvWebSite.Rows[j].Cells["Online"].Value = "0%";
                    }
                    else
                    {
                        // The rate is NormalCount / VisitCount rounded to two places: 7 of 9 gives
                        // 0.777…, rounded 0.78, times 100 is 78, shown as "78%".
                        decimal tmpOnline = Convert.ToDecimal(dt.Rows[i]["NormalCount"].ToString()) / Convert.ToDecimal(dt.Rows[i]["VisitCount"].ToString());
                        int tmpOnline2 = (int)(Math.Round(tmpOnline, 2) * 100);
                        gvWebSite.Rows[j].Cells["Online"].Value = tmpOnline2 + "%";
                    }
                    gvWebSite.Rows[j].Cells["btnStatus"].Value = dt.Rows[i]["Status"].ToString() == "0" ? "开始" : "暂停";
                    gvWebSite.Rows[j].Cells["btnUpdate"].Value = "修改";
                    gvWebSite.Rows[j].Cells["btnDelete"].Value = "删除";
                }
                // With more than 15 sites one empty row is added after them; it has no WebSiteID,
                // so the webSiteid > 0 check in the click handler passes over it when the -1
                // default applies.
                if (dt.Rows.Count > 15)
                {
                    gvWebSite.Rows.Add(1);
                }
            }
            catch
            { }
        }
        #endregion

        #region 定时器
        /// <summary>
        /// A tick that comes while the last pass still runs is skipped, so a slow pass of several
        /// 20-second timeouts never overlaps the next one and counts no site twice.
        /// </summary>
        private void timerCheck_Tick(object sender, EventArgs e)
        {
            if (isChecking)
            {
                return;
            }
            isChecking = true;
            Thread threadMonitor = new Thread(new ThreadStart(MonitorWebsite));
            threadMonitor.Start();
        }

        private void MonitorWebsite()
        {
            // Fetches the sites for argument 1, the same value the row button writes as Status
            // when a site is set running.
            DataTable dt = AccessManager.GetWebSite(1);
            if (dt != null)
            {
                for (int j = 0; j < dt.Rows.Count; j++)
                {
                    int websiteid = Utils.StrToInt(dt.Rows[j]["WebSiteID"], -1);
                    string url = dt.Rows[j]["Url"].ToString();
                    string type = dt.Rows[j]["Type"].ToString();
                    // isvisit is read once per pass from the stored row; comparing the result with
                    // it lets Log run only when a site goes down or comes back, not on every
                    // check.
                    bool isvisit = dt.Rows[j]["IsVisit"].ToString() == "1" ? true : false;
                    try
                    {
                        if (type == "Web")
                        {
                            // An address without a scheme, a bare IP too, gets http:// so that
                            // WebRequest.Create has a full URL.
                            if (!url.Contains("http://") && !url.Contains("https://"))
                            {
                                url = "http://" + url;
                            }
                            WebRequest myRequest = WebRequest.Create(url);
                            // 20000 ms, so one silent site can hold the pass for 20 seconds before
                            // it counts as down.
                            myRequest.Timeout = 20000;
                            // GetResponse throws for an HTTP error status as well as for network
                            // failures, so both reach the catch below and count as a failure.
                            myRequest.GetResponse().Close();
                            if (!isvisit) //重新打开网页
                            {
                                Log(websiteid, dt.Rows[j]["Url"].ToString(), 1, "恢复正常访问");
                            }
                            // The third argument is 1 for a reachable site and 0 for one that
                            // failed, here and in the other branches.
                            AccessManager.UpdateWebsiteCount(websiteid, 1, 1);
                        }
                        else
                        {
                            System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();
                            if (!Utils.IsValidIP(url))
                            {
                                // Ping needs a host name, so the scheme and any path after the
                                // host are removed.
                                url = url.Replace("http://", "").Replace("https://", "").Split('/')[0];
                            }
                            System.Net.NetworkInformation.PingReply pingReply;
                            using (ping)
                            {
                                // Send throws when the host name cannot be resolved, which the
                                // catch below counts as a failure, like a reply other than
                                // Success.
                                pingReply = ping.Send(url);
                            }
                            if (pingReply.Status == System.Net.NetworkInformation.IPStatus.Success)//能够ping通
                            {
                                if (!isvisit) //重新打开网页
                                {
                                    Log(websiteid, dt.Rows[j]["Url"].ToString(), 1, "恢复正常访问");
                                }
                                AccessManager.UpdateWebsiteCount(websiteid, 1, 1);
                            }
                            else
                            {
                                if (isvisit)
                                {
                                    Log(websiteid, dt.Rows[j]["Url"].ToString(), 0, "无法ping通网址/IP");
                                }
                                AccessManager.UpdateWebsiteCount(websiteid, 1, 0);
                            }
                        }                        
                    }
                    catch (Exception ex)
                    {
                        if (isvisit)
                        {
                            // Only a site that was reachable before logs the exception text,
                            // passed through Utils.ChkSQL; a site already down just gets its count
                            // updated.
                            Log(websiteid, dt.Rows[j]["Url"].ToString(), 0, Utils.ChkSQL(ex.Message));
                        }
                        AccessManager.UpdateWebsiteCount(websiteid, 1, 0);
                    }
                }
            }
            // From here the next tick may start a new pass.
            isChecking = false;
            // Runs even when dt is null, so the grid is rebuilt after every tick, on the UI thread.
            this.Invoke(new MethodInvoker(BindWebSite));
        }

        /// <summary>
        /// Called from Log, so it runs on the worker thread during a pass.
        /// </summary>
        private void SendMail(string email, string subject, string body)
        {
            // Mail is sent only when the address and the sender are valid and SMTP host, user name
            // and password are all non-empty. Without one of them, nothing is sent and no error is
            // shown.
            if (Utils.IsValidEmail(email) && Utils.IsValidEmail(systemConfig.SmtpMail) && systemConfig.Smtp.Length > 0 && systemConfig.UserName.Length > 0 && systemConfig.Password.Length > 0)
            {
                SmtpMail.Send(subject, body, email, systemConfig.Smtp, systemConfig.Port, systemConfig.UserName, systemConfig.Password, systemConfig.SmtpMail, systemConfig.Ssl);
            }
        }

        /// <summary>
        /// Errors are swallowed because Log runs inside the pass's try block: without this, a
        /// failing callback would be counted as a failure of the monitored site.
        /// </summary>
        private void UseInterface(string url)
        {
            try
            {
                WebRequest reqFP = WebRequest.Create(url);
                WebResponse wp = reqFP.GetResponse();
                wp.Close();
            }
            catch { }
        }
        /// <summary>
        /// The box waits on a thread of its own, so the pass goes on and the next tick is not
        /// skipped while it is open.
        /// </summary>
        private void MessageShow(string message)
        {
            new Thread(delegate() { MessageBox.Show(message); }).Start();
        }

        /// <summary>
        /// urlid wraps to 0 after the last entry: with three URLs it goes 0, 1, 2, 0.
        /// </summary>
        private void timerGo_Tick(object sender, EventArgs e)
        {
            string url = myurls[urlid];
            web1.Url = new Uri(url);
            if (urlid + 1 == myurls.Count)
            {
                urlid = 0;
            }
            else
            {
                urlid++;
            }
        }
        #endregion

        #region 日志记录
        private void Log(int websiteid, string url, int status, string message)
        {
            #region 监控异常
            // Status 0 records the site going down: log Type 2, IsVisit 0 and callback {type}=1;
            // the else branch records recovery with Type 1, IsVisit 1 and {type}=0.
            if (status == 0)
            {
                MonitorLogInfo info = new MonitorLogInfo();
                info.Url = url;
                info.Type = 2;
                info.Message = message;
                info.InsertedTime = DateTime.Now;
                AccessManager.AddLog(info);
                // The stored IsVisit is what the next pass reads as isvisit, so the change is
                // reported once, not on every tick while it lasts.
                AccessManager.UpdateWebSiteVisit(websiteid, 0);

                if (systemConfig.IsSendEmail)
                {
                    string emailsubject = "【站长宝盒】您的网站" + url + "无法访问";
                    string emailbody = "您的网站" + url + "于" + info.InsertedTime + "无法访问。\r\n错误信息：" + info.Message + " \r\n感谢您使用站长宝盒监控您的网站，请关注软件最新版http://www.webmaster-box.example/";
                    SendMail(systemConfig.Email, emailsubject, emailbody);
                }
                if (systemConfig.IsInterface)
                {
                    // The URL is escaped, so one that holds & or ? keeps the callback's query string.
                    string interFace = systemConfig.Interface.Replace("{url}", Uri.EscapeDataString(url)).Replace("{type}", "1");
                    UseInterface(interFace);
                }
                if (systemConfig.IsMessageShow)
                {
                    MessageShow("您的网站" + url + "无法访问。\r\n错误信息：" + message);
                }
            }
            #endregion
            #region 重新监控
            else
            {
                MonitorLogInfo info = new MonitorLogInfo();
                info.Url = url;
                info.Type = 1;
                info.Message = message;
                info.InsertedTime = DateTime.Now;
                AccessManager.AddLog(info);
                AccessManager.UpdateWebSiteVisit(websiteid, 1);
                if (systemConfig.IsSendEmail)
                {
                    string emailsubject = "【站长宝盒监控预警】您的网站" + url + "恢复正常";
                    string emailbody = "您的网站" + url + "于" + info.InsertedTime + "恢复正常访问。\r\n感谢您使用站长宝盒监控您的网站，请关注软件最新版http://www.webmaster-box.example/";
                    SendMail(systemConfig.Email, emailsubject, emailbody);
                }

                if (systemConfig.IsInterface)
                {
                    string interFace = systemConfig.Interface.Replace("{url}", Uri.EscapeDataString(url)).Replace("{type}", "0");
                    UseInterface(interFace);
                }
                if (systemConfig.IsMessageShow)
                {
                    MessageShow("您的网站" + url + "恢复正常访问。");
                }
            }
            #endregion
        }
        #endregion

        #region 事件
        private void menuAllStart_Click(object sender, EventArgs e)
        {
            // Counts are reset before the sites are set running, as the row start button does for
            // one site; here -1 is passed in place of a site id.
            AccessManager.ClearWebsiteCount(-1);
            if (AccessManager.UpdateWebSiteAllStatus(1))
            {
                BindWebSite();
                BindStatus();
            }
        }

        private void menuAllStop_Click(object sender, EventArgs e)
        {
            // Stopping leaves the counts in place; they are reset only when a site is started
            // again.
            if (AccessManager.UpdateWebSiteAllStatus(0))
            {
                BindWebSite();
                BindStatus();
            }
        }

        private void menuImport_Click(object sender, EventArgs e)
        {
            OpenFileDialog OpenFileDialog1 = new OpenFileDialog();
            OpenFileDialog1.Title = "选择文件";
            OpenFileDialog1.Filter = "txt files (*.txt)|*.txt";
            OpenFileDialog1.FilterIndex = 1;
            OpenFileDialog1.RestoreDirectory = true;
            if (OpenFileDialog1.ShowDialog() == DialogResult.OK)
            {
                string file = OpenFileDialog1.FileName;
                using (StreamReader sr = new StreamReader(file))
                {
                    String line;
                    while ((line = sr.ReadLine()) != null)
                    {
                        // Empty lines and lines that already exist are skipped, so importing the
                        // same file again adds nothing. New sites are added with Status 0, so they
                        // start paused.
                        if (!string.IsNullOrWhiteSpace(line) && AccessManager.GetWebSiteInfo(line) == null)
                        {
                            MonitorWebSiteInfo siteinfo = new MonitorWebSiteInfo();
                            siteinfo.Url = line;
                            siteinfo.Type = "Web";
                            siteinfo.IsVisit = 1;
                            siteinfo.Status = 0;
                            AccessManager.AddWebSite(siteinfo);
                        }
                    }
                }
                // One rebuild after the whole file is read, not one per added site.
                BindWebSite();
            }
        }
        private void linkConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmMonitorConfig frmmonitorconfig = new frmMonitorConfig();
            if (frmmonitorconfig.ShowDialog() == DialogResult.OK)
            {
                // The new settings are loaded before the interval is set again from CheckTime;
                // Stop then Start restarts the countdown from the new interval.
                GetSystemConfig();
                timerCheck.Stop();
                timerCheck.Interval = systemConfig.CheckTime * 1000 * 60;
                timerCheck.Start();
            }
        }

        private void menuOfficialSite_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("http://www.webmaster-box.example/");
        }

        private void linkLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmMonitorLog frmlog = new frmMonitorLog();            
            frmlog.ShowDialog();
        }

      

        private void gvWebSite_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks on data rows count; a header click has RowIndex -1.
            if (gvWebSite.Columns[e.ColumnIndex] is DataGridViewLinkColumn && e.RowIndex != -1)
            {
                string columnname = gvWebSite.Columns[e.ColumnIndex].Name;
                string url = gvWebSite.Rows[e.RowIndex].Cells["Url"].Value.ToString();
            }
            else if (gvWebSite.Columns[e.ColumnIndex] is DataGridViewButtonColumn && e.RowIndex != -1)
            {
                string columnname = gvWebSite.Columns[e.ColumnIndex].Name;
                int webSiteid = Utils.StrToInt(gvWebSite.Rows[e.RowIndex].Cells["WebSiteID"].Value, -1);
                if (webSiteid > 0)
                {
                    switch (columnname)
                    {
                        case "btnStatus":
                            // Status comes from the hidden cell, which this handler updates
                            // itself, so a second click toggles back without a rebuild.
                            int status = Utils.StrToInt(gvWebSite.Rows[e.RowIndex].Cells["Status"].Value, 0);
                            if (status == 0)
                            {
                                // A site being started has its counts reset in the database first,
                                // and the row's count cells are set to 0 to match.
                                AccessManager.ClearWebsiteCount(webSiteid);
                                if (AccessManager.UpdateWebSiteStatus(webSiteid, 1))
                                {
                                    gvWebSite.Rows[e.RowIndex].Cells["Status"].Value = 1;
                                    gvWebSite.Rows[e.RowIndex].Cells["StatusName"].Style.ForeColor = Color.Green;
                                    // The row is updated in place with symbol labels; the next
                                    // BindWebSite writes the text labels "运行" or "停止" again.
                                    gvWebSite.Rows[e.RowIndex].Cells["StatusName"].Value = "▲";
                                    gvWebSite.Rows[e.RowIndex].Cells["btnStatus"].Value = "暂停";
                                    gvWebSite.Rows[e.RowIndex].Cells["VisitCount"].Value = 0;
                                    gvWebSite.Rows[e.RowIndex].Cells["NormalCount"].Value = 0;
                                    gvWebSite.Rows[e.RowIndex].Cells["Online"].Value = "0%";
                                }
                            }
                            else
                            {
                                if (AccessManager.UpdateWebSiteStatus(webSiteid, 0))
                                {
                                    gvWebSite.Rows[e.RowIndex].Cells["Status"].Value = 0;
                                    gvWebSite.Rows[e.RowIndex].Cells["StatusName"].Style.ForeColor = Color.Red;
                                    gvWebSite.Rows[e.RowIndex].Cells["StatusName"].Value = "〓";
                                    gvWebSite.Rows[e.RowIndex].Cells["btnStatus"].Value = "开始";
                                }
                            }
                            break;
                        case "btnDelete":
                            if (MessageBox.Show("确认删除该网站？", "网站删除操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            {
                                // The row is removed only if the database delete reports success,
                                // so grid and database stay in step.
                                if (AccessManager.DeleteWebSite(webSiteid))
                                {
                                    gvWebSite.Rows.RemoveAt(e.RowIndex);
                                }
                            }
                            break;
                    }
                    // Runs after every button click that has a valid site id, including clicks on
                    // a column with no case here.
                    BindStatus();
                }
            }
        }




        #endregion

        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!Utils.IsURL(txtUrl.Text))
            {
                MessageBox.Show("请输入正确的URL地址，网址不要带http://", "错误信息");
                return;
            }
            MonitorWebSiteInfo info = new MonitorWebSiteInfo();
            info.Url = txtUrl.Text;
            // The check type is stored as the combo text, "Web" or "Ping", the same strings
            // MonitorWebsite compares against.
            info.Type = cbbType.SelectedItem.ToString();
            if (AccessManager.AddWebSite(info))
            {
                MessageBox.Show("成功添加新站点！", "成功信息");
                BindWebSite();
            }
        }

        private void linkClear_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (MessageBox.Show("确定清空所有网站?", "提示", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                // Deletes all sites after confirmation and rebuilds the grid, which then has no
                // rows.
                AccessManager.DeleteWebSites();
                BindWebSite();
            }
        }

    }
}
