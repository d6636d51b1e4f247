// Stands in for Win32Mapi.Mapi, the Simple MAPI wrapper over MAPI32.DLL that hands a mail to the
// system's default mail client. MAPI32.DLL does not exist here, so this class plays the mail client:
// each sent message, with its recipients and attachments, is written as a .eml file into the
// mail-drop folder named by the environment variable WIN32MAPI_MAILDROP (a temp folder when unset).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Win32Mapi
{
public class Mapi
{ /// <summary>
  /// Names the folder the sent messages are written to.
  /// </summary>
  public const string MailDropVariable = "WIN32MAPI_MAILDROP";

  string mailDrop = null;
  List <string> to = new List <string> ();
  List <string> cc = new List <string> ();
  List <string> attachments = new List <string> ();

  /// <summary>
  /// Opens the mail-drop folder; false when it cannot be created.
  /// </summary>
  public bool Logon (IntPtr hwnd)
  { string folder = Environment.GetEnvironmentVariable (MailDropVariable);
    if (string.IsNullOrEmpty (folder))
      folder = Path.Combine (Path.GetTempPath (), "Win32Mapi.MailDrop");

    try
    { Directory.CreateDirectory (folder);
    }
    catch (Exception)
    { return false;
    }

    mailDrop = folder;
    return true;
  }

  /// <summary>
  /// Adds a recipient; an address type prefix such as "smtp:" is dropped.
  /// </summary>
  public void AddRecip (string name, string addr, bool cc)
  { if (addr.IndexOf (':') >= 0)
      addr = addr.Substring (addr.IndexOf (':') + 1);

    string recipient = (string.IsNullOrEmpty (name) || name == addr) ? "<" + addr + ">" : EncodeWord (name) + " <" + addr + ">";
    if (cc)
      this.cc.Add (recipient);
    else
      this.to.Add (recipient);
  }

  public void Attach (string path)
  { attachments.Add (path);
  }

  /// <summary>
  /// Writes the message into the mail-drop folder and clears recipients and attachments.
  /// False when not logged on.
  /// </summary>
  public bool Send (string subject, string text)
  { if (mailDrop == null)
      return false;

    string boundary = "=_" + Guid.NewGuid ().ToString ("N");
    StringBuilder eml = new StringBuilder ();
    eml.Append ("Date: " + DateTime.Now.ToString ("ddd, dd MMM yyyy HH:mm:ss ", System.Globalization.CultureInfo.InvariantCulture) + DateTime.Now.ToString ("zzz").Replace (":", "") + "\r\n");
    if (to.Count > 0)
      eml.Append ("To: " + string.Join (", ", to.ToArray ()) + "\r\n");
    if (cc.Count > 0)
      eml.Append ("Cc: " + string.Join (", ", cc.ToArray ()) + "\r\n");
    eml.Append ("Subject: " + EncodeWord (subject ?? string.Empty) + "\r\n");
    eml.Append ("MIME-Version: 1.0\r\n");
    eml.Append ("Content-Type: multipart/mixed; boundary=\"" + boundary + "\"\r\n\r\n");

    eml.Append ("--" + boundary + "\r\n");
    eml.Append ("Content-Type: text/plain; charset=utf-8\r\nContent-Transfer-Encoding: 8bit\r\n\r\n");
    eml.Append ((text ?? string.Empty).Replace ("\r\n", "\n").Replace ("\n", "\r\n") + "\r\n");

    foreach (string path in attachments)
    { string name = EncodeWord (Path.GetFileName (path));
      eml.Append ("--" + boundary + "\r\n");
      eml.Append ("Content-Type: application/octet-stream; name=\"" + name + "\"\r\n");
      eml.Append ("Content-Transfer-Encoding: base64\r\n");
      eml.Append ("Content-Disposition: attachment; filename=\"" + name + "\"\r\n\r\n");
      eml.Append (Convert.ToBase64String (File.ReadAllBytes (path), Base64FormattingOptions.InsertLineBreaks) + "\r\n");
    }
    eml.Append ("--" + boundary + "--\r\n");

    File.WriteAllText (Path.Combine (mailDrop, DateTime.Now.ToString ("yyyyMMddHHmmssfff") + "-" + Guid.NewGuid ().ToString ("N") + ".eml"), eml.ToString (), new UTF8Encoding (false));

    to.Clear ();
    cc.Clear ();
    attachments.Clear ();
    return true;
  }

  public void Logoff ()
  { mailDrop = null;
  }

  /// <summary>
  /// RFC 2047 encoded word for header text that is not plain ASCII.
  /// </summary>
  static string EncodeWord (string value)
  { foreach (char c in value)
    { if (c < 32 || c > 126)
        return "=?utf-8?B?" + Convert.ToBase64String (Encoding.UTF8.GetBytes (value)) + "?=";
    }
    return value;
  }
}
}
