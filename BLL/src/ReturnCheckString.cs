/*
 * Holds plain data for format verification: one result for each checked statement, and the parts
 * one verification expression is split into while it is being parsed.
 */
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 一条校验结果：Type 为结果类型，ReturnValue 为条件的真假，ReturnString 为提示信息，
    /// CheckString 为出错的语句或节点，XPath 为所在规则的 xpath；Reserved 标记 xpath 未找到节点的结果。
    /// </summary>
    public class ReturnCheckString
    {
        public string CheckString { get; set; }
        public string ReturnString { get; set; }
        public ReturnCheckType Type { get; set; }
        public bool ReturnValue { get; set; }
        public string XPath { get; set; }
        public bool Reserved { get; set; }
    }

    /// <summary>
    /// 单个校验表达式的拆分结果：关键字、参数、冒号后的表达式和剩余的语句。
    /// </summary>
    public class clsSplitExpression
    {
        public string keyWord;
        public List<string> lsParam;
        public string back;
        public string leftString;
        public string totalString;
        public bool isError;
        public string errorInfo;
    }
}
