/*
 * Dialog that edits the monitoring settings. The constructor loads a MonitorSystemInfo through
 * AccessManager and spreads it over the controls, and Save copies the controls back into that
 * object and stores it. A successful store closes the dialog with DialogResult.OK, while Cancel or
 * Escape closes it with Cancel.
 */
using System;
using System.Windows.Forms;

namespace ZZBox
{
    /// <summary>
    /// 监控参数设置
    /// </summary>
    public partial class frmMonitorConfig : Form
    {
        private MonitorSystemInfo info;

        public frmMonitorConfig()
        {
            InitializeComponent();
            BindConfig();
        }

        private void BindConfig()
        {
            info = AccessManager.GetSystemInfo();
            // Assigning Value throws if the stored number is outside the spinner's range: 1 to
            // 1440 here, and 1 to 65535 for the port.
            numCheckTime.Value = info.CheckTime;
            chkSendEmail.Checked = info.IsSendEmail;
            txtEmail.Text = info.Email;
            txtSmtp.Text = info.Smtp;
            numPort.Value = info.Port;
            chkSsl.Checked = info.Ssl;
            txtUserName.Text = info.UserName;
            txtPassword.Text = info.Password;
            txtSmtpMail.Text = info.SmtpMail;
            chkInterface.Checked = info.IsInterface;
            txtInterface.Text = info.Interface;
            chkMessageShow.Checked = info.IsMessageShow;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // 没有控件的值（Mobile、IsSendMobile）按读出时写回
            info.CheckTime = (int)numCheckTime.Value;
            info.IsSendEmail = chkSendEmail.Checked;
            info.Email = txtEmail.Text;
            info.Smtp = txtSmtp.Text;
            info.Port = (int)numPort.Value;
            info.Ssl = chkSsl.Checked;
            info.UserName = txtUserName.Text;
            info.Password = txtPassword.Text;
            info.SmtpMail = txtSmtpMail.Text;
            info.IsInterface = chkInterface.Checked;
            info.Interface = txtInterface.Text;
            info.IsMessageShow = chkMessageShow.Checked;
            // On failure the dialog stays open with the user's input intact, so they can retry or
            // cancel.
            if (!AccessManager.UpdateSystem(info))
            {
                MessageBox.Show("参数保存失败！", "错误信息");
                return;
            }
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
