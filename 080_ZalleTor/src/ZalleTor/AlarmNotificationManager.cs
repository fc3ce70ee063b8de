/*
 * Sends notification mail through SMTP using the Host and Port properties, which must be set
 * before sending. SendSmsMessage reuses the same email path.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace ZalleTor
{
    public class AlarmNotificationManager
    {
        public AlarmNotificationManager()
        {
        }

        public string Host { get; set; }

        public int Port { get; set; }

        /// <summary>
        /// All failures, including bad addresses, connection and authentication errors, are
        /// passed on to the caller, so it can tell that delivery failed.
        /// </summary>
        public void SendEmail(string fromEmailAddr, string toEmailAddr, string subject, string message, string userName, string password)
        {
            try 
            { 
                MailMessage mail = new MailMessage();
                mail.From = new MailAddress(fromEmailAddr);
                mail.To.Add(new MailAddress(toEmailAddr));
                mail.Subject = subject;
                mail.Body = message;

                SmtpClient client;
                // A Port of 0 lets SmtpClient use its default port instead of an explicit one.
                if (Port == 0)
                {
                    client = new SmtpClient(Host);
                }
                else
                {
                    client = new SmtpClient(Host, Port);
                }
                // Every send uses the given user name and password, SSL and a 15 second timeout.
                client.UseDefaultCredentials = false;
                client.Credentials = new NetworkCredential(userName, password );
                client.DeliveryMethod = SmtpDeliveryMethod.Network;
                client.EnableSsl = true;
                client.Timeout = 15000;
                client.Send(mail);
            }
            catch ( Exception )
            {
                throw;
            }
        }

        /// <summary>
        /// Sends an ordinary email to smsToEmailAddr; any SMS delivery depends on what that address
        /// does with the mail.
        /// </summary>
        public void SendSmsMessage(string fromEmailAddr, string smsToEmailAddr, string subject, string message, string userName, string password)
        {
            SendEmail(fromEmailAddr, smsToEmailAddr, subject, message, userName, password);
        }
    }
}
