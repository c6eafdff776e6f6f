/*
 * Opens the main form and checks that its tab control holds the 网站监控 tab hosting ucMonitor first
 * and the 友情链接查询 tab hosting ucLink second.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZZBox;

namespace ZZBox.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void MainWindowOpensWithBothTabs()
        {
            using (frmMain form = new frmMain())
            {
                form.Show();
                // DoEvents lets the shown form process its pending messages before the tabs are
                // read.
                Application.DoEvents();
                TabControl tabs = Helpers.Field<TabControl>(form, "tabMain");
                Assert.Equal(new[] { "网站监控", "友情链接查询" }, tabs.TabPages.Cast<TabPage>().Select(p => p.Text));
                Assert.IsType<ucMonitor>(tabs.TabPages[0].Controls[0]);
                Assert.IsType<ucLink>(tabs.TabPages[1].Controls[0]);
                form.Close();
            }
        }
    }
}
