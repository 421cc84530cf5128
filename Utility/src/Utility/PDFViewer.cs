using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 打包前检查 PDF 文件
    /// </summary>
    public static class PDFViewer
    {
        /// <summary>
        /// Returns the problems found in the PDF file, one message each; an empty list means the
        /// file can be packed. The file is read as bytes: it must exist, start with the PDF header,
        /// have the end-of-file marker within its last 1024 bytes and not be encrypted.
        /// </summary>
        public static List<string> CheckPdfFile(string path)
        {
            List<string> errors = new List<string>();
            if (!File.Exists(path))
            {
                errors.Add("PDF文件不存在");
                return errors;
            }
            // Latin-1 keeps one char per byte, so the markers are found at their byte positions.
            string text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(path));
            if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
            {
                errors.Add("不是PDF文件");
                return errors;
            }
            int eof = text.LastIndexOf("%%EOF", StringComparison.Ordinal);
            if (eof < 0 || eof < text.Length - 1024)
                errors.Add("PDF文件不完整");
            if (text.Contains("/Encrypt"))
                errors.Add("PDF文件已加密");
            return errors;
        }
    }
}
