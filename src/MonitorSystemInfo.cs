/*
 * Carries the monitoring settings as one object: the check interval, alert switches for email,
 * interface call, mobile and pop-up, and the SMTP connection details. The config dialog fills its
 * controls from an instance and writes the edited values back into that same instance before
 * storing it.
 */
namespace ZZBox
{
    public class MonitorSystemInfo
    {
        /// <summary>
        /// 检测间隔（分钟）
        /// </summary>
        private int _checktime = 5;

        /// <summary>
        /// The dialog's spinner accepts only 1 to 1440, so a stored value outside that range makes
        /// opening the dialog throw when the value is assigned.
        /// </summary>
        public int CheckTime
        {
            get { return _checktime; }
            set { _checktime = value; }
        }

        private int _port = 25;

        /// <summary>
        /// The dialog's spinner spans 1 to 65535 and throws when bound to a value outside it, such
        /// as 0.
        /// </summary>
        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        private bool _issendemail = false;

        public bool IsSendEmail
        {
            get { return _issendemail; }
            set { _issendemail = value; }
        }

        private bool _isinterface = false;

        public bool IsInterface
        {
            get { return _isinterface; }
            set { _isinterface = value; }
        }

        private bool _issendmobile = false;

        public bool IsSendMobile
        {
            get { return _issendmobile; }
            set { _issendmobile = value; }
        }

        private bool _ismessageshow = false;

        public bool IsMessageShow
        {
            get { return _ismessageshow; }
            set { _ismessageshow = value; }
        }

        private bool _ssl = false;

        public bool Ssl
        {
            get { return _ssl; }
            set { _ssl = value; }
        }

        private string _email = string.Empty;

        public string Email
        {
            get { return _email; }
            set { _email = value; }
        }

        private string _interface = string.Empty;

        /// <summary>
        /// The dialog labels this text as a template in which {url} becomes the site address and
        /// {type} the status.
        /// </summary>
        public string Interface
        {
            get { return _interface; }
            set { _interface = value; }
        }

        private string _mobile = string.Empty;

        public string Mobile
        {
            get { return _mobile; }
            set { _mobile = value; }
        }

        private string _smtp = string.Empty;

        public string Smtp
        {
            get { return _smtp; }
            set { _smtp = value; }
        }

        private string _username = string.Empty;

        public string UserName
        {
            get { return _username; }
            set { _username = value; }
        }

        private string _password = string.Empty;

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        private string _smtpmail = string.Empty;

        /// <summary>
        /// Sender address for SMTP mail. It is kept apart from Email, which the dialog labels as
        /// the address that receives alerts.
        /// </summary>
        public string SmtpMail
        {
            get { return _smtpmail; }
            set { _smtpmail = value; }
        }
    }
}
