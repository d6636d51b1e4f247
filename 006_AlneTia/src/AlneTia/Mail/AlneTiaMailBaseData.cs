using AlneTia.Common;

namespace AlneTia.Mail
{
  /// <summary>
  /// Mail data with AlneTia specific entries
  /// </summary>
  public class AlneTiaMailBaseData : MailBaseData
  {
    /// <summary>
    /// The AlneTia member ID this mail is associated with
    /// </summary>
    public string MemberID    = null;


    /// <summary>
    /// The name of the configuration file that should be used for sending e-mails
    /// </summary>
    public string ConfigurationFileName = null;
  }
}
