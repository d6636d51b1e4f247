using AlneTia.Common;

namespace AlneTia.Mail
{
  /// <summary>
  /// Globals
  /// </summary>
  public class Globals
  {
    /// <summary>
    /// Creates an instance of the globals class
    /// </summary>
    public Globals ()
    { }

    /// <summary>
    /// The resource handler for simpler getting of strings
    /// </summary>
    public static ResourceHandler ResourceHandler = new ResourceHandler (typeof (Globals), "AlneTia.Mail.Resources");
  }
}
