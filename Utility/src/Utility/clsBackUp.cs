/*
 * Copies folders, and builds or restores a zip backup of the cases and Data folders under a store
 * root; both operations loop over the same BackUpFolders list, so a folder added there is covered
 * by both. backUpData copies the folders into an emptied temporary folder, zips it, and always
 * removes that folder afterwards. restoreData unzips into a fixed folder under the store root,
 * copies each folder back over the store, and also removes its temporary folder. Both return an
 * empty string on success or a message otherwise, and log an exception rather than throw it.
 */
using System;
using System.IO;
using clHttpControl;

namespace Utility
{
    /// <summary>
    /// 目录复制, 以及客户端数据(案卷存储目录 cases 与数据库目录 Data)的备份与还原
    /// </summary>
    public class clsBackUp
    {
        /// <summary>
        /// 备份所含的目录, 在存储根目录之下
        /// </summary>
        private static readonly string[] BackUpFolders = { "cases", "Data" };

        /// <summary>
        /// 复制目录
        /// </summary>
        /// <param name="sourcePath">源目录</param>
        /// <param name="destinationPath">目标目录, 不存在则创建</param>
        /// <param name="overwrite">是否覆盖已有文件</param>
        /// <param name="recursive">是否连同子目录</param>
        public static void Copy(string sourcePath, string destinationPath, bool overwrite, bool recursive)
        {
            if (recursive)
            {
                // A recursive copy is handed entirely to XCopyHelper.Copy; only the flat case is
                // done here.
                XCopyHelper.Copy(sourcePath, destinationPath, overwrite);
                return;
            }
            // Only top-level files are copied and subfolders of sourcePath are skipped; with
            // overwrite false, File.Copy throws on a file that already exists at the target.
            Directory.CreateDirectory(destinationPath);
            foreach (string file in Directory.GetFiles(sourcePath))
                File.Copy(file, Path.Combine(destinationPath, Path.GetFileName(file)), overwrite);
        }

        /// <summary>
        /// 备份数据: 把存储根目录下的 cases 与 Data 复制到临时目录, 打成zip包, 再删去临时目录
        /// </summary>
        /// <param name="storeRoot">存储根目录</param>
        /// <param name="zipFile">备份文件</param>
        /// <param name="tempPath">临时目录</param>
        /// <returns>成功为空串, 失败为 "备份数据失败"</returns>
        public static string backUpData(string storeRoot, string zipFile, string tempPath)
        {
            try
            {
                // Emptied first so that leftovers from an earlier run cannot end up in the zip.
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
                Directory.CreateDirectory(tempPath);
                // A missing folder is skipped, so a store holding only Data still yields a backup.
                foreach (string folder in BackUpFolders)
                    if (Directory.Exists(Path.Combine(storeRoot, folder)))
                        Copy(Path.Combine(storeRoot, folder), Path.Combine(tempPath, folder), true, true);

                ZipClass zc = new ZipClass();
                bool result = zc.ZipPath(tempPath, zipFile);
                zc.Dispose();
                // A false result from ZipPath gives the same message as an exception, so the
                // caller cannot tell the two apart.
                return result ? "" : "备份数据失败";
            }
            catch (Exception ex)
            {
                LogHelper.NormError("备份数据失败-----------", ex);
                return "备份数据失败";
            }
            finally
            {
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
            }
        }

        /// <summary>
        /// 还原数据: 解开备份文件, 用其中的 cases 与 Data 覆盖存储根目录下的同名目录中的文件
        /// </summary>
        /// <param name="storeRoot">存储根目录</param>
        /// <param name="zipFile">备份文件</param>
        /// <returns>成功为空串, 否则为失败原因</returns>
        public static string restoreData(string storeRoot, string zipFile)
        {
            string tempPath = Path.Combine(storeRoot, "Temp", "restore");
            try
            {
                // Cleared before unzipping, so folders left by an earlier restore cannot make a
                // foreign zip pass the check below.
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
                ZipClass zc = new ZipClass();
                bool result = zc.UnZip(zipFile, tempPath);
                zc.Dispose();
                if (!result)
                    return "备份文件解压出错";

                // found becomes true only when cases or Data sits at the zip's top level; a zip
                // holding neither gives 不是备份文件, and nothing is copied.
                bool found = false;
                foreach (string folder in BackUpFolders)
                {
                    if (!Directory.Exists(Path.Combine(tempPath, folder)))
                        continue;
                    Copy(Path.Combine(tempPath, folder), Path.Combine(storeRoot, folder), true, true);
                    found = true;
                }
                return found ? "" : "不是备份文件";
            }
            catch (Exception ex)
            {
                LogHelper.NormError("还原数据失败-----------", ex);
                // Unlike backUpData, the exception's own message goes back to the caller.
                return ex.Message;
            }
            finally
            {
                if (Directory.Exists(tempPath))
                    Directory.Delete(tempPath, true);
            }
        }
    }
}
