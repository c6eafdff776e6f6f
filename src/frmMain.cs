/*
 * Main window that hosts the site-monitor and link-query tab pages.
 */
using System.Windows.Forms;

namespace ZZBox
{
    public partial class frmMain : Form
    {
        public frmMain()
        {
            InitializeComponent();
        }
    }
}
