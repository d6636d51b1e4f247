/*
 * Sends e-mail over SMTP and, when anything in the SMTP attempt throws, falls back to Win32 MAPI,
 * returning which path succeeded. SendMail rejects data that fails CheckData, disposes the message
 * and client on every path, and throws a MailException combining both error chains if MAPI also
 * fails. After a successful send it can hand the remaining temporary attachments to a low-priority
 * background thread that retries deleting them. The shared static logger is locked around every
 * write.
 */
using System;
using System.Collections.Generic;
using System.Net.Mail;
using System.Reflection;
using System.Threading;
using Win32Mapi;
using AlneTia.Common;

namespace AlneTia.Mail
{
  /// <summary>
  /// Reports which transport delivered the mail; failures are thrown rather than returned.
  /// </summary>
  public enum MailResult { SentOverSmtp, SentOverMapi }


  /// <summary>
  /// This class allows to send e-mails
  /// </summary>
  public static class Mail
  {
    /// <summary>
    /// Gets the name of the associated application for e-mails or null
    /// </summary>
    public static string GetDefaultEmailApplicationName ()
    { Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine;

      // The default value (empty name) of this key holds the registered mail client name; a
      // missing key or an unset value yields null.
      key = key.OpenSubKey (@"SOFTWARE\Clients\Mail");
      if (key != null)
      { object name = key.GetValue (string.Empty);

        if (name != null)
          return name.ToString ();
      }

      return null;
    }


    /// <summary>
    /// Opens the default e-mail application with a new e-mail, filled with the passed information. Pass null for a parameter if not all parameters should be filled.
    /// </summary>
    public static void OpenDefaultMailApplication (string recipients, string subject, string message)
    { System.Diagnostics.Process.Start ("mailto:" + recipients + "?subject=" + Uri.EscapeDataString (subject ?? string.Empty) + "&body=" + Uri.EscapeDataString (message ?? string.Empty));
    }


    /// <summary>
    /// Gets a note about Outlooks security model
    /// </summary>
    public static string GetOutlookSecurityNote ()
    { return Globals.ResourceHandler.GetString ("info_OutlookSecurity");
    }


