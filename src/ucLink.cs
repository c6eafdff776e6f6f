/*
 * Takes a site address, lists the distinct outside domains its page links to, and fills a grid
 * with figures for each of them. The 开始 button checks the address, saves it to history, clears the
 * grid and the shared urls list, and starts Query on a worker thread. Query fetches the page,
 * collects the link domains, adds one numbered row per domain on the UI thread, then starts one
 * GetInfo thread per row, a second apart. Each GetInfo fills five groups of cells for its row in
 * order and advances the shared progress bar once per group.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Web;
using System.Text.RegularExpressions;
using System.Threading;

namespace ZZBox
{
    /// <summary>
    /// 友情链接控件
    /// </summary>
    public partial class ucLink : UserControl
    {
        #region private fields
        /// <summary>
        /// Distinct outside domains from the queried page. A domain's position in this list is the
        /// row index handed to its GetInfo worker.
        /// </summary>
        private List<string> urls = new List<string>();
        /// <summary>
        /// Parameterless delegate used to run grid and progress-bar updates through Invoke.
        /// </summary>
        private delegate void InvokeHandler();

        /// <summary>
        /// Thread running Query for the latest press of 开始. It stays null until the first query.
        /// </summary>
        Thread t;
        /// <summary>
        /// 需要查询网址
        /// </summary>
        private string url;
        #endregion

        public ucLink()
        {
            // Turns off the cross-thread check, because Query enables the grid and GetInfo reads its
            // row from worker threads; rows, cells and the progress bar are set through Invoke.
            Control.CheckForIllegalCrossThreadCalls = false;
            InitializeComponent();
            // Fills the address box from saved history, one item per row's Domain value. A null
            // table leaves the box empty.
            DataTable dt = AccessManager.GetHistory();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cbbUrl.Items.Add(dt.Rows[i]["Domain"]);
                }
            }
        }

        private void btnQuery_Click(object sender, EventArgs e)
        {
            // Rejects input that Utils.IsURL refuses before any state changes, so the previous
            // results stay on screen.
            if (!Utils.IsURL(cbbUrl.Text))
            {
                MessageBox.Show("请输入正确的URL地址，网址不要带http://", "错误信息");
                return;
            }
            // A query still starting its workers is ended first, so the list and address are not
            // reset under it.
            if (t != null)
            {
                t.Abort();
            }
            url = string.Empty;
            // Only an address that is not yet saved is stored and put at the top of the box, so
            // repeated queries add no duplicate entries.
            if (!AccessManager.GetHistory(cbbUrl.Text))
            {
                AccessManager.AddHistory(cbbUrl.Text);
                cbbUrl.Items.Insert(0, cbbUrl.Text);
            }
            // Grid and list are emptied before the new thread starts, because Query appends to
            // urls and the rows are indexed from zero.
            gvLink.Rows.Clear();
            urls.Clear();
            progressBar1.Visible = true;
            progressBar1.Value = 0;

            // Query reads this field rather than the box, so later edits to the box do not affect
            // a running query.
            url = cbbUrl.Text;
            t = new Thread(Query);
            t.Start();
        }

        /// <summary>
        /// 开始查询网站友情链接情况
        /// </summary>
        private void Query()
        {
            if (Utils.IsURL(this.url))
            {
                this.gvLink.Enabled = true;
                string scontent = Utils.GetHtml(this.url);
                Match mc = null;
                Regex r = new Regex(@"<a[^<>]*?href\s*=\s*['""\s]([^""']*)['""][^<>]*?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                mc = r.Match(scontent);
                while (mc.Success)
                {
                    string strUrl = Utils.GetDomain(mc.Groups[1].Value);
                    // A domain is kept when it is non-empty, does not contain the queried address
                    // and is not yet listed. Links that Utils.GetDomain maps to the same domain
                    // therefore give one row, and links back to the site itself give none.
                    if (strUrl.Length > 0 && !strUrl.Contains(this.url) && !this.urls.Contains(strUrl))
                    {
                        this.urls.Add(strUrl);
                    }
                    mc = mc.NextMatch();
                }

                InvokeHandler invokeDelegate = new InvokeHandler(delegate
                    {
                        // Rows.Add refuses a count of 0: a page without outside links adds no rows.
                        if (this.urls.Count > 0)
                        {
                            // All rows are added in one call. The loop then numbers them from 1
                            // and stores each domain in Website, where GetInfo reads it.
                            this.gvLink.Rows.Add(this.urls.Count);
                        }
                        for (int i = 0; i < urls.Count; i++)
                        {
                            this.gvLink.Rows[i].Cells["ID"].Value = (i + 1).ToString();
                            this.gvLink.Rows[i].Cells["Website"].Value = urls[i];
                        }
                        // Allows five steps per site: with 4 domains the maximum is 20, and the
                        // bar is full once all four workers have finished.
                        this.progressBar1.Maximum = this.urls.Count * 5;
                    }
                );
                this.Invoke(invokeDelegate);

                // Starts one worker per row, passing i as its row index, with one second between
                // starts.
                for (int i = 0; i < this.urls.Count; i++)
                {
                    Thread thread = new Thread(new ParameterizedThreadStart(this.GetInfo));
                    thread.Start(i);
                    Thread.Sleep(1000);
                }
            }
            Thread.CurrentThread.Abort();
        }

        /// <summary>
        /// 从各个网站获取数据
        /// </summary>
        /// <param name="oid"></param>
        private void GetInfo(object oid)
        {
            try
            {
                List<string> ls = new List<string>();
                bool isl = false;
                // Row index passed by Query. StrToInt falls back to 0.
                int id = Utils.StrToInt(oid, 0);
                // The row itself is kept: once 开始 is pressed again it has left the grid, and
                // writing to it throws, which ends this worker.
                DataGridViewRow row = this.gvLink.Rows[id];
                // This local url is the linked site. The field this.url still holds the queried
                // address, which the back-link test below relies on.
                string url = row.Cells["Website"].Value.ToString();
                #region 获取PR
                string pr = PageRank.GetPageRank(url);
                // Cells and the bar are set on the UI thread, one worker at a time. Each of the five
                // steps adds one, matching the Count * 5 maximum set in Query.
                this.Invoke(new InvokeHandler(delegate
                {
                    row.Cells["Pr"].Value = pr;
                    this.progressBar1.Value += 1;
                }));
                Thread.Sleep(1000);
                #endregion

                #region 获取Alexa排名
                AlexaInfos info = Alexa.GetAlexa(url);
                this.Invoke(new InvokeHandler(delegate
                {
                    if (info != null)
                        row.Cells["AlexaRank"].Value = info.Rank;
                    else
                        row.Cells["AlexaRank"].Value = "暂无排名";
                    this.progressBar1.Value += 1;
                }));
                Thread.Sleep(1000);
                #endregion

                #region 获取百度收录及快照
                // arr[0] fills the 百度收录 column and arr[1] fills the 百度快照 column.
                string[] arr = Indexed.GetBaiduAndKz(url);
                this.Invoke(new InvokeHandler(delegate
                {
                    row.Cells["Baidu"].Value = arr[0];
                    row.Cells["BaiduKz"].Value = arr[1];
                    this.progressBar1.Value += 1;
                }));
                Thread.Sleep(1000);
                #endregion

                #region 获取谷歌收录
                string google = Indexed.GetIndexed(url, "site", EnumSearch.Google);
                this.Invoke(new InvokeHandler(delegate
                {
                    row.Cells["Google"].Value = google;
                    this.progressBar1.Value += 1;
                }));
                Thread.Sleep(1000);
                #endregion

                #region 获取链接数及反链
                string scontent = Utils.GetHtml(url);
                Match mc = null;
                Regex r = new Regex(@"<a[^<>]*?href\s*=\s*['""\s]([^""']*)['""][^<>]*?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
                mc = r.Match(scontent);
                while (mc.Success)
                {
                    string strUrl = Utils.GetDomain(mc.Groups[1].Value);
                    // Same filter as in Query, but applied against the linked site's own address
                    // and collected per worker in ls. The final count becomes LinkNum.
                    if (strUrl.Length > 0 && !strUrl.Contains(url) && !ls.Contains(strUrl))
                    {
                        ls.Add(strUrl);
                        // isl turns true once the linked page's domain list contains the queried
                        // address, which marks a back link, and it then stays true.
                        if (ls.Contains(this.url))
                            isl = true;
                    }
                    mc = mc.NextMatch();
                }
                this.Invoke(new InvokeHandler(delegate
                {
                    row.Cells["LinkNum"].Value = ls.Count;
                    if (isl)
                        row.Cells["IsLink"].Value = "是";
                    else
                        row.Cells["IsLink"].Value = "否";
                    this.progressBar1.Value += 1;
                }));
                #endregion
            }
            catch { }
        }
    }
}
