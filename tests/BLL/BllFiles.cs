using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;

namespace Tests.BLL
{
    static class BllFiles
    {
        /// <summary>
        /// A run-time file shipped under TALSALIA.
        /// </summary>
        public static string Shipped(string relative, [CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "..", "TALSALIA", relative);
        }

        public static string TempDir()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bll-" + Guid.NewGuid().ToString("N"))).FullName;
        }

        /// <summary>
        /// BLL joins paths with "\". On Linux File and Directory take that as part of a file name,
        /// while XmlDocument.Load and XmlReader take it as a folder separator, so a file the code
        /// both looks for and loads is written at both places (on Windows they are one file).
        /// </summary>
        public static void Put(string path, string text, Encoding encoding = null)
        {
            encoding = encoding ?? new UTF8Encoding(false);
            string real = path.Replace('\\', Path.DirectorySeparatorChar);
            Directory.CreateDirectory(Path.GetDirectoryName(real));
            File.WriteAllText(real, text, encoding);
            File.WriteAllText(path, text, encoding);
        }
    }
}
