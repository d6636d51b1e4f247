using System;
using System.Collections.Generic;

namespace AlneTia.Mail
{
  /// <summary>
  /// Contains data of an e-mail without attachment and message
  /// </summary>
  public class MailBaseData
  {
    /// <summary>
    /// The recipients of the mail as a string, where the different recipients are separated by semicolons
    /// </summary>
    public string RecipientsString
    { get
      { string result = null;

        // Expects Recipients to be non-null. Entries are trimmed, and null or blank entries are
        // skipped. Example: {" a@x ", null, "", "b@y"} gives "a@x; b@y".
        for (int i = 0; i < Recipients.Count; i++)
        { string item = Recipients[i];
          if (item != null) item = item.Trim ();
          if (!string.IsNullOrEmpty (item))
          { if (result != null) result += "; ";
            result += item;
          }
        }

        // Null, not an empty string, when no usable entry exists.
        return result;
      }
      
      set
      { if (Recipients == null) Recipients = new List <string> ();
        // Clears the existing list in place. Any other object holding the same list, such as one
        // made by CreateMailData, loses its entries too.
        Recipients.Clear ();

        // A null value leaves the list empty. Example: " a@x ;; b@y ;" becomes ["a@x", "b@y"].
        // Empty and blank parts are dropped.
        if (value != null)
        { string[] parts = value.Split (new char[] {';'});

          for (int i = 0; i < parts.Length; i++)
          { parts[i] = parts[i].Trim ();

            if (!string.IsNullOrEmpty (parts[i]))
              Recipients.Add (parts[i]);
          }
        }
      }
    }


    /// <summary>
    /// The sender of the mail
    /// </summary>
    public string Sender   = null;


    /// <summary>
    /// The recipient(s) of the mail
    /// </summary>
    public List <string> Recipients = new List <string> ();


    /// <summary>
    /// The IP address of the SMTP server
    /// </summary>
    public string SmtpServer = null;


    /// <summary>
    /// The SMTP port of they SMTP server (usually 25)
    /// </summary>
    public int? SmtpPort = null;


    /// <summary>
    /// The username the application logs in to the SMTP server
    /// </summary>
    public string SmtpUserName = null;


    /// <summary>
    /// The password the application logs in to the SMTP server
    /// </summary>
    public string SmtpPassword = null;


    /// <summary>
    /// Creates an instance of this class
    /// </summary>
    public MailBaseData ()
    { }


    /// <summary>
    /// Creates an instance of this class
    /// </summary>
    /// <param name="sender">The sender of the mail</param>
    /// <param name="recipients">The recipients of the mail (sparated with semicolons)</param>
    public MailBaseData (string sender, List <string> recipients)
      : this (sender, recipients, null, null, null, null)
   { }


   
    /// <summary>
    /// Creates an instance of this class
    /// </summary>
    /// <param name="sender">The sender of the mail</param>
    /// <param name="recipients">The recipients of the mail (sparated with semicolons)</param>
    public MailBaseData (string sender, string recipients)
      : this (sender, recipients, null, null, null, null)
   { }


    /// <summary>
    /// Creates an instance of this class
    /// </summary>
    /// <param name="sender">The sender of the mail</param>
    /// <param name="recipients">The recipients of the mail (sparated with semicolons)</param>
    /// <param name="smtpServer">The IP address of the SMTP server</param>
    /// <param name="smtpPort">The SMTP port of they SMTP server (usually 25)</param>
    /// <param name="smtpUserName">The username the application logs in to the SMTP server</param>
    /// <param name="smtpPassword">The password the application logs in to the SMTP server</param>
    public MailBaseData (string sender, string recipients, string smtpServer, int? smtpPort, string smtpUserName, string smtpPassword)
    { this.Sender       = sender;
      // Goes through the setter, so the string is split on semicolons and trimmed.
      this.RecipientsString = recipients;
      this.SmtpServer   = smtpServer;
      this.SmtpPort     = smtpPort;
      this.SmtpUserName = smtpUserName;
      this.SmtpPassword = smtpPassword;
    }


    /// <summary>
    /// Creates an instance of this class
    /// </summary>
    /// <param name="sender">The sender of the mail</param>
    /// <param name="recipients">The recipients of the mail (sparated with semicolons)</param>
    /// <param name="smtpServer">The IP address of the SMTP server</param>
    /// <param name="smtpPort">The SMTP port of they SMTP server (usually 25)</param>
    /// <param name="smtpUserName">The username the application logs in to the SMTP server</param>
    /// <param name="smtpPassword">The password the application logs in to the SMTP server</param>
    public MailBaseData (string sender, List <string> recipients, string smtpServer, int? smtpPort, string smtpUserName, string smtpPassword)
    { this.Sender       = sender;
      // The list is stored by reference, not copied. It may be null, and null entries are kept,
      // which CheckData reports.
      this.Recipients   = recipients;
      this.SmtpServer   = smtpServer;
      this.SmtpPort     = smtpPort;
      this.SmtpUserName = smtpUserName;
      this.SmtpPassword = smtpPassword;
    }


    /// <summary>
    /// Creates a mail data instance
    /// </summary>
    public MailData CreateMailData ()
    { return new MailData () { Sender = this.Sender, Recipients = this.Recipients, SmtpPassword = this.SmtpPassword, SmtpPort = this.SmtpPort, SmtpServer = this.SmtpServer, SmtpUserName = this.SmtpUserName };
    }
  }
}
