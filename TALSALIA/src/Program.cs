/*
 * Starts the program by running the main window on an STA thread, and holds the folder paths and
 * the currently open application that the whole program shares. Every folder hangs off the startup
 * folder. Static initializers run in textual order, so each path built from an earlier field sees
 * that field's final value.
 */
using System;
using System.Windows.Forms;
using Model;
using TALSALIA.COMMON;

namespace TALSALIA
{
    /// <summary>
    /// 程序入口，及程序所用的各目录。各目录都在程序目录下；STORE_ROOT_PATH 与 TEMPLE_ROOT_PATH
    /// 末尾不带"\"，其余目录末尾带"\"。
    /// </summary>
    public static class Program
    {
        public static string STORE_ROOT_PATH = Application.StartupPath;
        public static string STORE_DATA_PATH = STORE_ROOT_PATH;
        public static string TEMPLE_ROOT_PATH = STORE_ROOT_PATH;
        public static string TEMP_ROOT_PATH = STORE_ROOT_PATH + "\\Temp\\";
        public static string CONFIG_ROOT_PATH = STORE_ROOT_PATH + "\\Config\\";
        /// <summary>
        /// Built on CONFIG_ROOT_PATH, which already ends in a backslash, so no separator is added
        /// here.
        /// </summary>
        public static string CONFIG_BAR_ROOT_PATH = CONFIG_ROOT_PATH + "Bar\\";
        public static string BATCH_CONFIG_ROOT_PATH = CONFIG_ROOT_PATH + "Batch\\";
        public static string VALIDATE_ROOT_PATH = CONFIG_ROOT_PATH + "Validate\\";
        public static string UnCommonLib_ROOT_PATH = STORE_ROOT_PATH + "\\UnCommonLib\\";
        public static string SPZLib_ROOT_PATH = STORE_ROOT_PATH + "\\SPZLib\\";
        public static string TOOLS_ROOT_PATH = STORE_ROOT_PATH + "\\Tools\\";

        /// <summary>
        /// 编辑器中当前打开的申请
        /// </summary>
        public static ShenQingXX m_Current_SQXX;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new frmMain());
        }
    }
}
