/*
 * Sends one HTML email through an SMTP server, logging in with the sender's own address and
 * password and showing senderNote as the sender's display name.
 */
using System.Net;
using System.Text;
using System.Net.Mail;

namespace com.solletra.project.module.utility
{
    public class Mail
    {
        /// <summary>
        /// 发送邮件
        /// </summary>
        /// <param name="mailServer">服务器</param>
        /// <param name="mailFrom">发件人</param>
        /// <param name="mailFromPass">发件人密码</param>
        /// <param name="mailto">收件人</param>
        /// <param name="senderNote">发件人显示昵称</param>
        /// <param name="mailsubject">主题</param>
        /// <param name="mailbody">内容</param>
        /// <returns></returns>
        public bool SendMail(string mailServer, string mailFrom, string mailFromPass,string mailto,string senderNote, string mailsubject, string mailbody)
        {
            SmtpClient mySmtpMail = new SmtpClient(mailServer);
            mySmtpMail.UseDefaultCredentials = false;
            mySmtpMail.Credentials = new NetworkCredential(mailFrom, mailFromPass);
            mySmtpMail.DeliveryMethod = SmtpDeliveryMethod.Network;
            MailMessage message = new MailMessage(mailFrom, mailto, mailsubject, mailbody);
            message.BodyEncoding = Encoding.UTF8;
            message.IsBodyHtml = true;
            // The four-string MailMessage constructor sets From without a display name, so From is
            // replaced to carry senderNote.
            message.From = new MailAddress(mailFrom,senderNote);
            mySmtpMail.Send(message);
            // Reaching here means Send returned; delivery failures come out as exceptions from
            // Send, so the method never returns false.
            return true;
        }
    }
}
