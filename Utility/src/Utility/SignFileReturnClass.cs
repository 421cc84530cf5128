using System;

namespace Utility
{
    /// <summary>
    /// 签名程序(testsign.exe)的返回结果: 输出 "代码:内容" 按第一个冒号拆开
    /// </summary>
    public class SignFileReturnClass
    {
        /// <summary>
        /// 返回代码, "00" 为成功
        /// </summary>
        public string ReturnCode { get; set; }
        /// <summary>
        /// 成功时为签名值, 否则为错误信息
        /// </summary>
        public string ReturnString { get; set; }
    }
}
