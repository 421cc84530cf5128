/*
 * Holds one file's verification input and results for display. The case type is fixed at
 * construction.
 */
using System.Collections.Generic;
using Model;

namespace BLL
{
    /// <summary>
    /// 格式校验对话框中的一个文件：所属申请和文件的名称、文件路径及其校验结果。
    /// </summary>
    public class VerifyObject
    {
        private EmAJLX ajlx;

        public VerifyObject(EmAJLX ajlx)
        {
            this.ajlx = ajlx;
        }

        public string SqxxName { get; set; }
        public string SqwjName { get; set; }
        public string FilePath { get; set; }
        public List<ReturnCheckString> RCSList { get; set; }
    }
}
