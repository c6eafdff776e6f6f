/*
 * Sends one plain-text UTF-8 message to a single recipient through an SMTP server with username
 * and password credentials, and reports whether the send succeeded.
 */
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Web.UI;

namespace ZZBox
{
    public class SmtpMail
    {
        /// <summary>
        /// Send is static, so this empty constructor is not needed to send mail.
        /// </summary>
        public SmtpMail()
        { }
        /// <summary>
        /// 用于发送邮件
        /// </summary>
        /// <param name="subject">邮件的主题</param>
        /// <param name="body">邮件的内容</param>
        /// <param name="toMail">收件人的邮箱地址</param>
        /// <param name="smtphost">发送邮件的smtp服务器,可为空。为空则默认方式发送</param>
        /// <param name="smtpmail">发件人的邮箱地址</param>
        /// <param name="username">发送服务器的用户id</param>
        /// <param name="password">发送服务器的密码</param>
        /// <returns>发送是否成功</returns>
        public static bool Send(string subject, string body, string toMail, string smtphost, int port, 
            string username, string password, string smtpmail,bool ssl)
        {
            MailMessage message = new MailMessage();
            System.Text.Encoding coding = System.Text.Encoding.GetEncoding("utf-8");
            // The sender address is smtpmail with a fixed display name. MailAddress and To.Add
            // throw FormatException on a malformed address before the try block, so such errors
            // reach the caller instead of returning false.
            message.From = new MailAddress(smtpmail, "站长宝盒网站监控提醒", coding);
            message.To.Add(toMail);
            message.Subject = subject;
            message.IsBodyHtml = false;

            message.Body = body;
            message.Priority = MailPriority.Normal;
            message.BodyEncoding = System.Text.Encoding.GetEncoding("utf-8");
            SmtpClient smtpClient = new SmtpClient();
            smtpClient.Host = smtphost;
            smtpClient.Port = port;
            smtpClient.Credentials = new NetworkCredential(username, password);
            // SSL is on when the caller asks for it, whatever the port.
            smtpClient.EnableSsl = ssl;
            // Only SmtpException is turned into false; the finally block disposes the message and
            // the client whether the send succeeded or failed.
            try
            {
                smtpClient.Send(message);
            }
            catch (SmtpException)
            {
                return false;
            }
            finally
            {
                message.Dispose();
                smtpClient.Dispose();
            }
            return true;
        }
    }
}
