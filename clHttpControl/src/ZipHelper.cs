/*
 * Extracts a zip archive into a destination folder entry by entry, using SharpZipLib's streaming
 * reader. Zip and UnZip run identical steps. EnsureEntryInside checks each entry first and throws
 * before that entry is written if its resolved path leaves the destination. Directory entries then
 * become folders, and file entries are copied out in 2048-byte chunks. File.Create makes no
 * missing parent folders, so a nested file needs its folder to exist already, for instance from an
 * earlier directory entry.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace clHttpControl
{
    public class ZipHelper
    {
        /// <summary>
        /// 解压缩文件到目标目录下
        /// </summary>
        /// <param name="sourceFilePath">需要解压的文件绝对路径</param>
        /// <param name="destPath">解压目标目录</param>
        public static void Zip(string sourceFilePath, string destPath)
        {
            ZipInputStream inputStream = new ZipInputStream(File.OpenRead(sourceFilePath));
            ZipEntry zipEntry;
            // GetNextEntry returns null after the last entry, which ends the loop, and positions
            // the stream at the entry's data for the Read calls below.
            while ((zipEntry = inputStream.GetNextEntry()) != null)
            {
                // Runs before anything is created for this entry, so a name like "../x" throws
                // InvalidDataException and stops extraction, while earlier entries stay on disk.
                EnsureEntryInside(destPath, zipEntry.Name);
                //将文件路径分隔符转为操作系统   
                string path = Path.GetDirectoryName(destPath);//将路径分成目录和文件名
                string filename = Path.GetFileName(zipEntry.Name);
                // Path.GetFileName gives an empty string for names ending in a separator, such as
                // "docs/", which marks a directory entry.
                if (filename != String.Empty) //表示是文件 
                {
                    // Entry names use forward slashes, so "a/b.txt" is written to
                    // destPath\a\b.txt.
                    filename = zipEntry.Name.Replace("/", "\\");
                    string allPath = destPath + "\\" + filename;
                    FileStream outFile = File.Create(allPath);
                   

                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        // Read returns only the current entry's bytes and 0 at its end, which ends
                        // the copy.
                        size = inputStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            outFile.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    outFile.Close();
                }
                else //创建文件夹
                {
                    //创建一个文件夹
                    Directory.CreateDirectory(destPath + "/" + zipEntry.Name);
                }

            }
            inputStream.Close(); 
        }

        /// <summary>
        /// 解压缩文件到目标目录下
        /// </summary>
        /// <param name="sourceFilePath">需要解压的文件绝对路径</param>
        /// <param name="destPath">解压目标目录</param>
        public static void UnZip(string sourceFilePath, string destPath)
        {
            // Same steps as Zip, from the safety check through the chunked copy.
            ZipInputStream inputStream = new ZipInputStream(File.OpenRead(sourceFilePath));
            ZipEntry zipEntry;
            while ((zipEntry = inputStream.GetNextEntry()) != null)
            {
                EnsureEntryInside(destPath, zipEntry.Name);
                //将文件路径分隔符转为操作系统   
                string path = Path.GetDirectoryName(destPath);//将路径分成目录和文件名
                string filename = Path.GetFileName(zipEntry.Name);
                if (filename != String.Empty) //表示是文件 
                {
                    filename = zipEntry.Name.Replace("/", "\\");
                    string allPath = destPath + "\\" + filename;
                    FileStream outFile = File.Create(allPath);


                    int size = 2048;
                    byte[] data = new byte[2048];
                    while (true)
                    {
                        size = inputStream.Read(data, 0, data.Length);
                        if (size > 0)
                        {
                            outFile.Write(data, 0, size);
                        }
                        else
                        {
                            break;
                        }
                    }
                    outFile.Close();
                }
                else //创建文件夹
                {
                    //创建一个文件夹
                    Directory.CreateDirectory(destPath + "/" + zipEntry.Name);
                }
            }
            inputStream.Close();
        }

        private static void EnsureEntryInside(string destPath, string entryName)
        {
            // A null or empty destination is resolved against the current working directory.
            string baseDir = string.IsNullOrEmpty(destPath) ? "." : destPath;
            // Trimming then appending one separator makes the prefix test match whole folder names
            // only, so with base C:\out\ a target C:\outside\f fails.
            string basePath = Path.GetFullPath(baseDir).TrimEnd('\\', '/') + Path.DirectorySeparatorChar;
            // GetFullPath collapses ".." segments, so base C:\out with entry "../x" resolves to
            // C:\x, which the test below rejects.
            string target = Path.GetFullPath(Path.Combine(baseDir, entryName.Replace("/", "\\")));
            // The comparison ignores case, and the second test accepts a target equal to the base
            // folder itself, as an empty entry name would give.
            if (!target.StartsWith(basePath, StringComparison.OrdinalIgnoreCase)
                && !string.Equals(target + Path.DirectorySeparatorChar, basePath, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Zip entry is outside the target directory: " + entryName);
            }
        }


      

    }
}
