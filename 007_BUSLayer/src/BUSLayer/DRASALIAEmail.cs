/*
 * Sends HTML mail over SMTP using sender settings held in static fields. The constructor replaces
 * those settings for the whole process, so every later call uses the last values given. Each send
 * method builds a MailMessage and a new SmtpClient with network delivery, a 20-second timeout and
 * explicit credentials. A failure returns false rather than throwing. The variants differ in how
 * recipients are placed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;
using System.Net.Mail;

namespace BUSLayer
{
    public class DRASALIAEmail
    {

        /// <summary>
        /// These values apply until an instance is constructed; the field starts with ssl false,
        /// while the constructor's EnableSSl defaults to true.
        /// </summary>
        private static string smtp = "mail.company.example";
        private static int port = 25;
        private static bool ssl = false;
        private static string account = "register@company.example";
        private static string pwd = "YOUR_SMTP_PASSWORD";
        

        public DRASALIAEmail(string SMTP,string EmailAcc,string Password,int Port = 25,bool EnableSSl=true)
        {

            smtp = SMTP;
            account = EmailAcc;
            pwd = Password;
            port = Port;
            ssl = EnableSSl;

        }

        /// <summary>
        /// Both fields are static and reassigned by every send method, so they hold only the last
        /// message and client built.
        /// </summary>
        private static SmtpClient smtpClient;
        private static MailMessage message;
       
        /// <summary>
        /// With an empty emailto, the message goes back to the sender account itself. Otherwise it
        /// goes to emailto. An invalid address or an SMTP failure returns false.
        /// </summary>
        public static bool Send(string subject,string content,string emailto = "")
        {
            try
            {


                if (emailto == "")
                {
                    message = new MailMessage(new MailAddress(account, "Example Software Company"),new MailAddress(account, "Support Customer"));
                    
                }
                else
                {
                    message = new MailMessage(new MailAddress(account, "Example Software Company"), new MailAddress(emailto, "Support Customer"));
                }


                message.Subject = subject;
                message.Body = content;
                message.IsBodyHtml = true;

                message.BodyEncoding = Encoding.UTF8;
                message.Priority = MailPriority.High;
                smtpClient = new SmtpClient();
                smtpClient.Port = port;
                smtpClient.Host = smtp;
                smtpClient.EnableSsl = ssl;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                // The timeout is in milliseconds, so a send waits at most 20 seconds.
                smtpClient.Timeout = 20000;
                smtpClient.Credentials = new NetworkCredential(account, pwd);
                smtpClient.Send(message);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Every address goes on the CC line and none on To. An invalid address makes CC.Add throw
        /// before anything is sent, which gives false.
        /// </summary>
        public static bool SendCC(string subject, string content, List<string> EmailTo)
        {
            try
            {


                message = new MailMessage();

                message.From = new MailAddress(account, "Example Software Company");

                foreach (string e in EmailTo)
                {
                    message.CC.Add(e);
                }
                message.Subject = subject;
                message.Body = content;
                message.IsBodyHtml = true;

                message.BodyEncoding = Encoding.UTF8;
                message.Priority = MailPriority.High;
                smtpClient = new SmtpClient();
                smtpClient.Port = port;
                smtpClient.Host = smtp;
                smtpClient.EnableSsl = ssl;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Timeout = 20000;
                smtpClient.Credentials = new NetworkCredential(account, pwd);
                smtpClient.Send(message);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as SendCC, but the addresses go on the Bcc line, so recipients do not see each
        /// other.
        /// </summary>
        public static bool SendBCC(string subject, string content, List<string> EmailTo)
        {
            try
            {


                message = new MailMessage();
                message.From = new MailAddress(account, "Example Software Company");

                foreach (string e in EmailTo)
                {
                    message.Bcc.Add(e);
                }
                message.Subject = subject;
                message.Body = content;
                message.IsBodyHtml = true;

                message.BodyEncoding = Encoding.UTF8;
                message.Priority = MailPriority.High;
                smtpClient = new SmtpClient();
                smtpClient.Port = port;
                smtpClient.Host = smtp;
                smtpClient.EnableSsl = ssl;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Timeout = 20000;
                smtpClient.Credentials = new NetworkCredential(account, pwd);
                smtpClient.Send(message);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a separate copy to each address in turn. A failure for one address is swallowed
        /// and the loop continues. The method returns true once the loop ends, even if every send
        /// failed. Example: three addresses and sleep 2000 take at least six seconds.
        /// </summary>
        public static bool Send(string subject, string content, List<String> emailto,int sleep)
        {
            try
            {


                message = new MailMessage();
                message.Subject = subject;
                message.Body = content;
                message.IsBodyHtml = true;

                message.BodyEncoding = Encoding.UTF8;
                message.Priority = MailPriority.High;
                // This client is built once and reused for every recipient in the loop.
                smtpClient = new SmtpClient();
                smtpClient.Port = port;
                smtpClient.Host = smtp;
                smtpClient.EnableSsl = ssl;
                smtpClient.UseDefaultCredentials = false;
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Timeout = 20000;
                smtpClient.Credentials = new NetworkCredential(account, pwd);

                foreach (string e in emailto)
                {

                    try
                    {
                        // This new message replaces the one configured above, so the HTML body
                        // is set again. The subject doubles as the recipient display name.
                        message = new MailMessage(new MailAddress(account, "Example Software Company"), new MailAddress(e, subject));
                        message.Subject = subject;
                        message.Body = content;
                        message.IsBodyHtml = true;
                        message.BodyEncoding = Encoding.UTF8;
                        smtpClient.Send(message);
                    }
                    catch 
                    {
                       
                    }

                    // The pause sits outside the inner try, so it also happens after a failed
                    // send.
                    System.Threading.Thread.Sleep(sleep);
                }
               
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        

    }
}
