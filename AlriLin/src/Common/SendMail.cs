/*
 * Builds one HTML mail message from the constructor arguments, can add comma-separated file
 * attachments, then hands the message to an SMTP client through either Send (synchronous) or
 * SendAsync. The SMTP host and the login are both derived from the sender address, with the stored
 * password as the secret. Each send disposes the message and the client afterwards, so an instance
 * serves one send, and Attachments must be called before it.
 */
using System;
using System.Net.Mail;
using System.Net;
using System.Text;
using System.IO;

namespace AlriLin.Common
{
    /// <summary>
    /// 发送邮件类
    /// </summary>
    public class SendMail
    {
        private MailMessage mailMessage;
        private SmtpClient smtpClient;
        /// <summary>
        /// Kept only to build the NetworkCredential at send time, where the user name is the full
        /// From address.
        /// </summary>
        private string password;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="To">接收地址（权限控制）</param>
        /// <param name="From">发送地址(用系统邮箱，不用客户邮箱。当然用客户邮箱也行, 只不过要改代码，改为用UI传的Address)</param>
        /// <param name="Body">正文</param>
        /// <param name="Title">标题</param>
        /// <param name="Password">密码</param>
        public SendMail(string To, string From, string Body, string Title, string Password)
        {
            mailMessage = new MailMessage();
            mailMessage.To.Add(To);
            mailMessage.From = new MailAddress(From);
            mailMessage.Subject = Title; 
            mailMessage.Body = Body;
            mailMessage.IsBodyHtml = true;   
            mailMessage.BodyEncoding = Encoding.UTF8;  
            mailMessage.Priority = MailPriority.Normal;  
            this.password = Password;
        }

        /// <summary>
        /// 添加附件
        /// </summary>
        /// <param name="Path">附件地址,可多个附件，用逗号分隔</param>
        public void Attachments(string Path)
        {
            // "a.pdf,b.pdf" yields two attachments; segments are not trimmed, so each one must be
            // an exact file path.
            string[] AttAddress = Path.Split(new char[] { ',' });
            for (int i = 0; i < AttAddress.Length; i++)
            {
                Attachment Att = new Attachment(AttAddress[i], "application/octet-stream");
                System.Net.Mime.ContentDisposition disposition = Att.ContentDisposition; 
                mailMessage.Attachments.Add(Att);
            }
        }

        /// <summary>
        /// 异步发送邮件
        /// </summary>
        /// <param name="CompletedMethod">异步发送完毕后调用的方法</param>
        public void SendAsync(SendCompletedEventHandler CompletedMethod)
        {
            if (mailMessage != null)
            {
                smtpClient = new SmtpClient();
                smtpClient.Credentials = new NetworkCredential(mailMessage.From.Address, password);   
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;   
                smtpClient.Host = "smtp." + mailMessage.From.Host; 
                smtpClient.SendCompleted += new SendCompletedEventHandler(CompletedMethod);
                // Local copies are captured so the cleanup handler disposes this send's message
                // and client even if the fields are replaced later; it is added after the caller's
                // handler, so the caller's handler runs first.
                SmtpClient client = smtpClient;
                MailMessage message = mailMessage;
                smtpClient.SendCompleted += (s, ev) => { message.Dispose(); client.Dispose(); };
                // The body is passed as the user token, so it arrives in the completion handler's
                // UserState.
                smtpClient.SendAsync(mailMessage, mailMessage.Body);
            }
        }

        /// <summary>
        /// 发送邮件
        /// </summary>
        public void Send()
        {
            if (mailMessage != null)
            {
                try
                {
                    smtpClient = new SmtpClient();
                    smtpClient.Credentials = new NetworkCredential(mailMessage.From.Address, password);
                    smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                    smtpClient.Host = "smtp." + mailMessage.From.Host;
                    smtpClient.Send(mailMessage);   
                }
                catch (Exception e)
                {
                    e.Message.ToString();
                    // Rethrows with the original stack; the finally block still disposes both the
                    // client and the message.
                    throw;
                }
                finally
                {
                    smtpClient.Dispose();
                    mailMessage.Dispose();
                }
            }
        }
    }
}
