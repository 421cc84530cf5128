/*
 * Holds the updater's shared state as static fields. These include the download and unzip folders
 * under the application base directory, the server URL, the client program folders, and the flags
 * and lists that the download, unzip and execute steps use to pass results to one another. Nothing
 * here is synchronised or reset; each step sets and clears the flags itself.
 */
using System;
using System.Collections;

namespace clHttpControl
{
    public class Common
    {
        public Common()
        {

        }
        public static string strAppPath = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase;//运行程序目录 加斜杠 不加本系统也可以



        /// <summary>
        /// Set by UpdateSystem.Execute just before an XCopy executor runs, and read by that
        /// executor as its copy destination, so it must be assigned before each such call.
        /// </summary>
        public static string strSysAppPath = "";//解压文件最终路径：talsalia,cpees,子系统运行目录

        /// <summary>
        /// 访问jsp的url
        /// </summary>
        public static string strUrl = "";
        /// <summary>
        /// 主系统名称
        /// </summary>
        public static String systemName = "";


        /// <summary>
        /// 解压文件存放目录 加斜杠
        /// </summary>
        public static string strAppPathUnZip = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "PackageFilePath";
        /// <summary>
        /// 下载文件存放目录 加斜杠
        /// </summary>
        public static string strAppPathDownload = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "DownloadedFilePath";

        /// <summary>
        /// 更新状态
        /// </summary>
        public static Boolean updateCompleted = false;
        /// <summary>
        /// 下载状态
        /// </summary>
        public static Boolean downloadCompleted = false;

        /// <summary>
        /// Progress text that the download and execute loops rewrite for each file, prefixed with a
        /// downloading or updating label.
        /// </summary>
        public static string updateFileName = "";

        /// <summary>
        /// talsalia.exe所在目录 加斜杠
        /// </summary>
        public static string talsaliaEXEpath = "";
        /// <summary>
        /// cpees.exe所在目录 加斜杠
        /// </summary>
        public static string cpeesEXEpath = "";


        /// <summary>
        /// cpc数据目录；也可能是使用现成代码的目录 加斜杠
        /// </summary>
        public static string talsaliaDatapath = "";
        /// <summary>
        /// 解压包状态
        /// </summary>
        public static Boolean unZipComplete = false;

        /// <summary>
        /// 检查更新 true代表只有升级系统更新
        /// </summary>
        public static Boolean isUpdateSelf = false;
        /// <summary>
        /// 请求更新部分 默认全部
        /// </summary>
        public static String UpdatePart = "全部";

        /// <summary>
        /// sql列表
        /// </summary>
        public static ArrayList SqList = new ArrayList();
        /// <summary>
        /// 错误列表
        /// </summary>
        public static ArrayList errorList = new ArrayList();
        /// <summary>
        /// 再次更新列表
        /// </summary>
        public static ArrayList againList = new ArrayList();
        /// <summary>
        /// 失败列表
        /// </summary>
        public static String errorstr = "";


    }
}
