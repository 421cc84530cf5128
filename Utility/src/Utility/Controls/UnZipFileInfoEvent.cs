/*
 * Reports one unzipped notice to handlers. The identifiers are fixed at construction, and
 * UnZipSuccess is the single writable flag that the handler uses to report back.
 */
using System;

namespace Utility.Controls
{
    /// <summary>
    /// 通知书下载解压后的事件参数：通知书编号、解压目录；处理者入库失败时把 UnZipSuccess 置为 false。
    /// </summary>
    public class UnZipFileInfoEvent : EventArgs
    {
        public UnZipFileInfoEvent(string tongzhiId, string unZipPath)
        {
            TongzhiId = tongzhiId;
            UnZipPath = unZipPath;
            // Defaults to true, so the result counts as a success unless a handler sets it to
            // false; with no handler at all it stays true.
            UnZipSuccess = true;
        }

        /// <summary>通知书编号</summary>
        public string TongzhiId { get; private set; }

        /// <summary>解压目录</summary>
        public string UnZipPath { get; private set; }

        /// <summary>解压后的处理是否成功</summary>
        public bool UnZipSuccess { get; set; }
    }
}
