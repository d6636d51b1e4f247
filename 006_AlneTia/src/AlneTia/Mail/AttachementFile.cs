using AlneTia.Common;

namespace AlneTia.Mail
{
  /// <summary>
  /// Represents a attachement file
  /// </summary>
  public class AttachementFile
  {
    /// <summary>
    /// The filename
    /// </summary>
    public string Filename  = null;


    /// <summary>
    /// States if the file is temporary (remove after sending mail)
    /// </summary>
    public bool IsTemporary = false;


    /// <summary>
    /// States if the file was deleted already
    /// </summary>
    internal bool IsDeleted = false;


    /// <summary>
    /// Constructs this instance
    /// </summary>
    /// <param name="filename">The filename</param>
    /// <param name="isTemporary">States if the file is temporary (remove after sending mail)</param>
    public AttachementFile (string filename, bool isTemporary)
    { this.Filename    = filename;
      // IsDeleted stays false here. MailData.Dispose sets it only after a successful delete, and
      // both Dispose and SendMail skip files already marked deleted.
      this.IsTemporary = isTemporary;
    }
  }
}
