using System;
using System.IO;

namespace AlneTia.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// A path in the temp folder that no file takes yet: "name.ext", else "name_1.ext",
        /// "name_2.ext" and so on. The file is not created.
        /// </summary>
        /// <param name="fileName">File name without extension</param>
        /// <param name="extension">Extension with its dot, e.g. ".xml"</param>
        public static string GetUniqueTempFileName(string fileName, string extension)
        {
            string path = Path.Combine(Path.GetTempPath(), fileName + extension);
            for (int i = 1; File.Exists(path); i++)
            {
                path = Path.Combine(Path.GetTempPath(), fileName + "_" + i + extension);
            }
            return path;
        }
    }
}
