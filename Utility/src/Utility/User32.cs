/*
 * Declares user32 window functions for locating, reparenting, sizing, positioning and messaging
 * other windows. Window handles are passed as IntPtr or int, as each signature states.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;

namespace Utility
{
    /// <summary>
    /// EnumChildWindows的回调:返回false停止枚举
    /// </summary>
    public delegate bool EnumWindow_CallBack(int hwnd, int lParam);

    /// <summary>
    /// user32.dll中的窗口函数
    /// </summary>
    public class User32
    {
        public const int WM_CLOSE = 0x0010;
        public const int WM_SYSCOMMAND = 0x0112;

        /// <summary>
        /// A zero parent searches top-level windows, and a null class or title matches any window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindowEx")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        /// <summary>
        /// Returns the previous parent, or zero on failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetParent")]
        public static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);

        /// <summary>
        /// Calls the callback for each child before returning; a false return stops the walk early.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "EnumChildWindows")]
        public static extern int EnumChildWindows(int hWndParent, EnumWindow_CallBack lpfn, int lParam);

        /// <summary>
        /// nMaxCount must not exceed the builder's capacity; returns the number of characters
        /// copied, or zero on failure.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetClassName")]
        public static extern int GetClassName(int hWnd, StringBuilder lpClassName, int nMaxCount);

        // The native side fills a Win32 RECT (left, top, right, bottom) into the four fields.
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        public static extern int GetWindowRect(int hWnd, ref Rectangle lpRect);

        [DllImport("user32.dll", EntryPoint = "MoveWindow")]
        public static extern int MoveWindow(int hWnd, int x, int y, int nWidth, int nHeight, bool bRepaint);

        [DllImport("user32.dll", EntryPoint = "SetWindowPos")]
        public static extern int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int wFlags);

        /// <summary>
        /// Waits until the target window has handled the message.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
    }
}
