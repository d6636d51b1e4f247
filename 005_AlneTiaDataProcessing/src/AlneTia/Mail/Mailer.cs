/*
 * Sends plain-text mail over SMTP, from a fixed sender address, to a default or a given server.
 * The three SendMail overloads all end in the Attachment-list version: it checks its arguments,
 * turns a ';'- or space-separated recipient string into addresses, and sends synchronously through
 * one SmtpClient created per Mailer.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Mail;

namespace AlneTia.Mail
{
    public class Mailer
    {
        public readonly MailAddress From;
        private readonly SmtpClient Client;

        /// <summary>
        /// Uses a fixed default server and sender address.
        /// </summary>
        public Mailer()
            : this("mailto.alnetia.example", new MailAddress("<code.sender@alnetia.example>", "My code"))
        {
        }

        public Mailer(MailAddress from)
            : this("mailto.alnetia.example", from)
        {
        }

        public Mailer(string server, MailAddress from)
        {
            if (String.IsNullOrEmpty(server))
            {
                throw new ArgumentNullException("server");
            }
            if (null == from)
            {
                throw new ArgumentNullException("from");
            }
            this.Client = new SmtpClient(server);
            this.From = from;
        }

        public void SendMail(string recipient, string subj, string body, List<Attachment> attachments)
        {
            if (String.IsNullOrEmpty(recipient))
            {
                throw new ArgumentNullException("recipient");
            }
            if (String.IsNullOrEmpty(subj))
            {
                throw new ArgumentNullException("subj");
            }
            if (String.IsNullOrEmpty(body))
            {
                throw new ArgumentNullException("body");
            }
            if (null == attachments)
            {
                throw new ArgumentNullException("attachments");
            }
            // Disposing a MailMessage also disposes its attachments, so attachments passed in
            // cannot be reused after sending.
            using (MailMessage msg = new MailMessage())
            {
                // The recipient string is split on both ';' and space, and empty pieces are
                // dropped, so "a@x; b@x" yields two addresses. Each address also gets a display
                // name made from the part before '@'; "j.doe@x" is shown as "j.doe".
                foreach (string address in recipient.Split(new char[] { ';', ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    MailAddress recp = new MailAddress(address, address.Split(new char[] { '@' })[0]);
                    msg.To.Add(recp);
                }
                msg.From = this.From;
                msg.Subject = subj;
                msg.Body = body;
                foreach (Attachment att in attachments)
                {
                    msg.Attachments.Add(att);
                }
                // Sending is synchronous; an SMTP failure surfaces here as an exception from
                // SmtpClient.
                this.Client.Send(msg);
            }
        }

        public void SendMail(string recipient, string subj, string body, List<FileInfo> attachments)
        {
            if (null == attachments)
            {
                throw new ArgumentNullException("attachments");
            }
            List<Attachment> atts = new List<Attachment>();
            foreach (FileInfo info in attachments)
            {
                // Each attachment is built from the file's full path; the file is read when the
                // message is sent.
                atts.Add(new Attachment(info.FullName));
            }
            this.SendMail(recipient, subj, body, atts);
        }

        public void SendMail(string recipient, string subj, string body)
        {
            this.SendMail(recipient, subj, body, new List<Attachment>());
        }
    }
}
