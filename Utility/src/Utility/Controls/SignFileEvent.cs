/*
 * Carries one signing request from the raiser to a handler and back: the file path is fixed when
 * the event is built, and the handler writes its result into SignString.
 */
using System;

namespace Utility.Controls
{
    /// <summary>
    /// 传输时请求签名的事件参数：要签名的文件(FileName)，处理者填回签名串(SignString)，签名失败时为空。
    /// </summary>
    public class SignFileEvent : EventArgs
    {
        public SignFileEvent(string fileName)
        {
            FileName = fileName;
            // Starts empty, so a request that nobody answers reads as a failed signature rather
            // than null.
            SignString = "";
        }

        /// <summary>要签名的文件全路径</summary>
        public string FileName { get; private set; }

        /// <summary>签名串，由事件处理者填写</summary>
        public string SignString { get; set; }
    }
}
