/*
 * Event data carrying one filename, set once in the constructor and read-only to handlers
 * afterwards.
 */
using System;

namespace Utility.Controls
{
    /// <summary>
    /// 列表控件(dockcontrol、patchcontrol、ModifyText)的事件参数：被操作的列表项的文件名称。
    /// </summary>
    public class FileInfoEvent : EventArgs
    {
        public FileInfoEvent(string filename)
        {
            Filename = filename;
        }

        /// <summary>被操作的文件名称(列表项的文字)</summary>
        public string Filename { get; private set; }
    }
}
