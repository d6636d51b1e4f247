using System;
using System.Text.RegularExpressions;

namespace AlneTia.Mail
{
  /// <summary>
  /// A class with handy static methods
  /// </summary>
  internal static class Utils
  {
    /// <summary>
    /// Gets a single string with all messages of an exception chain
    /// </summary>
    public static string GetExceptionMessages (Exception ex)
    { string result = ex.Message;

      // Recurses through the whole inner-exception chain, outermost message first.
      if (ex.InnerException != null)
        result += Environment.NewLine + Utils.GetExceptionMessages (ex.InnerException);

      // Later repeats of a line are removed and the first one is kept. Example: "A", "B", "A"
      // becomes "A", "B".
      string[] parts = Regex.Split (result, Environment.NewLine);

      for (int i = 0; i < parts.Length; i++)
      { for (int j = i + 1; j < parts.Length; j++)
        { if (parts[j] == parts[i])
            parts[j] = null;
        }
      }

      result = null;
      for (int i = 0; i < parts.Length; i++)
      { if (parts[i] != null)
        { if (result != null) result += Environment.NewLine;
          result += parts[i];
        }
      }

      return result;
    }
  }
}
