/*
 * Replaces an ActiveX control in Common.strSysAppPath: the existing evneTro.ocx is unregistered
 * silently with regsvr32, the source directory is copied over the install folder, and the control
 * is registered again. Each regsvr32 call runs through a hidden cmd.exe fed on redirected input. A
 * missing source directory logs and returns false; other errors are logged and rethrown.
 */
namespace clHttpControl
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public class ExecutorOCX : IExecutor
    {
        public bool Execute(string sourcePath)
        {
            try
            {
                if (!Directory.Exists(sourcePath))
                {
                    LogHelper.Error("File not exist caused the error" + sourcePath);
                    return false;
                }
                string filestr = Common.strSysAppPath + @"\evneTro.ocx";

                Process myProcess = new Process();   // 创建对象
                myProcess.StartInfo.FileName = "cmd.exe";    // 指定启动的应用程序
                myProcess.StartInfo.UseShellExecute = false;//不使用系统外壳程序启动 true:启动; false:关闭
                myProcess.StartInfo.RedirectStandardInput = true;//指定应用程序的输入流
                myProcess.StartInfo.RedirectStandardOutput = true;//指定应用程序的输出基
                myProcess.StartInfo.RedirectStandardError = true;//指打开应用程序程序的错误
                myProcess.StartInfo.CreateNoWindow = true;//不显示窗口
                myProcess.Start();
                // cmd.exe is still waiting for input here, so this waits up to one second before
                // the commands are written.
                myProcess.WaitForExit(1000);

                myProcess.StandardInput.WriteLine("regsvr32 /u -s \"" + filestr + "\"");//执行DOS
                myProcess.StandardInput.WriteLine("exit");//退出DOS

                // ReadToEnd returns only once cmd.exe exits after the exit command, so
                // unregistration finishes before the files are copied.
                string output = myProcess.StandardOutput.ReadToEnd();

                myProcess.Close();

                XCopyHelper.Copy(sourcePath, Common.strSysAppPath, true);

                Process p = new Process();   // 创建对象
                p.StartInfo.FileName = "cmd.exe";    // 指定启动的应用程序
                p.StartInfo.UseShellExecute = false;//不使用系统外壳程序启动 true:启动; false:关闭
                p.StartInfo.RedirectStandardInput = true;//指定应用程序的输入流
                p.StartInfo.RedirectStandardOutput = true;//指定应用程序的输出基
                p.StartInfo.RedirectStandardError = true;//指打开应用程序程序的错误
                p.StartInfo.CreateNoWindow = true;//不显示窗口
                p.Start();
                p.WaitForExit(1000);
                p.StandardInput.WriteLine("regsvr32  -s  \"" + filestr + "\"");//执行DOS
                p.StandardInput.WriteLine("exit");//退出DOS

                string outpuinline = p.StandardOutput.ReadToEnd();

                p.Close();
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Error("Execte EXE caused the error" + e.Message);
                throw e;
            }
        }
    }
}
