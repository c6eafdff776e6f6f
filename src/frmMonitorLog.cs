/*
 * Shows the monitor's log in a grid, filtered by the site picked in the combo box. The combo box's
 * first entry, 所有网站, is passed to the data layer like any URL, and the data layer treats it as
 * every site. Filling the list selects that entry, which loads the grid. Deleting asks first,
 * removes the log for the selected entry and then reloads.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ZZBox
{
    /// <summary>
    /// 监控日志
    /// </summary>
    public partial class frmMonitorLog : Form
    {
        public frmMonitorLog()
        {
            InitializeComponent();
            BindUrl();
        }

        private void BindUrl()
        {
            cbbUrl.Items.Add("所有网站");
            DataTable dt = AccessManager.GetWebSite();
            if (dt != null)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cbbUrl.Items.Add(dt.Rows[i]["Url"].ToString());
                }
            }
            // 选中后由cbbUrl_SelectedIndexChanged加载日志
            cbbUrl.SelectedIndex = 0;
        }

        private void BindLog()
        {
            gvLog.DataSource = AccessManager.GetLog(cbbUrl.SelectedItem.ToString());
        }

        private void cbbUrl_SelectedIndexChanged(object sender, EventArgs e)
        {
            BindLog();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("确认删除日志？", "日志删除操作", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                AccessManager.DeleteLog(cbbUrl.SelectedItem.ToString());
                // Reloads so the grid matches the rows left after the delete.
                BindLog();
            }
        }
    }
}
