/*
 * Maps verification error codes to their messages.
 */
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// clsVerify 的错误信息表：1-7 为预处理错误，3001 起为语法错误，6002 起为校验错误。
    /// </summary>
    public class clsVerifyErrorInfo
    {
        public static Dictionary<int, string> Get_Verify_ErrorInfo_List()
        {
            // A new dictionary is built on each call. Add throws ArgumentException on a repeated
            // key, so every code must be unique.
            Dictionary<int, string> dic = new Dictionary<int, string>();
            dic.Add(1, "验证规则文件不存在或无法读取");
            dic.Add(2, "没有设置校验关键字或校验集合");
            dic.Add(3, "XML文件无法加载");
            dic.Add(4, "校验语句为空");
            dic.Add(5, "校验集合未定义");
            dic.Add(6, "xpath后没有校验表达式");
            dic.Add(7, "该文件不需要校验");
            // Codes are not contiguous, for example 8 to 3000 and 6001 do not exist. Indexing a
            // code that is not listed throws KeyNotFoundException, which TryGetValue avoids.
            dic.Add(3001, "校验语句必须以{xpath}开头");
            dic.Add(3002, "xpath缺少结束符}");
            dic.Add(3003, "xpath为空或没有找到对应的节点");
            dic.Add(3004, "表达式格式错误");
            dic.Add(3005, "表达式括号不匹配");
            dic.Add(3006, "校验关键字不存在");
            dic.Add(3007, "参数个数不正确");
            dic.Add(3008, "参数值不正确");
            dic.Add(3009, "冒号后缺少要执行的表达式");
            dic.Add(3010, "第一个参数必须是{xpath}形式");
            dic.Add(6002, "数据类型不正确");
            dic.Add(6003, "内容长度超出限制");
            dic.Add(6004, "内容不在允许的取值范围内");
            dic.Add(6005, "没有找到指定的同级节点");
            dic.Add(6006, "这些内容必须全部填写或全部不填");
            dic.Add(6007, "条件没有全部满足");
            dic.Add(6008, "必须有且只有一项条件满足");
            dic.Add(6009, "子节点内容必须全部填写或全部不填");
            dic.Add(6010, "内容必须按顺序填写，不能间隔");
            dic.Add(6011, "必填内容为空或不应填写的内容已填写");
            dic.Add(6012, "内容没有包含指定的字符串");
            dic.Add(6013, "内容包含了不允许的字符串");
            dic.Add(6014, "内容含有不允许的字符");
            dic.Add(6015, "内容不能含有指定的字符");
            dic.Add(6016, "内容长度与规定的长度不一致");
            return dic;
        }
    }
}
