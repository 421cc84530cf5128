using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Tests.Win32
{
    // Job 9, the check TreeList_DeleteItem (frmMain2.cs) makes before deleting an application:
    // while a window titled "电子申请编辑器" is open FindWindow finds it and deletion is refused;
    // once it is closed FindWindow gives zero and deletion goes on. The declarations are
    // frmMain.cs's own, spellings included.
    public class EditorWindowTests
    {
        [DllImport("User32.dll", EntryPoint = "FindWindow")]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "GetWindowText")]
        private static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);

        [Fact]
        public void EditorWindowIsFoundWhileOpenOnly()
        {
            Form editor = new Form();
            editor.Text = "电子申请编辑器";
            editor.Show();
            Application.DoEvents();

            IntPtr hwnd = FindWindow("WindowsForms10.Window.8.app.0.202c666", "电子申请编辑器");
            Assert.NotEqual(IntPtr.Zero, hwnd);
            StringBuilder title = new StringBuilder(256);
            GetWindowText(hwnd, title, 256);
            Assert.Equal("电子申请编辑器", title.ToString());

            editor.Close();
            Application.DoEvents();
            Assert.Equal(IntPtr.Zero, FindWindow("WindowsForms10.Window.8.app.0.202c666", "电子申请编辑器"));
        }
    }
}
