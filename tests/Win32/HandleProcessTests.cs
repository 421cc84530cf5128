using System.Collections.Generic;
using System.Diagnostics;
using Utility;
using Xunit;

namespace Tests.Win32
{
    // Job 55, the Word-hang watchdog (frmMain.9.cs tmrHandleWordProcess_Tick): an instance the user
    // declined stays listed, and a later scan reporting the same process, after the tick has closed
    // its Process handle, must match it by Contains so it is not asked about again.
    public class HandleProcessTests
    {
        [Fact]
        public void ListedProcessIsMatchedAfterItsHandleIsClosed()
        {
            Assert.Empty(HandleProcess.GetNoRespondingWordProcess());

            HandleProcess.NoRespondingHandingMode listed = new HandleProcess.NoRespondingHandingMode(Process.GetCurrentProcess());
            listed.Ignore = true;
            listed.PROCESS.Close();
            List<HandleProcess.NoRespondingHandingMode> lst = new List<HandleProcess.NoRespondingHandingMode> { listed };

            Assert.Contains(new HandleProcess.NoRespondingHandingMode(Process.GetCurrentProcess()), lst);
        }
    }
}
