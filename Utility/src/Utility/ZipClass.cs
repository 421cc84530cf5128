/*
 * Packs a folder tree into a zip and unpacks a zip into a folder with SharpZipLib, both
 * synchronously on the calling thread. Packing lists every file first, so ZipBeforeProcess can
 * report the count. Each entry is named by its path relative to the folder with forward slashes,
 * and packing raises a progress event per 4 KB block and a completion event per file. Both methods
 * catch every exception, log it and return false; packing also raises ZipCanceledProcess. Dispose
 * only detaches event handlers.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace Utility
{
    /// <summary>
    /// 打包时的文件事件参数: 文件名(包内相对路径)与该文件已打包的百分比
    /// </summary>
    public class ZipFileEvent : EventArgs
    {
        public ZipFileEvent(string filename, int process)
        {
            Filename = filename;
            Process = process;
        }

        public string Filename { get; private set; }
        /// <summary>
        /// Percent of the current file written so far, from 0 to 100.
        /// </summary>
        public int Process { get; private set; }
    }

    /// <summary>
    /// 打包开始前的事件参数: 要打包的文件数
    /// </summary>
    public class BeforeZipEvent : EventArgs
    {
        public BeforeZipEvent(int filecount)
        {
            Filecount = filecount;
        }

        public int Filecount { get; private set; }
    }

    /// <summary>
    /// 目录打包为zip与zip解压(SharpZipLib), 打包时逐文件报告进度。
    /// 包内路径相对于所打包的目录, 文件名以UTF-8存放。
    /// </summary>
    public class ZipClass : IDisposable
    {
        public delegate void FileZipProcessEvent(ZipFileEvent e);
        public delegate void FileCompleteProcessEvent(ZipFileEvent e);
        public delegate void ZipBeforeProcessEvent(BeforeZipEvent e);
        public delegate void ZipCompletedProcessEvent(EventArgs e);
        public delegate void ZipCanceledProcessEvent(EventArgs e);

        /// <summary>一个文件打包中(每写入一块)</summary>
        public event FileZipProcessEvent FileZipProcess;
        /// <summary>一个文件打包完成</summary>
        public event FileCompleteProcessEvent FileCompleteProcess;
        /// <summary>开始打包, 给出文件数</summary>
        public event ZipBeforeProcessEvent ZipBeforeProcess;
        /// <summary>全部打包完成</summary>
        public event ZipCompletedProcessEvent ZipCompletedProcess;
        /// <summary>打包出错中止</summary>
        public event ZipCanceledProcessEvent ZipCanceledProcess;

        /// <summary>
        /// 把目录下的全部文件(含子目录)打成zip包
        /// </summary>
        /// <param name="path">要打包的目录</param>
        /// <param name="zipFile">zip包路径, 已有则覆盖</param>
        /// <returns>成功为true</returns>
        public bool ZipPath(string path, string zipFile)
        {
            try
            {
                // Trimming the separator keeps the relative-name Substring one character past the
                // folder path, also for a drive root.
                string dir = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
                string[] files = Directory.GetFiles(dir, "*", SearchOption.AllDirectories);
                if (ZipBeforeProcess != null)
                    ZipBeforeProcess(new BeforeZipEvent(files.Length));

                // File.Create replaces an existing zip; on failure the partly written file is left
                // in place.
                using (ZipOutputStream zip = new ZipOutputStream(File.Create(zipFile)))
                {
                    byte[] data = new byte[4096];
                    foreach (string file in files)
                    {
                        // C:\case\doc\a.xml under C:\case becomes "doc/a.xml".
                        string name = Path.GetFullPath(file).Substring(dir.Length + 1).Replace(Path.DirectorySeparatorChar, '/');
                        ZipEntry entry = new ZipEntry(name);
                        // Flags the name as UTF-8 in the entry header, so non-ASCII file names
                        // keep their characters.
                        entry.IsUnicodeText = true;
                        // Keeps the file's own modification time rather than the packing time.
                        entry.DateTime = File.GetLastWriteTime(file);
                        zip.PutNextEntry(entry);
                        using (FileStream input = File.OpenRead(file))
                        {
                            long length = input.Length, done = 0;
                            int size;
                            while ((size = input.Read(data, 0, data.Length)) > 0)
                            {
                                zip.Write(data, 0, size);
                                done += size;
                                if (FileZipProcess != null)
                                    FileZipProcess(new ZipFileEvent(name, (int)(done * 100 / length)));
                            }
                        }
                        if (FileCompleteProcess != null)
                            FileCompleteProcess(new ZipFileEvent(name, 100));
                    }
                }
                if (ZipCompletedProcess != null)
                    ZipCompletedProcess(EventArgs.Empty);
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.NormError("打包失败-----------", ex);
                if (ZipCanceledProcess != null)
                    ZipCanceledProcess(EventArgs.Empty);
                return false;
            }
        }

        /// <summary>
        /// 解压zip包到目录, 同名文件被覆盖
        /// </summary>
        /// <param name="zipFile">zip包路径</param>
        /// <param name="path">解压目录, 不存在则创建</param>
        /// <returns>成功为true</returns>
        public bool UnZip(string zipFile, string path)
        {
            try
            {
                // The trimmed path plus one separator is the prefix every entry must resolve
                // under.
                string dir = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar);
                Directory.CreateDirectory(dir);
                using (ZipInputStream zip = new ZipInputStream(File.OpenRead(zipFile)))
                {
                    ZipEntry entry;
                    while ((entry = zip.GetNextEntry()) != null)
                    {
                        // 与 clHttpControl.ZipHelper 一样, 解到目录之外的条目使整个包作废
                        string target = Path.GetFullPath(Path.Combine(dir, entry.Name.Replace('/', Path.DirectorySeparatorChar)));
                        // Adding the separator stops a sibling such as C:\out2 from passing for
                        // C:\out. An entry "../x" resolves outside the folder, throws, and fails
                        // the whole unzip, with earlier entries already written.
                        if (!target.StartsWith(dir + Path.DirectorySeparatorChar))
                            throw new InvalidDataException("Zip entry is outside the target directory: " + entry.Name);
                        // Folder entries only create the folder; file entries also create their
                        // parent, since a file may arrive without a folder entry for it.
                        if (entry.IsDirectory)
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        // File.Create overwrites an existing file of the same name.
                        using (FileStream output = File.Create(target))
                            zip.CopyTo(output);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                LogHelper.NormError("解压失败-----------", ex);
                return false;
            }
        }

        public void Dispose()
        {
            // Clears the subscribers so the object no longer holds references to handlers; it owns
            // no other resources.
            FileZipProcess = null;
            FileCompleteProcess = null;
            ZipBeforeProcess = null;
            ZipCompletedProcess = null;
            ZipCanceledProcess = null;
        }
    }
}
