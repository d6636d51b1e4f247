using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using AlneTia.Common;

namespace AlneTia.Mail
{
  /// <summary>
  /// Contains data of an e-mail without a message
  /// </summary>
  public class MailData : MailBaseData, IDisposable
  {
    /// <summary>
    /// The attachements as a string, where the different attachements are separated by semicolons
    /// </summary>
    public string AttachementFilesString
    { get
      { string result = null;

        // Expects AttachementFiles to be non-null. Names are trimmed, and null or blank names are
        // skipped. The result is null when nothing remains.
        for (int i = 0; i < AttachementFiles.Count; i++)
        { if (AttachementFiles[i].Filename != null)
          { string item = AttachementFiles[i].Filename;
            if (item != null) item = item.Trim ();
            if (!string.IsNullOrEmpty (item))
            { if (result != null) result += "; ";
              result += item;
            }
          }
        }

        return result;
      }
      
      set
      { if (AttachementFiles == null) AttachementFiles = new List <AttachementFile> ();
        // Clears the existing list in place, dropping any temporary entries without deleting their
        // files.
        AttachementFiles.Clear ();

        if (value != null)
        { string[] parts = value.Split (new char[] {';'});

          // Files parsed from a string are never temporary, so Dispose never deletes them.
          for (int i = 0; i < parts.Length; i++)
          { parts[i] = parts[i].Trim ();

            if (!string.IsNullOrEmpty (parts[i]))
              AttachementFiles.Add (new AttachementFile (parts[i], false));
          }
        }
      }
    }


    /// <summary>
    /// The subject of the mail
    /// </summary>
    public string Subject = null;


    /// <summary>
    /// The message of the mail
    /// </summary>
    public string Message = null;


    /// <summary>
    /// The files that should be attached
    /// </summary>
    public List <AttachementFile> AttachementFiles = new List <AttachementFile> ();


    /// <summary>
    /// Null means no errors. Only CheckData sets this.
    /// </summary>
    private string dataErrors = null;
    /// <summary>
    /// States the errors that occured during CheckData
    /// </summary>
    public string DataErrors
    { get { return this.dataErrors; }
    }


    /// <summary>
    /// Creates mail data (Convenience constructor for code snippets)
    /// </summary>
    public MailData ()
    { }


    /// <summary>
    /// Creates mail data (Convenience constructor for code snippets)
    /// </summary>
    public MailData (string sender, List <string> recipients, string subject, string message, List <AttachementFile> attachementFiles)
      : this (sender, recipients, subject, message, attachementFiles, null, null, null, null)
    { }


    /// <summary>
    /// Creates mail data (Convenience constructor for code snippets)
    /// </summary>
    public MailData (string sender, string recipients, string subject, string message, string attachementFiles)
      : this (sender, recipients, subject, message, attachementFiles, null, null, null, null)
    { }


    /// <summary>
    /// Creates mail data (Convenience constructor for code snippets)
    /// </summary>
    public MailData (string sender, string recipients, string subject, string message, string attachementFiles, string smtpServer, int? smtpPort, string smtpUserName, string smtpPassword)
      : base (sender, recipients, smtpServer, smtpPort, smtpUserName, smtpPassword)
    { this.Subject = subject;
      this.Message = message;

      // Attachments given as a string are all non-temporary.
      this.AttachementFilesString = attachementFiles;
    }


    /// <summary>
    /// Creates mail data
    /// </summary>
    public MailData (string sender, List <string> recipients, string subject, string message, List <AttachementFile> attachementFiles, string smtpServer, int? smtpPort, string smtpUserName, string smtpPassword)
      : base (sender, recipients, smtpServer, smtpPort, smtpUserName, smtpPassword)
    { this.Subject         = subject;
      this.Message         = message;
      // The list is stored by reference. Dispose later deletes temporary files from whatever list
      // is held here.
      this.AttachementFiles = attachementFiles;
    }


    /// <summary>
    /// Deletes temporary attachment files
    /// </summary>
    ~MailData ()
    { Dispose ();
    }


    /// <summary>
    /// Checks the mail data
    /// </summary>
    public bool CheckData ()
    { this.dataErrors = null;

      // Every check runs, so all problems are reported at once. Messages are joined with newlines,
      // and a null result means all checks passed.
      if (string.IsNullOrEmpty (this.Sender))
      { if (this.dataErrors != null) this.dataErrors += Environment.NewLine;
        this.dataErrors += Globals.ResourceHandler.GetString ("error_SenderIsMissing");
      }

      // Each null entry adds its own message. Empty strings are not flagged here. A null or empty
      // list adds one "recipients missing" message.
      if ((Recipients != null) && (Recipients.Count > 0))
      { foreach (string recipient in Recipients)
        { if (recipient == null)
          { if (this.dataErrors != null) this.dataErrors += Environment.NewLine;
            this.dataErrors += Globals.ResourceHandler.GetString ("error_AtLeastOnerecipientMissing");
          }
        }
      }
      else
      { if (this.dataErrors != null) this.dataErrors += Environment.NewLine;
        this.dataErrors += Globals.ResourceHandler.GetString ("error_recipientsAreMissing");
      }

      if (string.IsNullOrEmpty (this.Subject))
      { if (this.dataErrors != null) this.dataErrors += Environment.NewLine;
        this.dataErrors += Globals.ResourceHandler.GetString ("error_SubjectIsMissing");
      }

      if (string.IsNullOrEmpty (this.Message))
      { if (this.dataErrors != null) this.dataErrors += Environment.NewLine;
        this.dataErrors += Globals.ResourceHandler.GetString ("error_MessageIsMissing");
      }

      // File.Exists returns false for a null name, so a null Filename is reported as a missing
      // file.
      if (AttachementFiles != null)
      { foreach (AttachementFile file in AttachementFiles)
        { if (!File.Exists (file.Filename))
          { if (this.dataErrors != null) this.dataErrors += Environment.NewLine;
            this.dataErrors += Globals.ResourceHandler.GetString ("error_AttachementFileDoesNotExist", file.Filename);
          }
        }
      }

      return (this.dataErrors == null);
    }


    /// <summary>
    /// Deletes temporary attachment files
    /// </summary>
    public void Dispose ()
    { if (AttachementFiles == null) return;

      // Only temporary files not yet deleted are touched. On failure the error is logged and
      // IsDeleted stays false, so a later call tries again. This also runs from the finalizer
      // thread.
      foreach (AttachementFile file in AttachementFiles)
      { if ((file.IsTemporary) && (!file.IsDeleted))
        { try
          { File.Delete (file.Filename);
            file.IsDeleted = true;
          }
          catch (Exception ex)
          { logger.Error ("Error while deleting the temporary attachement '" + file.Filename + "'", ex);
          }
        }
      }
    }


    private static Log logger = new Log (MethodInfo.GetCurrentMethod ().ReflectedType);
  }
}
