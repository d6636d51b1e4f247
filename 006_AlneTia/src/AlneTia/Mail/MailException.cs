using System;

namespace AlneTia.Mail
{
  /// <summary>
  /// Thrown when an e-mail could be sent neither by SMTP nor by MAPI
  /// </summary>
  public class MailException : Exception
  {
    /// <summary>
    /// Creates an instance of this class
    /// </summary>
    public MailException (string message)
      : base (message)
    { }
  }
}
