/*
 * Copies a downloaded directory into Common.strSysAppPath through XCopyHelper.Copy. A missing
 * directory logs and returns false, and copy errors are logged and rethrown.
 */
namespace clHttpControl
{
    using System;
    using System.IO;

    public class XCopyClientExecutor : IExecutor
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
                // A source path containing template after its first character first removes the
                // existing template folder, so files absent from the new copy do not remain.
                if (sourcePath.IndexOf("template") > 0)
                {
                    if (Directory.Exists(Common.strSysAppPath+@"\template"))
                        Directory.Delete(Common.strSysAppPath + @"\template", true);
                }
                XCopyHelper.Copy(sourcePath, Common.strSysAppPath, true);
                return true;
            }
            catch (Exception e)
            {
                LogHelper.Error("XCopy caused the error at the Server", e);
                throw e;
            }
        }
    }
}
