using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using TALSALIA;
using Tests.DAL;
using Xunit;

// One test at a time: the window tests look for top-level windows by title.
[assembly: CollectionBehavior(MaxParallelThreads = 1)]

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
            // Mono's WinForms hands every call from another thread (such as the upload window's events) to the thread
            // of the process's first control; in the program that is its one UI thread, here the test's.
            FieldInfo invoker = typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", BindingFlags.NonPublic | BindingFlags.Static);
            if (invoker != null && invoker.GetValue(null) is Control first && first.InvokeRequired)
            {
                Control here = new Control();
                here.CreateControl();
                invoker.SetValue(null, here);
            }
            CopyDir(Tests.BLL.BllFiles.Shipped("Config"), Path.Combine(AppDir, "Config"));
            CopyDir(Tests.BLL.BllFiles.Shipped("template"), Path.Combine(AppDir, "template"));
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

        /// <summary>
        /// Answers the modal windows a handler opens, as the user would: each time the program
        /// waits, the newest open form whose type is named by the next answer gets that answer
        /// (a MessageBox is named "MessageBoxForm"); what the handler then shows is recorded.
        /// </summary>
        protected List<string> Answer(Action run, params (string form, Action<Form> answer)[] answers)
        {
            List<string> seen = new List<string>();
            Queue<(string form, Action<Form> answer)> queue = new Queue<(string, Action<Form>)>(answers);
            EventHandler idle = (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (top == null || queue.Count == 0 || top.GetType().Name != queue.Peek().form) return;
                FieldInfo text = top.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                seen.Add(top.GetType().Name + ":" + top.Text + ":" + (text != null ? text.GetValue(top) : string.Join("|", top.Controls.Cast<Control>().Select(c => c.Text))));
                queue.Dequeue().answer(top);
            };
            Application.Idle += idle;
            try { run(); }
            finally { Application.Idle -= idle; }
            Assert.Empty(queue);
            return seen;
        }

        /// <summary>Closes a modal window with the given result.</summary>
        protected static Action<Form> Close(DialogResult result)
        {
            return f => { f.DialogResult = result; f.Close(); };
        }

        /// <summary>Types a file name into an open/save file dialog and presses its Open/Save button.</summary>
        protected static Action<Form> Choose(string file)
        {
            return f =>
            {
                Func<Control, IEnumerable<Control>> all = null;
                all = c => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(all(x)));
                all(f).OfType<ComboBox>().Single(c => c.DropDownStyle != ComboBoxStyle.DropDownList && c.GetType() == typeof(ComboBox)).Text = file;
                all(f).OfType<Button>().Single(b => b.Text == "Save" || b.Text == "Open").PerformClick();
            };
        }

        protected static void CopyDir(string from, string to)
        {
            Directory.CreateDirectory(to);
            foreach (string f in Directory.GetFiles(from))
                File.Copy(f, Path.Combine(to, Path.GetFileName(f)));
            foreach (string d in Directory.GetDirectories(from))
                CopyDir(d, Path.Combine(to, Path.GetFileName(d)));
        }
    }
}
