/*
 * Tests the timer handler that looks for unresponsive WINWORD processes. It starts a real process
 * under that name, lets the handler offer to kill it, and checks that a killed but not yet reaped
 * process does not bring up a second prompt. Modal boxes are answered through Application.Idle, or
 * through the Answer and Close helpers of the base class.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TALSALIA.COMMON;
using Tests.Program;
using Utility;
using Xunit;

namespace Tests.Win32
{
    // The Word-hang watchdog (frmMain.LinksAndTools.cs tmrHandleWordProcess_Tick), on a program named WINWORD
    // that answers nothing (Mono reports no process as responding).
    [Collection("Database")]
    public class HandleProcessTests : TalsaliaApp
    {
        /// <summary>A tick of the watchdog's timer; each box it shows is answered No. What the boxes said.</summary>
        static List<string> Tick(frmMain main)
        {
            List<string> said = new List<string>();
            // Application.Idle fires while a modal box runs its message loop. At that point the
            // last visible modal form is taken as the box, and its Text is recorded before it is
            // answered No.
            EventHandler no = (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (box == null) return;
                said.Add(box.Text);
                Close(DialogResult.No)(box);
            };
            Application.Idle += no;
            // The handler is removed in finally so later code is never answered No by it.
            try { Call(main, "tmrHandleWordProcess_Tick", null, EventArgs.Empty); }
            finally { Application.Idle -= no; }
            return said;
        }

        [Fact]
        public void A_killed_WINWORD_is_not_asked_about_again_while_it_is_still_listed()
        {
            Assert.Empty(HandleProcess.GetNoRespondingWordProcess());
            string word = Path.Combine(AppDir, "WINWORD");
            // A copy of sleep named WINWORD gives a long-lived process under that name.
            File.Copy("/bin/sleep", word);
            // Its parent reaps it only when told to, so once killed it is still listed until then.
            using (Process parent = Process.Start(new ProcessStartInfo("sh", "-c '\"" + word + "\" 60 & read line; wait'") { UseShellExecute = false, RedirectStandardInput = true }))
            {
                // Polls up to 100 times, 50 ms apart (about 5 seconds), until the new process is
                // listed.
                for (int i = 0; i < 100 && HandleProcess.GetNoRespondingWordProcess().Count == 0; i++)
                    System.Threading.Thread.Sleep(50);
                int id = HandleProcess.GetNoRespondingWordProcess().Single().PROCESS.Id;
                try
                {
                    using (frmMain main = new frmMain())
                    {
                        main.Show();
                        Application.DoEvents();
                        // Answering Yes lets the handler kill the process. The box text must name
                        // its id.
                        var seen = Answer(() => Call(main, "tmrHandleWordProcess_Tick", null, EventArgs.Empty), ("MessageBoxForm", Close(DialogResult.Yes)));
                        Assert.Contains("进程号为" + id + "的WORD进程停止响应", seen.Single());
                        Assert.Equal(id, HandleProcess.GetNoRespondingWordProcess().Single().PROCESS.Id);
                        // The killed process is still listed, yet a second tick must show no box
                        // at all.
                        Assert.Empty(Tick(main));
                        main.Close();
                    }
                }
                finally
                {
                    // The process is killed again in case the handler did not. The newline ends
                    // the shell's read, so its wait reaps the child.
                    Process.GetProcessById(id).Kill();
                    parent.StandardInput.WriteLine();
                    parent.WaitForExit();
                }
            }
            // Once reaped, no WINWORD process may remain listed.
            Assert.Empty(HandleProcess.GetNoRespondingWordProcess());
        }
    }
}
