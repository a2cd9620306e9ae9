/*
 * Sends mail straight through an SMTP server with no user interaction and returns true on success
 * or false on failure. Each SendEmail overload first writes the sender identity, login and server
 * settings into the shared static fields. It then builds a MailMessage and an SmtpClient from
 * those fields, so the fields hold only the values set by the most recent call. The sender is also
 * added in CC so that it gets a copy of every message. Any exception raised while building or
 * sending the message is written to the console and becomes a false result.
 */
using System;
using System.Net.Mail;

namespace ValvoTo
{
    public static class emailMgr
    {
        internal static string From;
        internal static string AddressEmail;
        internal static string USER;
        internal static string PWD;
        internal static string ServerReceive;
        internal static string ServerSend;
        internal static string Port;
        internal static bool SSL;

        /// <summary>
        /// The sender name and address come from configMgr, not from the caller, and filePath may
        /// be an empty string to send no attachment.
        /// </summary>
        public static bool SendEmail(string ToAddressMail, string Subject, string Body, string filePath)
        {
            From = configMgr.getNomPrenom();
            AddressEmail = configMgr.getMyEmail();
            USER = "billing@mail.example";
            PWD = "<SMTP_PASSWORD>";
            ServerReceive = "SSL0.OVH.NET";
            ServerSend = "SSL0.OVH.NET";
            Port = "587";
            SSL = true;
            try
            {

                var email = new MailMessage();
                email.From = new MailAddress(AddressEmail, From);
                email.To.Add(new MailAddress(ToAddressMail));
                email.CC.Add(new MailAddress(AddressEmail, From));
                if (filePath != "")
                {
                    // A path that names no existing file is skipped without error, so the message
                    // is still sent, just without an attachment.
                    if (new System.IO.FileInfo(filePath).Exists == true) { email.Attachments.Add(new Attachment(filePath)); }
                }
                email.Subject = Subject;
                email.Body = Body;
                // Asks the server for delivery status notifications on success, failure or delay,
                // and these go back to the sender.
                email.DeliveryNotificationOptions = DeliveryNotificationOptions.OnSuccess | DeliveryNotificationOptions.OnFailure | DeliveryNotificationOptions.Delay;
                // Asks the recipient's mail client for a read receipt sent to the sender address.
                email.Headers.Add("Disposition-Notification-To", AddressEmail);

                // Port is stored as text and parsed here, so a non-numeric value throws and leads
                // to a false result. The login account is separate from the From address shown to
                // the recipient.
                var MailServer = new SmtpClient(ServerSend, Int32.Parse(Port)) { EnableSsl = SSL, Credentials = new System.Net.NetworkCredential(USER, PWD) };
                MailServer.Send(email);
                
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur durant l'envoi d'email:\r\n" + ex);
                return false;
            }
        }

        /// <summary>
        /// Same sending path as the first overload, but the caller supplies the sender, and this
        /// overload adds no attachment, delivery notifications or read-receipt header.
        /// </summary>
        public static bool SendEmail(string ToAddressMail, string Subject, string Body, string FromAddressMail, String fromName)
        {
            From = fromName;
            AddressEmail = FromAddressMail;
            USER = "billing@mail.example";
            PWD = "<SMTP_PASSWORD>";
            ServerReceive = "SSL0.OVH.NET";
            ServerSend = "SSL0.OVH.NET";
            Port = "587";
            SSL = true;
            try
            {
                

                var email = new MailMessage();
                email.From = new MailAddress(AddressEmail, From);
                email.To.Add(new MailAddress(ToAddressMail));
                email.CC.Add(new MailAddress(AddressEmail, From));
                email.Subject = Subject;
                email.Body = Body;

                var MailServer = new SmtpClient(ServerSend, Int32.Parse(Port)) { EnableSsl = SSL, Credentials = new System.Net.NetworkCredential(USER, PWD) };
                MailServer.Send(email);
               
                return true;
            }
            catch (Exception ex)
            {
                Console.WriteLine("Erreur durant l'envoi d'email:\r\n" + ex);
                return false;
            }
        }
    }
}
