/*
 * Launches a downloaded executable: after confirming the file exists, it waits six seconds, starts
 * it without waiting for it to finish and returns true. A missing file is logged and gives false,
 * and other errors are logged and rethrown.
 */
namespace clHttpControl
{
    using System;
    using System.Diagnostics;
    using System.IO;

    public class ExecutorSelf : IExecutor
    {
        public bool Execute(string sourcePath)
        {
            try
            {
                if (!File.Exists(sourcePath))
                {
                    LogHelper.Error("File not exist caused the error" + sourcePath);
                    return false;
                }
                System.Threading.Thread.Sleep(6000);
                 Process.Start(sourcePath);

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
