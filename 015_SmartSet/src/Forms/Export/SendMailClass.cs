using System;
using System.Net;
using System.Net.Mail;

namespace SmartSet.Forms.Export
{
    /// <summary>
    /// Sends a result mail over SMTP (TLS, signed in with the sender's address and password).
    /// </summary>
    public static class SendMailClass
    {
        /// <summary>
        /// toAddress and ccAddress may list several addresses separated by ';' or ','; attachments
        /// is a ';'-separated list of files. error is empty when the mail went out, else it holds
        /// the reason.
        /// </summary>
        public static void SendMessage(string fromAddress, string fromName, string password, string smtpServer, int port,
            string toAddress, string subject, string body, out string error, string ccAddress, string attachments)
        {
            error = "";
            try
            {
                using (MailMessage mail = new MailMessage())
                using (SmtpClient client = new SmtpClient(smtpServer, port))
                {
                    mail.From = string.IsNullOrEmpty(fromName) ? new MailAddress(fromAddress) : new MailAddress(fromAddress, fromName);
                    foreach (string to in (toAddress ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        mail.To.Add(to.Trim());
                    foreach (string cc in (ccAddress ?? "").Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries))
                        mail.CC.Add(cc.Trim());
                    mail.Subject = subject;
                    mail.Body = body;
                    foreach (string file in (attachments ?? "").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                        mail.Attachments.Add(new Attachment(file));
                    client.EnableSsl = true;
                    client.Credentials = new NetworkCredential(fromAddress, password);
                    client.Send(mail);
                }
            }
            catch (Exception ex)
            {
                error = ex.Message;
            }
        }
    }
}
