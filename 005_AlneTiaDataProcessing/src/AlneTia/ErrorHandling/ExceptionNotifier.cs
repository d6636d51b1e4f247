/*
 * Emails exception reports to a fixed set of recipients whose addresses must be in the company
 * mail domain. Notify turns an exception, or an existing ExceptionContext, into a text report and
 * sends it through a Mailer to every stored recipient plus one fixed extra address.
 * RunningOnDeveloperMachine and MustNotify let callers skip sending when the current machine name
 * contains the surname part of any recipient address.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Text;
using System.Text.RegularExpressions;
using AlneTia.Mail;

namespace AlneTia.ErrorHandling
{
    public class ExceptionNotifier
    {
        private readonly List<MailAddress> recipients;
        readonly MailAddress From;

        public ExceptionNotifier(MailAddress from, IEnumerable<MailAddress> to)
        {
            // Every recipient must match name@alnetia.<letters>, ignoring case. The first
            // mismatch throws, and nothing is stored.
            string pattern = @"^[A-Z0-9._%+-]+@alnetia\.[A-Z]+$";
            foreach (MailAddress address in to)
            {
                if (0 == Regex.Match(address.Address, pattern, RegexOptions.IgnoreCase).Length)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.AppendFormat("Invalid (or not AlneTia) recipient '{0}'. ", address.Address);
                    sb.AppendFormat("Valid examples: j.doe@alnetia.example, m.roe@alnetia.example; ");
                    sb.AppendFormat("(case insensitive)."); 
                    throw new ArgumentException(sb.ToString(), "to");
                }
            }
            this.From = from;
            // The recipients are copied only after all of them have passed the check, so a
            // rejected list leaves no partial state.
            this.recipients = new List<MailAddress>(to);
        }

        public ExceptionNotifier(string from, IEnumerable<string> to)
            : this(new MailAddress(from), new List<string>(to).ConvertAll<MailAddress>(s => new MailAddress(s)))
        {
        }

        public ExceptionNotifier(MailAddress from, MailAddress to)
            : this(from, new List<MailAddress>() { to })
        {
        }

        public ExceptionNotifier(string from, string to)
            : this(new MailAddress(from), new MailAddress(to))
        {
        }

        /// <summary>
        /// Leaves From null. It is used only by MustNotify, which never sends mail.
        /// </summary>
        private ExceptionNotifier(IEnumerable<MailAddress> to)
            : this(null, to)
        {
        }

        public bool RunningOnDeveloperMachine
        {
            get
            {
                Regex regex = new Regex(@"\.(?<surname>.+)@", System.Text.RegularExpressions.RegexOptions.CultureInvariant | System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                foreach (MailAddress recp in this.recipients)
                {
                    string surname = regex.Match(recp.Address).Groups["surname"].Value;
                    // Returns true as soon as one surname appears anywhere in the machine name,
                    // compared without regard to case.
                    if (!String.IsNullOrEmpty(surname) && -1 != Environment.MachineName.IndexOf(surname, StringComparison.InvariantCultureIgnoreCase))
                    {
                        return true;
                    }
                }
                return false;
            }
        }
	   
        public void Notify(string about, ExceptionContext context)
        {
            if (String.IsNullOrEmpty(about))
            {
                throw new ArgumentNullException("about");
            }
            if (null == context)
            {
                throw new ArgumentNullException("context");
            }
            // Mailer rejects a null sender, so an instance must have been built with a From
            // address before it can send.
            Mailer mailer = new Mailer(this.From);
			// Addresses are joined with ';', which Mailer.SendMail splits again into separate
			// recipients.
			string allRecipients = string.Join(";",this.recipients.ConvertAll<string>(address => address.Address).ToArray());
			allRecipients +=";incomingFailure@alnetia.example";
            // The report text becomes the mail body; the subject must be non-empty, as checked
            // above and again by Mailer.
            mailer.SendMail(allRecipients, about, context.ToString());
        }

        public void Notify(string about, Exception ex)
        {
            if (null == ex)
            {
                throw new ArgumentNullException("ex");
            }
            this.Notify(about, new ExceptionContext(ex));
        }

        /// <summary>
        /// Building the notifier validates the recipients, so an address outside the domain throws
        /// here instead of returning a result.
        /// </summary>
        public static bool MustNotify(IEnumerable<MailAddress> recipients)
        {
            ExceptionNotifier notifier = new ExceptionNotifier(recipients);
            return !notifier.RunningOnDeveloperMachine;
        }
    }
}