    /// <summary>
    /// Sends an e-mail
    /// </summary>
    public static MailResult SendMail (MailData mailData, bool deleteTemporaryAttachements)
    { if (!mailData.CheckData ())
        throw new ArgumentException (mailData.DataErrors);

      MailResult result;

      // Built before the try so the finally block can dispose it on every path; the MAPI fallback
      // reads mailData directly instead.
      MailMessage message = new MailMessage ();
      message.Body       = mailData.Message;
      message.From       = new MailAddress (mailData.Sender);

      foreach (string recipient in mailData.Recipients)
        message.To.Add (recipient);

      message.Subject = mailData.Subject;
      message.Priority = MailPriority.Normal;

      if (mailData.AttachementFiles != null)
      { foreach (AttachementFile file in mailData.AttachementFiles)
          message.Attachments.Add (new Attachment (file.Filename));
      }

      SmtpClient configuredClient = null;

      try
      { // Without a port, SmtpClient uses its default port.
        if (mailData.SmtpPort != null)
          configuredClient = new SmtpClient (mailData.SmtpServer, mailData.SmtpPort.Value);
        else
          configuredClient = new SmtpClient (mailData.SmtpServer);

        // Credentials are set only when a user name is given; the password is passed as it is and
        // may be null.
        if (mailData.SmtpUserName != null)
          configuredClient.Credentials = new System.Net.NetworkCredential (mailData.SmtpUserName, mailData.SmtpPassword);

        configuredClient.Send (message);

        result = MailResult.SentOverSmtp;
      }
      catch (Exception ex)
      { lock (logger)
          logger.Error ("Error while sending an e-mail by SMTP. Trying MAPI.", ex);

        // Reached for any exception in the SMTP block, including one from constructing the client.
        // Logon gets a zero window handle, and a failed logon throws a message chaining the SMTP
        // error, a note that MAPI was tried, and the logon failure.
        Mapi win32Mapi = new Mapi ();
        if (!win32Mapi.Logon (IntPtr.Zero))
        { lock (logger)
            logger.Error ("Send e-mail: Tried MAPI after SMTP error (" + ex.Message + "), but the MAPI logon failed");

          throw new MailException (Globals.ResourceHandler.GetString ("error_ErrorWhileSendingMailUsingSmtp", Utils.GetExceptionMessages (ex))
              + Environment.NewLine + Globals.ResourceHandler.GetString ("info_TriedMapi")
              + Environment.NewLine + Globals.ResourceHandler.GetString ("error_ErrorWhileSendingMailUsingMapi", Globals.ResourceHandler.GetString ("error_MapiLogonFailed")));
        }

        foreach (string recipient in mailData.Recipients)
          win32Mapi.AddRecip (recipient, recipient, false);

        if (mailData.AttachementFiles != null)
        { foreach (AttachementFile file in mailData.AttachementFiles)
            win32Mapi.Attach (file.Filename);
        }

        try
        { win32Mapi.Send (mailData.Subject, mailData.Message);
          // The result is assigned only on success and every failing path throws, so it is always
          // set when control reaches the return.
          result = MailResult.SentOverMapi;
        }
        catch (Exception ex2)
        { lock (logger)
            logger.Error ("Send e-mail: Tried MAPI after SMTP error (" + ex.Message + "), but MAPI caused an Exception", ex);

          throw new MailException (Globals.ResourceHandler.GetString ("error_ErrorWhileSendingMailUsingSmtp", Utils.GetExceptionMessages (ex))
              + Environment.NewLine + Globals.ResourceHandler.GetString ("info_TriedMapi")
              + Environment.NewLine + Globals.ResourceHandler.GetString ("error_ErrorWhileSendingMailUsingMapi", Utils.GetExceptionMessages (ex2)));
        }
      }
      finally
      { message.Dispose ();
        if (configuredClient != null)
          configuredClient.Dispose ();
      }

      // Reached only after a successful send. Files already flagged IsDeleted, for example by
      // MailData.Dispose, are skipped.
      if ((deleteTemporaryAttachements) && (mailData.AttachementFiles != null))
      { List <string> temporaryAttachments = new List <string> ();

        foreach (AttachementFile file in mailData.AttachementFiles)
        { if ((file.IsTemporary) && (!file.IsDeleted))
            temporaryAttachments.Add (file.Filename);
        }

        if (temporaryAttachments.Count > 0)
        { Thread thread = new Thread (DeleteTemporaryAttachments);
          thread.Priority = ThreadPriority.Lowest;
          thread.IsBackground = true;
          thread.Start (temporaryAttachments);
        }
      }

      return result;
    }


    /// <summary>
    /// Makes at most three passes, walking the list backwards so RemoveAt keeps lower indices
    /// valid; deleted entries leave the list, so later passes retry only failures. With one locked
    /// file, every pass fails on it and a 5-second sleep follows each failed pass, the third
    /// included, before the error is logged.
    /// </summary>
    private static void DeleteTemporaryAttachments (object arg)
    { List <string> temporaryAttachments = arg as List <string>;

      int i = 0;
      bool exception = false;
      while (i < 3)
      { i++;
        exception = false;

        for (int j = temporaryAttachments.Count - 1; j >= 0; j--)
        { try
          { System.IO.File.Delete (temporaryAttachments[j]);
            temporaryAttachments.RemoveAt (j);
          }
          catch
          { exception = true;
            continue;
          }
        }

        if (!exception)
          break;

        System.Threading.Thread.Sleep (5000);
      }

      // Joins the names still in the list with commas for the log line.
      if (exception)
      { string delete = null;
        foreach (string attachment in temporaryAttachments)
        { if (delete != null) delete += ", ";
          delete += attachment;
        }

        lock (logger)
          logger.Error ("The temporary attachements '" + delete + "' could not be deleted within " + 3 + " attempts");
      }
    }

    
    /// <summary>
    /// In a static field initializer GetCurrentMethod returns the type initializer, so
    /// ReflectedType is the Mail class.
    /// </summary>
    private static Log logger = new Log (MethodInfo.GetCurrentMethod ().ReflectedType);
  }
}
