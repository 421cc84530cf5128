/*
 * Applies downloaded packages. UpdateSystem.Update closes the client programs, builds the
 * component list, downloads while Common.downloadCompleted is false, extracts zips into
 * Common.strAppPathUnZip, and then runs Execute over that list. Execute picks an IExecutor per
 * component from its IMPLEMENT string. A component counts as done only if its executor succeeded
 * and its NAME matches no entry that the download or unzip steps put in Common.errorList. Done
 * components get their new version written through DetailXml, and failed names collect in
 * Common.errorstr.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using System.Collections;


namespace clHttpControl
{
    /// <summary>
    /// XCopy执行器
    /// </summary>
    public class XCopyHelper
    {
        /// <summary>
        /// The string overloads trim both paths; every overload funnels into the last DirectoryInfo
        /// overload, where a null filter means no filtering.
        /// </summary>
        public static void Copy(string SourcePath, string DestinationPath, bool Overwrite)
        {
            Copy(new DirectoryInfo(SourcePath.Trim()), new DirectoryInfo(DestinationPath.Trim()), null, null, Overwrite);
        }

        public static void Copy(string SourcePath, string DestinationPath, string SourceFileFilter, bool Overwrite)
        {
            Copy(new DirectoryInfo(SourcePath.Trim()), new DirectoryInfo(DestinationPath.Trim()), null, SourceFileFilter, Overwrite);
        }

        public static void Copy(string SourcePath, string DestinationPath, string SourceDirectoryFilter, string SourceFileFilter, bool Overwrite)
        {
            Copy(new DirectoryInfo(SourcePath.Trim()), new DirectoryInfo(DestinationPath.Trim()), SourceDirectoryFilter, SourceFileFilter, Overwrite);
        }

        public static void Copy(DirectoryInfo SourceDirectory, DirectoryInfo DestinationDirectory, bool Overwrite)
        {
            Copy(SourceDirectory, DestinationDirectory, null, null, Overwrite);
        }

        public static void Copy(DirectoryInfo SourceDirectory, DirectoryInfo DestinationDirectory, string SourceFileFilter, bool Overwrite)
        {
            Copy(SourceDirectory, DestinationDirectory, null, SourceFileFilter, Overwrite);
        }

        public static void Copy(DirectoryInfo SourceDirectory, DirectoryInfo DestinationDirectory, string SourceDirectoryFilter, string SourceFileFilter, bool Overwrite)
        {
            // Recursively copies SourceDirectory into DestinationDirectory. Files match
            // SourceFileFilter and subfolders match SourceDirectoryFilter, with the same filters
            // applied at every depth.
            DirectoryInfo[] SourceSubdirectories;
            FileInfo[] SourceFiles;
            if (SourceFileFilter != null)
                SourceFiles = SourceDirectory.GetFiles(SourceFileFilter.Trim());
            else
                SourceFiles = SourceDirectory.GetFiles();
            if (SourceDirectoryFilter != null)
                SourceSubdirectories = SourceDirectory.GetDirectories(SourceDirectoryFilter.Trim());
            else
                SourceSubdirectories = SourceDirectory.GetDirectories();
            // The destination is created before recursing, so each child call has a parent folder
            // to create its own folder in.
            if (!DestinationDirectory.Exists)
                DestinationDirectory.Create();
            // Subfolders are copied before this level's files. With Overwrite false, CopyTo throws
            // IOException on an existing target file, and the whole copy stops there.
            foreach (DirectoryInfo SourceSubdirectory in SourceSubdirectories)
                Copy(SourceSubdirectory, new DirectoryInfo(DestinationDirectory.FullName + @"\" + SourceSubdirectory.Name), SourceDirectoryFilter, SourceFileFilter, Overwrite);
            foreach (FileInfo SourceFile in SourceFiles)
                SourceFile.CopyTo(DestinationDirectory.FullName + @"\" + SourceFile.Name, Overwrite);
        }
    }

    /// <summary>
    /// 更新执行器
    /// </summary>
    public class UpdateSystem
    {
        /// <summary>
        /// 执行更新程序的主要方法
        /// </summary>
        private void Execute(ArrayList List)
        {
            #region 执行各个更新部分
            Boolean succeedUpdate = false;
            foreach (ClsComponent result in List)
            {

                string strImplement = result.IMPLEMENT;
                // Uses the same name extraction and download path as DownLoadFiles, so the file
                // applied is the one downloaded for this VERSION.
                string strFile = result.FILE.Substring(result.FILE.Replace('/', '\\').LastIndexOf('\\') + 1);
                Common.updateFileName = "正在更新文件：" + strFile;
                string sourcePath = Helper.AddPathSymbol(Common.strAppPathDownload) + Helper.AddPathSymbol(result.VERSION) + strFile;
                try
                {
                    // Reset at the start of each try, so an exception thrown before an executor
                    // returns leaves it false for the finally block.
                    succeedUpdate = false;
                    // The SQL script runs straight from the download folder, and the static
                    // localVersion is set before each call. continue still runs the finally block,
                    // so the success check and version write still happen.
                    if (strImplement == "SqlScriptExecutor")
                    {
                        IExecutor executor = new SqlScriptExecutor();
                        SqlScriptExecutor.localVersion = result.LOCALVERSION;
                        succeedUpdate = executor.Execute(sourcePath);
                        continue;
                    }
                    else if (Common.strAppPath != string.Empty && strImplement == "XCopyClientExecutor")
                    {
                        // Client packages are copied into Common.talsaliaEXEpath. sourcePath
                        // switches to the unzip folder, where pkg.zip was extracted into a pkg\
                        // subfolder.
                        Common.strSysAppPath = Common.talsaliaEXEpath;
                        sourcePath = Helper.AddPathSymbol(Common.strAppPathUnZip) + Helper.AddPathSymbol(result.VERSION) + strFile.Replace(".zip", "\\");
                        IExecutor executor = new XCopyClientExecutor();
                        succeedUpdate = executor.Execute(Helper.AddPathSymbol(sourcePath));
                    }
                    else if (Common.strAppPath != string.Empty && strImplement == "ExecutorOCX")
                    {
                        Common.strSysAppPath = Common.talsaliaEXEpath;
                        sourcePath = Helper.AddPathSymbol(Common.strAppPathUnZip) + Helper.AddPathSymbol(result.VERSION) + strFile.Replace(".zip", "\\");
                        IExecutor executor = new ExecutorOCX();
                        succeedUpdate = executor.Execute(Helper.AddPathSymbol(sourcePath));
                        continue;
                    }
                    else if (Common.strAppPath != string.Empty && strImplement == "ExeExecutor")
                    {
                        // Success is signalled by a marker next to the program (setup.exe gives
                        // setup.ok). An old marker is deleted first, so only one written by this
                        // run counts.
                        if (File.Exists(sourcePath.Replace(".exe", ".ok")))
                            File.Delete(sourcePath.Replace(".exe", ".ok"));
                        IExecutor executor = new ExeExecutor();
                        executor.Execute(sourcePath);
                        if (File.Exists(sourcePath.Replace(".exe", ".ok")))
                            succeedUpdate = true;
                        else
                        {
                            LogHelper.Error(result.ID + ":" + result.FILE + "Execute is failed----------exe执行失败");
                        }
                    }
                    else if (Common.strAppPath != string.Empty && strImplement == "ExecutorSelf")
                    {
                        // Sets Common.isUpdateSelf and starts updateSelf.exe from the application
                        // folder. succeedUpdate stays false in this branch, so the finally block
                        // adds the NAME to Common.errorstr and writes no version.
                        Common.isUpdateSelf = true;
                        IExecutor executor = new ExecutorSelf();
                        executor.Execute(Common.strAppPath + "updateSelf.exe");
                    }
                    else if (Common.strAppPath != string.Empty && strImplement == "XCopyServerExecutor")
                    {
                        // The target is ROOTPATH, then the folder part of FILE, then VERSION; for
                        // example ROOTPATH D:\srv, FILE web/pkg.zip and VERSION 2 join D:\srv, web
                        // and 2. A FILE with no separator makes LastIndexOf return -1, so
                        // Substring throws and the catch logs it.
                        Common.strSysAppPath = Helper.AddPathSymbol(result.ROOTPATH)
                            + Helper.AddPathSymbol(result.FILE.Substring(0, result.FILE.Replace('/', '\\').LastIndexOf('\\'))) + Helper.AddPathSymbol(result.VERSION);
                        sourcePath = Helper.AddPathSymbol(Common.strAppPathUnZip) + Helper.AddPathSymbol(result.VERSION) + strFile.Replace(".zip", "");
                        if (!Directory.Exists(Common.strSysAppPath))
                        {
                            Directory.CreateDirectory(Common.strSysAppPath);
                        }
                        IExecutor executor = new XCopyServerExecutor();
                        succeedUpdate = executor.Execute(Helper.AddPathSymbol(sourcePath));

                    }
                }
                catch (Exception exp)
                {
                    // An exception is only logged. The finally block still runs and adds the NAME
                    // to Common.errorstr, because succeedUpdate is false.
                    LogHelper.Error(result.ID + ":" + result.FILE + "-----Execute is failed", exp);
                    continue;
                }
                finally
                {
                    // Any errorList entry found inside NAME overrides the executor's result. For
                    // example, the entry core matches the NAME core_db, so a download or unzip
                    // failure is never reported as applied.
                    foreach (object err in Common.errorList)
                    {
                        String strErrorSuffex = (String)err;
                        if (result.NAME.IndexOf(strErrorSuffex) >= 0)//仅仅记录出错丢失的包名，不管扩展名
                        {
                            succeedUpdate = false;
                        }

                    }
                    // Only a success writes the new version through DetailXml; each failure
                    // appends a new line with its NAME to Common.errorstr.
                    if (succeedUpdate)
                    {
                        DetailXml.WriteNewVersion(result);

                        LogHelper.Info(result.ID + ":" + result.FILE + "-----Execute is succeed");
                    }
                    else
                    {

                        Common.errorstr = Common.errorstr + Environment.NewLine + result.NAME;

                    }
                }
            }
            #endregion 执行各个更新部分


            // Resetting downloadCompleted and unZipComplete makes the next Update download and
            // unpack again.
            Common.updateCompleted = true;
            Common.downloadCompleted = false;
            Common.unZipComplete = false;
        }

        /// <summary>
        /// 第一次调用，更新所有文件
        /// </summary>
        public void Update()
        {
            try
            {
                // Closes the client programs first so their files are not in use while packages
                // are applied.
                KillExe();
                DetailXml detail = new DetailXml();

                ArrayList list = detail.getUpdateList(null, false, Common.UpdatePart);

                if (Common.SqList.Count > 0)
                    Common.SqList.Clear();
                // Common.SqList is replaced with detail.ModelSqlList, read after getUpdateList has
                // run on the same DetailXml.
                Common.SqList = detail.ModelSqlList;

                if (!Directory.Exists(Common.strAppPathUnZip))
                    Directory.CreateDirectory(Common.strAppPathUnZip);
                if (!Directory.Exists(Common.strAppPathDownload))
                    Directory.CreateDirectory(Common.strAppPathDownload);

                // Skipped when an earlier pass already finished downloading. DownloadFile builds
                // its own list from Common.UpdatePart.
                if (!Common.downloadCompleted)
                {
                    DownLoadFiles downloadFiles = new DownLoadFiles();
                    downloadFiles.DownloadFile();
                }

                // Unzip must come before Execute, because Execute reads client and server packages
                // from the unzip folder.
                UnZipDownloadedPackage(list);
                Execute(list);

            }
            catch (Exception exp)
            {
                // Errors are only logged here, and the Debug line in finally is written either
                // way.
                LogHelper.Error("Updating is failed", exp);

            }
            finally
            {
                LogHelper.Debug("Update is complete");
            }
        }

        /// <summary>
        /// 重新更新其中部分；组合列表必须存在，否则找不到getFileList——根据fileversion下载地址。     
        /// </summary>
        public void UpdateAgain()
        {
            try
            {
                KillExe();
                DetailXml detail = new DetailXml();
                // The list is built from Common.againList. Download, unzip and execute then run as
                // in Update, and DownloadFileAgain uses this same list.
                ArrayList list = detail.getUpdateList(Common.againList);

                if (!Common.downloadCompleted)
                {
                    DownLoadFiles downloadFiles = new DownLoadFiles();
                    downloadFiles.DownloadFileAgain(list);
                }

                UnZipDownloadedPackage(list);
                Execute(list);

            }
            catch (Exception exp)
            {
                LogHelper.Error("Updating is failed", exp);

            }
            finally
            {
                LogHelper.Debug("Update is complete");
            }
        }

        /// <summary>
        /// 只启动CPC和CPEES
        /// </summary>
        public void StartExe()
        {
            try
            {
                // Each program starts only if its exe exists. One catch covers both, so a failure
                // starting the first skips the second.
                if (File.Exists(Common.talsaliaEXEpath + @"\TALSALIA.exe"))
                {
                    Process.Start(Common.talsaliaEXEpath + @"\TALSALIA.exe");
                }
                if (File.Exists(Common.cpeesEXEpath + @"\Cpees.exe"))
                {
                    Process.Start(Common.cpeesEXEpath + @"\Cpees.exe");
                }

            }
            catch (Exception exp)
            {
                LogHelper.Error("StartExe is failed", exp);
            }
        }
        /// <summary>
        /// 只关闭CPC和CPEES
        /// </summary>
        public void KillExe()
        {
            try
            {
                // ProcessName has no extension, so .exe is appended before the case-sensitive
                // comparison with the name Helper.GetFileName returns.
                Process[] procs = Process.GetProcesses();
                for (int i = 0; i < procs.Length; i++)
                {
                    string strPename = procs[i].ProcessName;
                    strPename = strPename + ".exe";

                    if (File.Exists(Common.talsaliaEXEpath + @"\TALSALIA.exe") && strPename.Equals(Helper.GetFileName(Common.talsaliaEXEpath + @"\TALSALIA.exe")))
                    {
                        // An already-ended process is not killed. An exception on any process ends
                        // the scan for all the rest.
                        if (!procs[i].HasExited)
                        {
                            procs[i].Kill();
                        }
                    }

                    if (File.Exists(Common.cpeesEXEpath + @"\Cpees.exe") && strPename.Equals(Helper.GetFileName(Common.cpeesEXEpath + @"\Cpees.exe")))
                    {
                        if (!procs[i].HasExited)
                        {
                            procs[i].Kill();
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                LogHelper.Error("StartExe is failed", exp);

            }
        }

        /// <summary>
        /// Extracts each zip from downloadFolder\VERSION. The package whose APPLICATIONNAME is 升级系统
        /// goes to unzip\self; any other goes to unzip\VERSION\name-without-.zip.
        /// </summary>
        internal static void UnZipDownloadedPackage(ArrayList list)
        {

            foreach (ClsComponent cls in list)
            {

                try
                {
                    String fileName = cls.FILE.Substring(cls.FILE.Replace('/', '\\').LastIndexOf('\\') + 1);
                    // The last three characters are compared case-insensitively, so PKG.ZIP counts
                    // as a zip. Replace(".zip", ...) is case-sensitive, though, and keeps that
                    // full name as the folder name. A name shorter than three characters throws
                    // and is recorded as an error.
                    if (fileName.Substring(fileName.Length - 3, 3).ToUpper() == "ZIP")
                    {
                        if (!Directory.Exists(Common.strAppPathUnZip + "\\" + Helper.AddPathSymbol(cls.VERSION)))
                            Directory.CreateDirectory(Common.strAppPathUnZip + "\\" + Helper.AddPathSymbol(cls.VERSION));
                        if (cls.APPLICATIONNAME == "升级系统")
                        {
                            if (!Directory.Exists(Common.strAppPathUnZip + "\\self"))
                                Directory.CreateDirectory(Common.strAppPathUnZip + "\\self");
                            ZipHelper.UnZip(Common.strAppPathDownload + "\\" + Helper.AddPathSymbol(cls.VERSION) + fileName, Common.strAppPathUnZip + "\\self");
                        }
                        else
                        {
                            if (!Directory.Exists(Common.strAppPathUnZip + "\\" + Helper.AddPathSymbol(cls.VERSION) + fileName.Replace(".zip", "")))
                                Directory.CreateDirectory(Common.strAppPathUnZip + "\\" + Helper.AddPathSymbol(cls.VERSION) + fileName.Replace(".zip", ""));
                            ZipHelper.UnZip(Common.strAppPathDownload + "\\" + Helper.AddPathSymbol(cls.VERSION) + fileName, Common.strAppPathUnZip + "\\"
                                + Helper.AddPathSymbol(cls.VERSION) + Helper.AddPathSymbol(fileName.Replace(".zip", "")));
                        }
                    }

                    LogHelper.Info(cls.ID + ":" + cls.FILE + "  ---UpZiping is succeed");

                }
                catch (Exception exp)
                {
                    LogHelper.Error(cls.ID + ":" + cls.FILE + " ---UpZiping is failed", exp);
                    // Recording NAME here makes Execute treat this component as failed even if its
                    // executor succeeds.
                    if (!Common.errorList.Contains(cls.NAME))
                    {
                        Common.errorList.Add(cls.NAME);
                    }
                    continue;
                }
            }

            Common.unZipComplete = true;
        }
    }

    /// <summary>
    /// XCopy Server端执行器
    /// </summary>
    public class XCopyServerExecutor : IExecutor
    {

        public Boolean Execute(string sourcePath)
        {
            try
            {
                // A missing unzip folder returns false. Copy errors are logged and rethrown to
                // Execute's catch.
                if (!Directory.Exists(sourcePath))
                {
                    LogHelper.Error("File not exist caused the error" + sourcePath);
                    return false;
                }
                // Overwrite is true, so files already in Common.strSysAppPath are replaced.
                XCopyHelper.Copy(sourcePath, Common.strSysAppPath, true);
                LogHelper.Debug("XCopy is ok at the server");

                return true;
            }
            catch (Exception exp)
            {
                LogHelper.Error("XCopy caused the error at the Server", exp);
                throw exp;
            }
        }
    }

    /// <summary>
    /// EXE执行器
    /// </summary>
    public class ExeExecutor : IExecutor
    {
        public ExeExecutor()
        { }

        public Boolean Execute(string sourcePath)
        {
            try
            {
                if (!File.Exists(sourcePath))
                {
                    LogHelper.Error("File not exist caused the error " + sourcePath);
                    return false;
                }

                Process proc1 = new Process();
                proc1.StartInfo.FileName = sourcePath;
                proc1.Start();
                // WaitForExit blocks until the program ends. true means only that it ran, not what
                // its exit code was, so UpdateSystem judges success from the .ok marker.
                proc1.WaitForExit();
                return true;
            }
            catch (Exception exp)
            {
                LogHelper.Error("Execte EXE caused the error" + exp.Message);
                throw exp;
            }
        }

    }

}
