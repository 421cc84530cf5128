/*
 * Extends the DotNetZip archive in three ways: entry names with non-ASCII characters are written
 * as UTF-8, drive letters can be stripped from in-archive folders, and a folder tree can be added
 * while skipping files by name. Exclusion is tested on every segment of the path relative to the
 * added folder, so one filter can drop a whole subfolder. Entries are only queued here; the
 * archive is written by the inherited save calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ionic.Zip;

namespace Utility
{
    /// <summary>
    /// 案卷打包用的zip文件(DotNetZip), 加上按名称过滤地加入整个目录。
    /// 文件名中有非ASCII字符时以UTF-8存放。
    /// </summary>
    public class DotNetZipEx : ZipFile
    {
        /// <summary>
        /// 过滤文字在名称中的位置
        /// </summary>
        public enum FilterType
        {
            /// <summary>名称以其开头</summary>
            Left,
            /// <summary>名称以其结尾</summary>
            Right,
            /// <summary>名称中含有</summary>
            Middle,
            /// <summary>扩展名即是</summary>
            Extension,
            /// <summary>不含扩展名的名称中含有</summary>
            Name
        }

        /// <summary>
        /// 排除条件: 名称与之相符的文件或目录不打包
        /// </summary>
        public class FilterClass
        {
            public FilterClass(FilterType type, string text)
            {
                Type = type;
                Text = text;
            }

            public FilterType Type { get; private set; }
            public string Text { get; private set; }

            /// <summary>
            /// 名称(文件名或目录名)是否与条件相符, 不区分大小写
            /// </summary>
            public bool IsMatch(string name)
            {
                // All comparisons ignore case, so Left "Tmp" matches "tmp01".
                StringComparison ic = StringComparison.OrdinalIgnoreCase;
                switch (Type)
                {
                    case FilterType.Left: return name.StartsWith(Text, ic);
                    case FilterType.Right: return name.EndsWith(Text, ic);
                    case FilterType.Middle: return name.IndexOf(Text, ic) >= 0;
                    // GetExtension keeps the dot, so Text must include it: ".bak" matches "a.BAK",
                    // but "bak" matches nothing.
                    case FilterType.Extension: return string.Equals(Path.GetExtension(name), Text, ic);
                    // Covers Name and any other value; "a.tmp.doc" is checked as "a.tmp".
                    default: return Path.GetFileNameWithoutExtension(name).IndexOf(Text, ic) >= 0;
                }
            }
        }

        public DotNetZipEx(string fileName)
            : base(fileName)
        {
            // With AsNecessary, names that fit the default encoding are left as they are and only
            // the others get UTF-8.
            AlternateEncoding = Encoding.UTF8;
            AlternateEncodingUsage = ZipOption.AsNecessary;
            TrimVolumeFromFullyQualifiedPaths = true;
        }

        /// <summary>
        /// 包内目录是带盘符的全路径(如 "C:\a")时是否去掉盘符
        /// </summary>
        public bool TrimVolumeFromFullyQualifiedPaths { get; set; }

        /// <summary>
        /// 把目录下的全部文件(含子目录)加入包中, 放在包内目录 directoryPathInArchive 下
        /// </summary>
        public new ZipEntry AddDirectory(string directoryName, string directoryPathInArchive)
        {
            return base.AddDirectory(Path.GetFullPath(directoryName), ArchivePath(directoryPathInArchive));
        }

        /// <summary>
        /// 把目录下的文件(含子目录)按原有相对路径加入包中; 路径中任一目录名或文件名与某个过滤条件相符的文件不加入
        /// </summary>
        public void Add_Dir_Filter_Text(string directoryName, List<FilterClass> filters)
        {
            // Trimming the trailing separator keeps the Substring below correct both for
            // "C:\case\" and for a drive root, since "C:\" becomes "C:".
            string dir = Path.GetFullPath(directoryName).TrimEnd(Path.DirectorySeparatorChar);
            foreach (string file in Directory.GetFiles(dir, "*", SearchOption.AllDirectories))
            {
                string relative = Path.GetFullPath(file).Substring(dir.Length + 1);
                bool excluded = false;
                // For C:\case with the file C:\case\tmp\a.doc the parts are "tmp" and "a.doc", so
                // a Left "tmp" filter drops every file under tmp; an empty filter list excludes
                // nothing.
                foreach (string part in relative.Split(Path.DirectorySeparatorChar))
                    foreach (FilterClass filter in filters)
                        excluded |= filter.IsMatch(part);
                if (!excluded)
                    AddFile(file, Path.GetDirectoryName(relative));
            }
        }

        private string ArchivePath(string path)
        {
            // "C:\a\b" becomes "a\b"; null, relative and shorter paths pass through unchanged.
            if (TrimVolumeFromFullyQualifiedPaths && path != null && path.Length >= 2 && path[1] == ':')
                return path.Substring(2).TrimStart('\\', '/');
            return path;
        }
    }
}
