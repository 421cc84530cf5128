using System;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using TALSALIA;
using Tests.DAL;

namespace Tests.Program
{
    /// <summary>
    /// The main program's folders, set up as an installed program finds them: a fresh database
    /// (FreshDatabase) and a copy of the shipped Config and template folders in a temporary
    /// program folder, to which Program's folders point. Tests that use it run one at a time.
    /// </summary>
    public abstract class TalsaliaApp : FreshDatabase, IDisposable
    {
        protected readonly string AppDir;

        protected TalsaliaApp()
        {
            AppDir = Path.Combine(Path.GetTempPath(), "talsalia-" + Guid.NewGuid().ToString("N"));
            CopyDir(Shipped("Config"), Path.Combine(AppDir, "Config"));
            CopyDir(Shipped("template"), Path.Combine(AppDir, "template"));
            TALSALIA.Program.STORE_ROOT_PATH = TALSALIA.Program.STORE_DATA_PATH = TALSALIA.Program.TEMPLE_ROOT_PATH = AppDir;
            TALSALIA.Program.TEMP_ROOT_PATH = AppDir + "\\Temp\\";
            TALSALIA.Program.CONFIG_ROOT_PATH = AppDir + "\\Config\\";
            TALSALIA.Program.CONFIG_BAR_ROOT_PATH = AppDir + "\\Config\\Bar\\";
            TALSALIA.Program.BATCH_CONFIG_ROOT_PATH = AppDir + "\\Config\\Batch\\";
            TALSALIA.Program.VALIDATE_ROOT_PATH = AppDir + "\\Config\\Validate\\";
            TALSALIA.Program.UnCommonLib_ROOT_PATH = AppDir + "\\UnCommonLib\\";
            TALSALIA.Program.SPZLib_ROOT_PATH = AppDir + "\\SPZLib\\";
            TALSALIA.Program.TOOLS_ROOT_PATH = AppDir + "\\Tools\\";
        }

        public new void Dispose()
        {
            base.Dispose();
            Directory.Delete(AppDir, true);
        }

        /// <summary>A private member of a form, as the form's own handlers see it.</summary>
        protected static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>Runs a private handler of a form, as its menu item or button does.</summary>
        protected static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);
        }

        static string Shipped(string relative, [CallerFilePath] string here = "")
        {
            return Path.Combine(Path.GetDirectoryName(here), "..", "..", "004_TALSALIA", relative);
        }

        static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
