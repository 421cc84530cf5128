/*
 * Checks an XML document against a rule file whose lines have the form
 * {xpath}command(params):follow-up;command(...). GetVerifyObject runs a few pre-checks, reads the
 * rule lines and loads the XML. GetCheckResult and GetCheckResultDetail then split each line into
 * an xpath and a chain of expressions. SplitExpression breaks one expression into a keyword,
 * parameters, a follow-up after ':' and the rest after ';', and CalcExpression and DoCommand run
 * the command on the nodes the xpath selects. Conditional commands call back into SplitExpression
 * and CalcExpression for their follow-up, and every private step reads the message table that
 * GetVerifyObject loads. Entries typed Success or Nothing never reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Model;
using System.Xml;
using System.Windows.Forms;
using DAL;
using Utility;
using System.IO;

namespace BLL
{
    /// <summary>
    /// Each instance is tied to one XML file, one rule file and one code through the constructor.
    /// The keyword list and the named sets are supplied afterwards through properties.
    /// </summary>
    public class clsVerify
    {
        /// <summary>
        /// Command names that CalcExpression accepts. A keyword missing from this list is reported
        /// as syntax error 3006 before DoCommand is reached, and GetVerifyObject will not run while
        /// this is null.
        /// </summary>
        private List<string> lsKeyWord;

        /// <summary>
        /// Must be assigned before GetVerifyObject. The list is stored as given, so changes the
        /// caller makes to it later affect the checks that follow.
        /// </summary>
        public List<string> LSKeyWord
        {
            get { return lsKeyWord; }
            set { lsKeyWord = value; }
        }
        /// <summary>
        /// Named value sets for the inset command. The key is the name written in the rule and the
        /// value is a comma-separated list of allowed texts, split at use without trimming.
        /// </summary>
        private Dictionary<string, string> dcSets;

        /// <summary>
        /// Also required before GetVerifyObject, even when no rule uses inset; a null value stops
        /// the run with message 2.
        /// </summary>
        public Dictionary<string, string> DCSets
        {
            get { return dcSets; }
            set { dcSets = value; }
        }
        /// <summary>
        /// XML document loaded with XmlDocument.Load on every GetVerifyObject call.
        /// </summary>
        private string xmlfilepath;
        /// <summary>
        /// Rule file, read line by line on every GetVerifyObject call.
        /// </summary>
        private string verifyfilepath;
        /// <summary>
        /// Code compared against ConstClass.Get_Filter_BGDM_List(); a listed code stops
        /// verification with message 7 before any file is read.
        /// </summary>
        private string bgdm;
        /// <summary>
        /// Keyed message table, filled on the first GetVerifyObject call and reused afterwards.
        /// Every private method indexes it directly, so they depend on GetVerifyObject having
        /// loaded it and on each key they use being present; a missing key makes the indexer throw
        /// KeyNotFoundException.
        /// </summary>
        private Dictionary<int, string> dicErrorInfo = null;
        /// <summary>
        /// Only stores the arguments; no file is opened and nothing is validated until
        /// GetVerifyObject.
        /// </summary>
        public clsVerify(string xmlfilepath, string verifyfilepath, string bgdm)
        {
            this.xmlfilepath = xmlfilepath;
            this.verifyfilepath = verifyfilepath;
            this.bgdm = bgdm;
        }
        //获取校验结果
        public List<ReturnCheckString> GetVerifyObject()
        {
            // Loaded lazily, so repeated calls on the same instance reuse one table instead of
            // fetching it again.
            if (dicErrorInfo == null)
                dicErrorInfo = clsVerifyErrorInfo.Get_Verify_ErrorInfo_List();

            // checkresult holds the outcome of the pre-checks below; if one of them fails, it
            // becomes the only entry of the returned list.
            ReturnCheckString checkresult = new ReturnCheckString();//几个预校验
            // Both configuration properties must be set; either being null ends the run with
            // message 2 and touches no file.
            if (lsKeyWord == null || dcSets == null)
            {
                checkresult.ReturnString = dicErrorInfo[2];
                checkresult.CheckString = "";
                checkresult.Type = ReturnCheckType.PreDealError;
            }
            else if (ConstClass.Get_Filter_BGDM_List().Contains(this.bgdm))//预处理
            {
                checkresult.ReturnString = dicErrorInfo[7];
                checkresult.CheckString = "";
                checkresult.Type = ReturnCheckType.PreDealError;
            }
            else
            {
                List<string> lsCheckString = new List<string>();
                try
                {
                    // The rule file is decoded with Encoding.Default, so it has to be stored in
                    // that encoding for keywords and literal values to compare correctly.
                    using (StreamReader sr = new StreamReader(this.verifyfilepath, Encoding.Default))
                    {
                        String line;
                        while ((line = sr.ReadLine()) != null)
                        {
                            // Lines are trimmed before the tests, so indented comment lines
                            // starting with // are dropped as well, and blank lines never reach
                            // the parser.
                            line = line.Trim();
                            if (string.IsNullOrEmpty(line)) continue;
                            if (line.StartsWith("//", StringComparison.Ordinal)) continue;// 去除注释
                            lsCheckString.Add(line);
                        }
                    }
                }
                catch
                {
                    // Any failure to open or read the rule file, such as a missing path or denied
                    // access, is reported as message 1 and returned at once.
                    checkresult.ReturnString = dicErrorInfo[1];
                    checkresult.CheckString = "";
                    checkresult.Type = ReturnCheckType.PreDealError;
                    return new List<ReturnCheckString>() { checkresult };
                }
                // A rule file that holds only blanks and comments is not an error. It is typed
                // Success, the filter at the end removes it, and the caller receives an empty
                // list.
                if (lsCheckString.Count <= 0)
                {
                    checkresult.ReturnString = "验证文件内容为空";
                    checkresult.CheckString = "";
                    checkresult.Type = ReturnCheckType.Success;
                }
                else
                {
                    XmlDocument xmldoc = new XmlDocument();
                    try
                    {
                        // Load failures, malformed XML included, are caught and reported as
                        // message 3 in a one-entry list.
                        xmldoc.Load(this.xmlfilepath);
                    }
                    catch
                    {
                        checkresult.ReturnString = dicErrorInfo[3];
                        checkresult.CheckString = "";
                        checkresult.Type = ReturnCheckType.PreDealError;
                        return new List<ReturnCheckString>() { checkresult };
                    }
                    if (xmldoc == null)
                    {
                        checkresult.ReturnString = dicErrorInfo[3];
                        checkresult.CheckString = "";
                        checkresult.Type = ReturnCheckType.PreDealError;
                    }
                    else
                    {
                        // From here on the result comes entirely from rule evaluation; the
                        // pre-check list at the bottom is not built on this path.
                        var verifyresult = GetCheckResult(xmldoc, lsCheckString);
                        return verifyresult;
                    }
                }
            }
            List<ReturnCheckString> lsresult = new List<ReturnCheckString>();
            // Only failed pre-checks are returned. A Success or Nothing outcome gives an empty
            // list, which means there is nothing to report.
            if (checkresult.Type != ReturnCheckType.Nothing && checkresult.Type != ReturnCheckType.Success) lsresult.Add(checkresult);
            return lsresult;
        }
        //转换返回类型
        public static string ConvertReturnCheckTypeString(ReturnCheckType rct)
        {
            // Default label, used for Nothing and for any enum value the switch does not list.
            string sz = "其他错误";
            switch (rct)
            {
                case ReturnCheckType.Nothing:
                    sz = "其他错误";
                    break;
                case ReturnCheckType.PreDealError:
                    sz = "预处理错误";
                    break;
                case ReturnCheckType.Success:
                    sz = "校验成功";
                    break;
                case ReturnCheckType.SyntaxError:
                    sz = "语法错误";
                    break;
                case ReturnCheckType.XMLError:
                    sz = "校验错误";
                    break;
            }
            return sz;
        }
        //获取校验结果
        private List<ReturnCheckString> GetCheckResult(XmlDocument xmldoc, List<string> lsCheckStr)
        {
            List<ReturnCheckString> lscheckresult = new List<ReturnCheckString>();
            // Rule lines are evaluated in file order and their entries appended in that order, so
            // the output follows the rule file. A line without failures adds nothing.
            foreach (var checkstr in lsCheckStr)
            {
                var result = GetCheckResultDetail(xmldoc, checkstr);
                foreach (var item in result)
                    lscheckresult.Add(item);
            }
            return lscheckresult;
        }
        /// <summary>
        /// Parses one rule line of the form {xpath}expr;expr... and runs each expression on the
        /// nodes the xpath selects. For example, "{/r/name}required(true);length(20)" gives the
        /// xpath "/r/name" and two expressions evaluated in turn. A format error returns a single
        /// entry at once; otherwise only entries whose Type is neither Success nor Nothing are
        /// kept.
        /// </summary>
        private List<ReturnCheckString> GetCheckResultDetail(XmlDocument xmldoc, string CheckString)
        {
            List<ReturnCheckString> lsresult = new List<ReturnCheckString>();
            ReturnCheckString rcs = new ReturnCheckString();
            // The line is recorded before trimming, so error entries show the rule exactly as
            // written.
            rcs.CheckString = CheckString;
            CheckString = CheckString.Trim();
            if (string.IsNullOrEmpty(CheckString))
            {
                rcs.Type = ReturnCheckType.PreDealError;
                rcs.ReturnString = dicErrorInfo[4];
                lsresult.Add(rcs);
                return lsresult;
            }
            // The line must open with '{'; anything else, such as an expression with no xpath, is
            // syntax error 3001.
            if (CheckString.Substring(0, 1) != "{")//xpath部分检查
            {
                rcs.Type = ReturnCheckType.SyntaxError;
                rcs.ReturnString = dicErrorInfo[3001];
                lsresult.Add(rcs);
                return lsresult;
            }
            // The first '}' closes the xpath, so the xpath itself cannot contain '}'. Braces later
            // on the line, as in {xpath} parameters, belong to the expression part.
            int endIndex = CheckString.IndexOf('}');
            if (endIndex == -1)
            {
                rcs.Type = ReturnCheckType.SyntaxError;
                rcs.ReturnString = dicErrorInfo[3002];
                lsresult.Add(rcs);
                return lsresult;
            }
            // Text between the braces is trimmed, so "{ }" counts as an empty xpath and gives
            // 3003.
            string xpath = CheckString.Substring(1, endIndex - 1).Trim();
            if (string.IsNullOrEmpty(xpath))
            {
                rcs.Type = ReturnCheckType.SyntaxError;
                rcs.ReturnString = dicErrorInfo[3003];
                lsresult.Add(rcs);
                return lsresult;
            }
            int index = endIndex + 1;
            // An xpath with no expression after it is preprocessing error 6, not a silent pass.
            string lastCheckString = CheckString.Substring(index).Trim();
            if (lastCheckString == "")
            {
                rcs.Type = ReturnCheckType.PreDealError;
                rcs.ReturnString = dicErrorInfo[6];
                lsresult.Add(rcs);
                return lsresult;
            }
            // Each pass consumes one expression. SplitExpression returns the text after the next
            // top-level ';' as leftString, and that becomes the next input. It returns "" when
            // nothing follows or when parsing stops on an error, which ends the loop; leftString
            // is always shorter than its input.
            while (lastCheckString != "")
            {
                clsSplitExpression splitExpression = SplitExpression(lastCheckString);
                List<ReturnCheckString> newResult = CalcExpression(xmldoc, xpath, splitExpression);
                foreach (var item in newResult)
                {
                    // Success and Nothing entries are dropped here. Conditional commands that
                    // report a false condition as Success therefore never reach the caller.
                    if (item.Type != ReturnCheckType.Success && item.Type != ReturnCheckType.Nothing)
                    {
                        lsresult.Add(item);
                    }
                }
                lastCheckString = splitExpression.leftString;
            }
            return lsresult;
        }
        //单个表达式的解析
        private clsSplitExpression SplitExpression(string expression)//拆分表达式
        {
            // Scans one expression character by character, with flag as its state. Example:
            // "@alltrue(required(true),length(5));type(int)" gives the keyword "@alltrue", the
            // parameters "required(true)" and "length(5)", an empty back and the leftString
            // "type(int)". isError and errorInfo are stored on the result next to the parsed
            // parts.
            clsSplitExpression result = new clsSplitExpression();
            string keyWord = "";//获取;冒号前的关键字
            string tempParam = "";//获取一个传入参数
            bool isError = false;
            string errorInfo = "";
            List<string> lsParam = new List<string>();
            string back = "";//获取冒号之后的返回值
            string leftString = "";
            int flag = 0;//正在读取关键字为0   正在读取括号在类型为1   正在读取冒号后字符串返回值为2   
            // Parenthesis depth. Only commas at depth 1 separate parameters; deeper commas and
            // parentheses are copied into the current parameter, so nested expressions stay intact
            // for a later SplitExpression call.
            int bracketsNum = 0;
            for (int i = 0, j = expression.Length; i < j; i++)
            {
                var tempchar = expression[i];
                if (tempchar == '(')
                {
                    // The first '(' switches from keyword to parameter state and is not copied.
                    // Nested ones become part of the parameter text, and every '(' raises the
                    // depth.
                    if (flag == 0) flag = 1;
                    else if (flag == 1)
                        tempParam += tempchar;
                    bracketsNum++;
                    continue;
                }
                if (tempchar == ')')
                {
                    if (flag == 1)
                    {
                        // When the depth returns to 0, the closing ')' ends the list and the
                        // pending parameter is added. Empty parentheses add nothing, so "f()"
                        // yields an empty list. Characters between this ')' and the following ':'
                        // or ';' are still appended to tempParam but are no longer added to
                        // lsParam.
                        bracketsNum--;
                        if (bracketsNum == 0)
                        {
                            if (!string.IsNullOrEmpty(tempParam))
                                lsParam.Add(tempParam);
                            else tempParam += tempchar;
                        }
                        else
                            tempParam += tempchar;
                    }
                    continue;
                }
                if (tempchar == ',')
                {
                    // Only a comma at depth 1 splits parameters. An empty parameter, as in
                    // "f(a,,b)", is dropped, so the later ones move up one position; here the list
                    // is "a","b". Commas outside parentheses are ignored.
                    if (flag == 1 && bracketsNum == 1)
                    {
                        if (!string.IsNullOrEmpty(tempParam))
                            lsParam.Add(tempParam);
                        tempParam = "";
                    }
                    else if (flag == 1)
                    {
                        tempParam += tempchar;
                    }
                    continue;
                }
                if (tempchar == ':')
                {
                    // A colon is accepted only after the parameter list has closed; it starts the
                    // follow-up expression used by commands such as @equals and doalltrue. A colon
                    // inside parentheses, or before any '(', is error 3004, so a parameter can
                    // never contain ':'.
                    if (bracketsNum == 0 && flag == 1)
                    {
                        flag = 2;
                        // back runs only up to the first ';' after the colon, so the follow-up is
                        // one expression and what comes after the ';' continues as leftString.
                        // Example: "@equals({/r/a},1):required(true);type(int)" gives back
                        // "required(true)" and leftString "type(int)". A back that holds its own
                        // ':' can chain further conditions when it is split again.
                        int lastsemleft = expression.IndexOf(';', i);
                        if (lastsemleft != -1)
                        {
                            back = expression.Substring(i + 1, lastsemleft - i - 1);
                            leftString = expression.Substring(lastsemleft + 1);
                        }
                        else
                        {

                            back = expression.Substring(i + 1);
                            leftString = "";
                        }
                    }
                    else
                    {
                        isError = true;
                        errorInfo = dicErrorInfo[3004];
                    }
                    break;
                }
                // A ';' or the final character ends the expression. The final character can only
                // get here if it is not ')', since that case continues above. A bare keyword such
                // as "abc" therefore ends with flag 0 and is error 3004, and a ';' inside
                // parentheses is also 3004. A normal "type(int)" ends by running out of characters
                // after its ')'.
                if (tempchar == ';' || i == j - 1) //最后一个表达式
                {
                    if (bracketsNum == 0 && flag == 1)
                    {
                        back = "";
                        // Text after the ';' is passed on untrimmed. Leading spaces end up in the
                        // next keyword, which CalcExpression trims.
                        leftString = expression.Substring(i + 1);
                    }
                    else
                    {
                        isError = true;
                        errorInfo = dicErrorInfo[3004];
                    }
                    break;
                }
                // Spaces are kept here. Keywords are trimmed later, but parameters stay exactly as
                // written, and each command decides whether to trim them.
                if (flag == 0) keyWord += tempchar;
                else if (flag == 1)
                    tempParam += tempchar;
            }
            // Unbalanced parentheses replace any earlier message with 3005. This also covers an
            // expression that ends inside an unclosed list, such as "type(int", which first sets
            // 3004 at its last character.
            if (bracketsNum != 0)
            {
                isError = true;
                errorInfo = dicErrorInfo[3005];
            }
            result.back = back;
            result.errorInfo = errorInfo;
            result.isError = isError;
            result.keyWord = keyWord;
            result.lsParam = lsParam;
            result.leftString = leftString;
            result.totalString = expression;
            return result;
        }
        //表达式计算
        private List<ReturnCheckString> CalcExpression(XmlDocument xmldoc, string xpath, clsSplitExpression splitExpression)
        {
            List<ReturnCheckString> lsresult = new List<ReturnCheckString>();
            ReturnCheckString rcs = new ReturnCheckString();
            // The whole expression text is recorded, so a rejected keyword shows the full
            // expression rather than only the keyword.
            rcs.CheckString = splitExpression.totalString;
            string keyword = splitExpression.keyWord;
            keyword = keyword.Trim();
            // The trimmed keyword must appear in LSKeyWord with exact, case-sensitive equality.
            // Parameters are not inspected here; problems with them are reported by DoCommand.
            if (!this.lsKeyWord.Contains(keyword))
            {
                rcs.Type = ReturnCheckType.SyntaxError;
                rcs.ReturnString = dicErrorInfo[3006];
                lsresult.Add(rcs);
            }
            else
            {
                lsresult = DoCommand(xmldoc, keyword, splitExpression.lsParam, splitExpression.back, xpath);
            }
            return lsresult;
        }
        //执行命令
        private List<ReturnCheckString> DoCommand(XmlDocument xmldoc, string keyword, List<string> lsParams, string back, string xpath)
        {
            // Each branch below handles one keyword, and most begin by checking the parameter
            // count, reporting 3007 when it is wrong. Per-node commands return one entry for each
            // selected node. Single-value commands read only the first node under the rule xpath.
            // The remaining branches set returnstring and fall through to the final Add.
            List<ReturnCheckString> lsresult = new List<ReturnCheckString>();
            ReturnCheckString returnstring = new ReturnCheckString();
            // The per-node loops below create a fresh ReturnCheckString for each node, so every
            // entry keeps its own state.
            returnstring.CheckString = "命令:" + keyword;
            // XPath is kept on the entry and reused as the target when a conditional command runs
            // its follow-up expression.
            returnstring.XPath = xpath;
            // Any exception inside a branch, such as an invalid XPath, an invalid regular
            // expression or an empty part spec, lands in the catch below as a syntax error
            // carrying the exception text.
            try
            {
                if (keyword == "required")
                {
                    if (lsParams == null || lsParams.Count != 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var strvalue = lsParams[0].Trim();
                    // Only the exact lower-case words true and false are accepted. Anything else
                    // leaves this branch without returning, and the syntax error is added by the
                    // Add at the end of the method.
                    if (strvalue != "true" && strvalue != "false")//语法不对
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = dicErrorInfo[3008];
                    }
                    else
                    {
                        // Nodes are selected from the whole document with the rule xpath. A path
                        // that matches nothing produces no entries and so raises no error; the
                        // same holds for every per-node command below.
                        var tempresult = xmldoc.SelectNodes(xpath);
                        foreach (XmlNode node in tempresult)
                        {
                            returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                            string xmlvalue = node.InnerText;
                            var temp = bool.Parse(strvalue);
                            // A node passes when its emptiness differs from the flag. With
                            // required(true), an empty or whitespace node gives true != true,
                            // which is false, so it fails with 6011, while a filled node passes.
                            // required(false) reverses this and fails any node that has text.
                            returnstring.ReturnValue = string.IsNullOrEmpty(xmlvalue.Trim()) != temp;
                            if (returnstring.ReturnValue == false)
                            {
                                returnstring.Type = ReturnCheckType.XMLError;
                                // On failure, CheckString is replaced by the node's OuterXml so
                                // the message points at the offending element; the per-node
                                // commands below do the same.
                                returnstring.CheckString = node.OuterXml;
                                returnstring.ReturnString = dicErrorInfo[6011];
                            }
                            else
                            {
                                returnstring.Type = ReturnCheckType.Success;
                            }
                            lsresult.Add(returnstring);
                        }
                        return lsresult;
                    }
                }
                if (keyword == "type")
                {
                    if (lsParams == null || lsParams.Count != 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var strvalue = lsParams[0].Trim();
                    // Accepted type names are int, string, date and float. string accepts any
                    // text.
                    if (strvalue != "int" && strvalue != "string" && strvalue != "date" && strvalue != "float")//语法不对
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = dicErrorInfo[3008];
                    }
                    else
                    {
                        var tempresult = xmldoc.SelectNodes(xpath);
                        bool isok = true;
                        foreach (XmlNode node in tempresult)
                        {
                            returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                            string xmlvalue = node.InnerText;
                            if (strvalue == "int")
                            {
                                // Convert parses with the current culture. An empty node throws
                                // FormatException and so fails int, date and float; values beyond
                                // the Int32 range fail int through OverflowException.
                                try
                                {
                                    int i = Convert.ToInt32(xmlvalue);
                                    isok = true;
                                }
                                catch
                                {
                                    isok = false;
                                }
                            }
                            else if (strvalue == "string")
                            {
                                isok = true;
                            }
                            else if (strvalue == "date")
                            {
                                try
                                {
                                    DateTime date = Convert.ToDateTime(xmlvalue);
                                    isok = true;
                                }
                                catch
                                {
                                    isok = false;
                                }
                            }
                            else if (strvalue == "float")
                            {
                                try
                                {
                                    double dou = Convert.ToDouble(xmlvalue);
                                    isok = true;
                                }
                                catch
                                {
                                    isok = false;
                                }
                            }
                            returnstring.ReturnValue = isok;
                            if (returnstring.ReturnValue == false)
                            {
                                returnstring.Type = ReturnCheckType.XMLError;
                                returnstring.CheckString = node.OuterXml;
                                returnstring.ReturnString = dicErrorInfo[6002];
                            }
                            else
                            {
                                returnstring.Type = ReturnCheckType.Success;
                            }
                            lsresult.Add(returnstring);
                        }
                        return lsresult;
                    }
                }
                if (keyword == "length")
                {
                    if (lsParams == null || lsParams.Count != 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var strvalue = lsParams[0].Trim();
                    // An unparsable or negative limit becomes 0, which fails every node that has
                    // any text at all.
                    int length = 0;
                    try
                    {
                        length = Convert.ToInt32(strvalue);
                    }
                    catch
                    {
                        length = 0;
                    }
                    if (length < 0) length = 0;
                    var tempresult = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node in tempresult)
                    {
                        returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                        string xmlvalue = node.InnerText;
                        // Length counts the UTF-16 characters of the untrimmed text. With
                        // length(5), "abcdef" (6 characters) fails with 6003, and an empty node
                        // always passes.
                        returnstring.ReturnValue = xmlvalue.Length <= length;
                        if (returnstring.ReturnValue == false)
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.CheckString = node.OuterXml;
                            returnstring.ReturnString = dicErrorInfo[6003];
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                        }
                        lsresult.Add(returnstring);
                    }
                    return lsresult;
                }
                if (keyword == "exec")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // CheckSQH is the only function with a branch here. Any other name leaves this
                    // block, and the untouched returnstring is added at the end of the method.
                    var functionname = lsParams[0].Trim();
                    if (functionname == "CheckSQH")
                    {
                        string tempvalue = "";
                        // With one parameter, the value is the first node under the rule xpath. A
                        // second parameter is either a literal value or a {xpath} whose first node
                        // is read.
                        if (lsParams.Count == 1)
                        {
                            tempvalue = GetXmlValueWithNoBrace(xmldoc, returnstring.XPath);
                        }
                        else
                        {
                            string tempvalue2 = lsParams[1].Trim();
                            tempvalue = tempvalue2;
                            if (tempvalue2.StartsWith("{") && tempvalue2.EndsWith("}"))
                                tempvalue = GetXmlValue(xmldoc, tempvalue2);
                        }
                        // Blank values pass without a check, so this command does not report a
                        // value that is absent.
                        if (string.IsNullOrEmpty(tempvalue.Trim()))
                        {
                            returnstring.ReturnValue = true;
                            returnstring.Type = ReturnCheckType.Success;
                            returnstring.ReturnString = "没有填写内容,不需校验";
                            lsresult.Add(returnstring);
                            return lsresult;
                        }
                        // CheckSQH tests the length and the check digit; the arithmetic is shown
                        // in that method.
                        returnstring.ReturnValue = CheckSQH(tempvalue);
                        if (returnstring.ReturnValue == false)
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.CheckString = tempvalue;
                            returnstring.ReturnString = "申请号验证失败";
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                        }
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                }
                if (keyword == "length_equals")
                {
                    if (lsParams == null || lsParams.Count != 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var strvalue = lsParams[0].Trim();
                    int length = 0;
                    try
                    {
                        length = Convert.ToInt32(strvalue);
                    }
                    catch
                    {
                        length = 0;
                    }
                    if (length < 0) length = 0;
                    var tempresult = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node in tempresult)
                    {
                        returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                        // Text is trimmed before measuring, and blank nodes are skipped without an
                        // entry. With length_equals(9), " 123456789 " passes and "12345678" fails
                        // with 6016.
                        string xmlvalue = node.InnerText.Trim();
                        if (string.IsNullOrEmpty(xmlvalue))
                        {
                            continue;
                        }
                        returnstring.ReturnValue = xmlvalue.Length == length;
                        if (returnstring.ReturnValue == false)
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.CheckString = node.OuterXml;
                            returnstring.ReturnString = dicErrorInfo[6016];
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                        }
                        lsresult.Add(returnstring);
                    }
                    return lsresult;
                }
                if (keyword == "inset")
                {
                    if (lsParams == null || lsParams.Count != 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var strvalue = lsParams[0].Trim();
                    // The parameter names an entry in DCSets; an unknown name is preprocessing
                    // error 5.
                    if (!dcSets.ContainsKey(strvalue))//没有该宏
                    {
                        returnstring.Type = ReturnCheckType.PreDealError;
                        returnstring.ReturnString = dicErrorInfo[5];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    string setstr = dcSets[strvalue];
                    // Set entries are split on ',' without trimming and compared with the node's
                    // untrimmed text by exact, case-sensitive equality. A set "A,B" accepts "A"
                    // but not " A" or "a".
                    string[] arr = setstr.Split(new char[] { ',' });
                    List<string> lstemp = new List<string>(arr);
                    var tempresult = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node in tempresult)
                    {
                        returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                        string xmlvalue = node.InnerText;
                        returnstring.ReturnValue = lstemp.Contains(xmlvalue);
                        if (returnstring.ReturnValue == false)
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.CheckString = node.OuterXml;
                            returnstring.ReturnString = dicErrorInfo[6004];
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                        }
                        lsresult.Add(returnstring);
                    }
                    return lsresult;
                }
                if (keyword == "include" || keyword == "notinclude")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    List<string> templist = new List<string>();
                    foreach (var param in lsParams)
                    {
                        var strvalue = param;
                        // A parameter written as the four characters \r\n, in any case, stands for
                        // a real carriage return and line feed. Other parameters are used
                        // untrimmed, so a space after a comma becomes part of the token.
                        if (strvalue.Equals("\\r\\n", StringComparison.CurrentCultureIgnoreCase))
                        {
                            templist.Add("\r\n");
                        }
                        else templist.Add(strvalue);
                    }
                    var tempresult = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node in tempresult)
                    {
                        returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                        string xmlvalue = node.InnerText;
                        // Blank nodes are skipped and produce no entry.
                        if (string.IsNullOrEmpty(xmlvalue.Trim()))
                        {
                            continue;
                        }
                        // isok starts true for notinclude and false for include. notinclude walks
                        // every token and fails at the first one found in the text. For include,
                        // the loop stops at the first token in either case: absent fails, present
                        // passes. So include(a,b) on "a" passes after testing only a.
                        bool isok = (keyword == "notinclude");
                        foreach (string temps in templist)
                        {
                            if (!xmlvalue.Contains(temps) && keyword == "include")
                            {
                                isok = false;
                                break;
                            }
                            else if (xmlvalue.Contains(temps) && keyword == "notinclude")
                            {
                                isok = false;
                                break;
                            }
                            else if (xmlvalue.Contains(temps))
                            {
                                isok = (keyword == "include");
                                break;
                            }
                        }
                        returnstring.ReturnValue = isok;
                        if (returnstring.ReturnValue == false)
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.CheckString = node.OuterXml;
                            if (keyword == "include")
                                returnstring.ReturnString = dicErrorInfo[6012];
                            else
                                returnstring.ReturnString = dicErrorInfo[6013];
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                        }
                        lsresult.Add(returnstring);
                    }
                    return lsresult;
                }
                if (keyword == "have" || keyword == "nothave")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // If every parameter is skipped, the object list is empty. has then keeps its
                    // starting value, so have fails every non-blank node and nothave passes it.
                    List<HaveObject> lstemps = new List<HaveObject>();
                    foreach (var param in lsParams)
                    {
                        var strvalue = param;
                        if (strvalue.Length <= 0)
                        {
                            continue;
                        }
                        // A parameter starting with '@' selects a special class by its second
                        // character, case-insensitive: @@ is a literal '@', @D a comma (which
                        // cannot be written directly because it separates parameters), @U an ASCII
                        // capital, @H a Han character, @S an ASCII digit. Other letters add
                        // nothing. Any other parameter contributes only its first character.
                        if (strvalue.Substring(0, 1) == "@")//特殊字符
                        {
                            if (strvalue.Length <= 1)
                            {
                                continue;
                            }
                            var specialcheck = strvalue.Substring(1, 1).ToUpper();
                            if (specialcheck == "@")//@
                            {
                                lstemps.Add(new HaveObject(HaveObjectType.String, "@"));
                            }
                            else if (specialcheck == "D")//,
                            {
                                lstemps.Add(new HaveObject(HaveObjectType.String, ","));
                            }
                            else if (specialcheck == "U")//大写字母
                            {
                                lstemps.Add(new HaveObject(HaveObjectType.ULetter, ""));
                            }
                            else if (specialcheck == "H")//汉字
                            {
                                lstemps.Add(new HaveObject(HaveObjectType.HanZhi, ""));
                            }
                            else if (specialcheck == "S")//数字
                            {
                                lstemps.Add(new HaveObject(HaveObjectType.ShuZhi, ""));
                            }
                        }
                        else
                        {
                            lstemps.Add(new HaveObject(HaveObjectType.String, strvalue.Substring(0, 1)));

                        }
                    }
                    var tempresult = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node in tempresult)
                    {
                        returnstring = new ReturnCheckString() { CheckString = "命令:" + keyword, XPath = xpath };
                        string xmlvalue = node.InnerText;
                        if (string.IsNullOrEmpty(xmlvalue.Trim()))
                        {
                            continue;
                        }
                        // Every character of the untrimmed text is tested in turn. For have, each
                        // character must match at least one object, so have(@S) on "12a" fails at
                        // 'a' with 6014, while "12" passes. For nothave, has restarts as true for
                        // each object, and the inner loop stops at the first object the character
                        // does not match. With a single object, nothave(@H) fails at the first Han
                        // character with 6015.
                        var has = (keyword == "nothave");
                        foreach (var tempchar in xmlvalue)
                        {
                            var tempcharstring = tempchar.ToString();
                            foreach (var ho in lstemps)
                            {
                                has = (keyword == "nothave");
                                if (ho.HOT == HaveObjectType.HanZhi)
                                {
                                    if (IsHanZhi(tempcharstring))
                                    {
                                        has = (keyword == "have");
                                    }
                                }
                                else if (ho.HOT == HaveObjectType.ULetter)
                                {
                                    // Only ASCII A to Z count here; lower-case and full-width
                                    // letters do not match.
                                    if ("ABCDEFGHIJKLMNOPQRSTUVWXYZ".Contains(tempcharstring))
                                    {
                                        has = (keyword == "have");
                                    }
                                }
                                else if (ho.HOT == HaveObjectType.ShuZhi)
                                {
                                    if ("1234567890".Contains(tempcharstring))
                                    {
                                        has = (keyword == "have");
                                    }
                                }
                                else
                                {
                                    if (ho.HaveString.Contains(tempcharstring))
                                    {
                                        has = (keyword == "have");
                                    }
                                }
                                if (has)
                                {
                                    break;
                                }
                            }
                            if (!has)
                            {
                                break;
                            }
                        }
                        returnstring.ReturnValue = has;
                        if (returnstring.ReturnValue == false)
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.CheckString = node.OuterXml;
                            if (keyword == "have")
                                returnstring.ReturnString = dicErrorInfo[6014];
                            else
                                returnstring.ReturnString = dicErrorInfo[6015];
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                        }
                        lsresult.Add(returnstring);
                    }
                    return lsresult;
                }
                if (keyword == "equals" || keyword == "notequals" || keyword == "@equals" || keyword == "@notequals")
                {
                    if (lsParams == null || lsParams.Count != 2)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // The first parameter must be a {xpath}, evaluated against the whole document
                    // rather than the rule xpath; anything else is syntax error 3010. The second
                    // is the expected text, with @empty meaning an empty string. The comparison is
                    // exact and untrimmed.
                    var strvalue = lsParams[0].Trim();
                    var strvalue2 = lsParams[1].Trim();
                    if (strvalue2 == "@empty") strvalue2 = "";//特殊处理一下空字符
                    if (strvalue.StartsWith("{") && strvalue.EndsWith("}"))
                    {
                        var tempxpath = strvalue.Substring(1, strvalue.Length - 2);
                        var tempresult = xmldoc.SelectNodes(tempxpath);
                        bool isok = true;
                        // The condition holds only if every node under the inner xpath compares as
                        // required. If no node matches, a Reserved syntax entry with message 3003
                        // is added, which @manyone passes through, and the condition is false.
                        if (tempresult.Count > 0)
                        {
                            foreach (XmlNode node in tempresult)
                            {
                                string tempXmlvalue = node.InnerText;
                                if (keyword == "equals" || keyword == "@equals")
                                    returnstring.ReturnValue = tempXmlvalue == strvalue2;
                                else
                                    returnstring.ReturnValue = tempXmlvalue != strvalue2;
                                if (returnstring.ReturnValue == false)
                                {
                                    isok = false;
                                }
                            }
                        }
                        else
                        {
                            isok = false;
                            ReturnCheckString temprcs = new ReturnCheckString();
                            temprcs.Type = ReturnCheckType.SyntaxError;
                            temprcs.CheckString = "命令:" + keyword;
                            temprcs.ReturnValue = false;
                            temprcs.XPath = tempxpath;
                            temprcs.Reserved = true;
                            temprcs.ReturnString = dicErrorInfo[3003];
                            lsresult.Add(temprcs);
                        }
                        // A false condition is not a failure. It is recorded as Success with
                        // ReturnValue false; GetCheckResultDetail drops it, and @alltrue,
                        // doalltrue and @manyone read it through ReturnValue.
                        if (isok == false)
                        {
                            returnstring.Type = ReturnCheckType.Success;
                            returnstring.ReturnValue = false;
                            returnstring.ReturnString = "相等验证成功:值为false";
                        }
                        else
                        {
                            // equals and notequals only report the condition. The @ forms instead
                            // run the follow-up after ':' on the rule xpath and return its
                            // entries. For example, "{/r/b}@equals({/r/a},1):required(true)"
                            // requires /r/b only when every /r/a equals "1".
                            if (keyword == "equals" || keyword == "notequals")
                            {
                                returnstring.ReturnValue = true;
                                returnstring.Type = ReturnCheckType.Success;
                                returnstring.ReturnString = "相等验证成功:值为true";
                            }
                            else//@equals
                            {
                                if (string.IsNullOrEmpty(back.Trim()))
                                {
                                    returnstring.Type = ReturnCheckType.SyntaxError;
                                    returnstring.CheckString = "命令:" + keyword;
                                    returnstring.ReturnValue = false;
                                    returnstring.ReturnString = dicErrorInfo[3009];
                                    lsresult.Add(returnstring);
                                    return lsresult;
                                }
                                clsSplitExpression splitExpression = SplitExpression(back);
                                lsresult = CalcExpression(xmldoc, returnstring.XPath, splitExpression);
                                return lsresult;
                            }
                        }
                    }
                    else
                    {
                        // A first parameter that is not wrapped in braces falls through with error
                        // 3010 and is added at the end of the method.
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3010];
                        returnstring.ReturnValue = false;
                    }
                }
                else if (keyword == "equals_part" || keyword == "notequals_part")
                {
                    if (lsParams == null || lsParams.Count != 3)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // The first parameter is a literal or a {xpath} read from its first node. The
                    // second and third are part specs for GetPartString, applied to that value and
                    // to the first node under the rule xpath. Example: equals_part({/r/a},L4,R4)
                    // compares the first four characters of /r/a with the last four of the rule
                    // node; a blank rule node passes without a comparison.
                    var strvalue = lsParams[0].Trim();
                    var strvalue2 = lsParams[1].Trim();
                    var strvalue3 = lsParams[2].Trim();
                    var strvalue4 = strvalue;
                    if (strvalue.StartsWith("{") && strvalue.EndsWith("}"))
                        strvalue4 = GetXmlValue(xmldoc, strvalue);
                    var strvalue5 = GetXmlValueWithNoBrace(xmldoc, returnstring.XPath);
                    if (string.IsNullOrEmpty(strvalue5.Trim()))
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "没有填写内容,不需校验";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    strvalue4 = GetPartString(strvalue4, strvalue2);
                    strvalue5 = GetPartString(strvalue5, strvalue3);
                    if (keyword == "equals_part")
                        returnstring.ReturnValue = strvalue4 == strvalue5;
                    else returnstring.ReturnValue = strvalue4 != strvalue5;
                    // A mismatch is typed SyntaxError with a fixed message, and CheckString names
                    // the command rather than the node.
                    if (returnstring.ReturnValue == true)
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "相等验证成功:值为true";
                    }
                    else
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "字符串不符合指定要求";
                    }
                }
                else if (keyword == "@equals_subnodes" || keyword == "@notequals_subnodes")
                {
                    if (lsParams == null || lsParams.Count != 2)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // The first parameter is an xpath evaluated relative to the parent of each
                    // node under the rule xpath. The second is the expected value, with @empty
                    // meaning "".
                    var strvalue1 = lsParams[0].Trim();
                    var strvalue2 = lsParams[1].Trim();
                    if (strvalue2 == "@empty") strvalue2 = "";//特殊处理一下空字符
                    var tempresult = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node in tempresult)
                    {
                        string xmlvalue = node.InnerText;
                        string tempvalue = "";
                        try
                        {
                            var tempnode = node.ParentNode;
                            // When nothing matches, SelectSingleNode returns null and reading
                            // InnerText throws. That ends the command with XMLError 6005, with the
                            // relative xpath as CheckString.
                            tempvalue = tempnode.SelectSingleNode(strvalue1).InnerText;
                        }
                        catch
                        {
                            returnstring.Type = ReturnCheckType.XMLError;
                            returnstring.ReturnString = dicErrorInfo[6005];
                            returnstring.CheckString = strvalue1;
                            returnstring.ReturnValue = false;
                            lsresult.Add(returnstring);
                            return lsresult;
                        }
                        if (keyword == "@equals_subnodes")
                            returnstring.ReturnValue = tempvalue == strvalue2;
                        else
                            returnstring.ReturnValue = tempvalue != strvalue2;
                        // The first node whose comparison holds triggers the follow-up after ':'.
                        // The follow-up runs on the whole rule xpath, and its entries replace
                        // everything gathered so far. Nodes where the comparison fails only
                        // overwrite the shared returnstring as Success, and that single entry is
                        // added at the end of the method; with no rule nodes, the untouched
                        // returnstring is added.
                        if (returnstring.ReturnValue)
                        {
                            if (string.IsNullOrEmpty(back.Trim()))
                            {
                                returnstring.Type = ReturnCheckType.SyntaxError;
                                returnstring.CheckString = "命令:" + keyword;
                                returnstring.ReturnValue = false;
                                returnstring.ReturnString = dicErrorInfo[3009];
                                lsresult.Add(returnstring);
                                return lsresult;
                            }
                            clsSplitExpression splitExpression = SplitExpression(back);
                            lsresult = CalcExpression(xmldoc, returnstring.XPath, splitExpression);
                            return lsresult;
                        }
                        else
                        {
                            returnstring.Type = ReturnCheckType.Success;
                            returnstring.ReturnString = "相等验证成功:值为false";
                        }
                    }
                }
                else if (keyword == "allyesornot")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // tempvalue is -1 until a node is seen, then 0 (blank) or 1 (filled); every
                    // node of every parameter xpath must match it. The rule xpath is not used
                    // here, and an xpath that matches nothing is ignored. Example:
                    // allyesornot(/r/a,/r/b) with /r/a "x" and /r/b blank fails with 6006 at /r/b;
                    // all blank or all filled passes.
                    int tempvalue = -1;
                    foreach (var param in lsParams)
                    {
                        string tempxpath = param;
                        int tempisok = 1;
                        var tempresult = xmldoc.SelectNodes(tempxpath);
                        foreach (XmlNode node in tempresult)
                        {
                            string xmlvalue = node.InnerText;
                            tempisok = string.IsNullOrEmpty(xmlvalue.Trim()) ? 0 : 1;
                            if (tempvalue == -1) tempvalue = tempisok;
                            else
                            {
                                if (tempisok != tempvalue)
                                {
                                    returnstring.Type = ReturnCheckType.XMLError;
                                    returnstring.CheckString = node.OuterXml;
                                    returnstring.ReturnString = dicErrorInfo[6006];
                                    returnstring.ReturnValue = false;
                                    lsresult.Add(returnstring);
                                    return lsresult;
                                }
                            }
                        }
                    }
                    returnstring.ReturnValue = true;
                    returnstring.Type = ReturnCheckType.Success;
                }
                else if (keyword == "@alltrue")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // Each parameter is a full expression parsed again by SplitExpression. It
                    // receives the keyword string where an xpath is expected, so the nodes it
                    // tests come from its own {xpath} parameter, as with equals.
                    foreach (var param in lsParams)
                    {
                        string sz = param;
                        clsSplitExpression splitExpression = SplitExpression(sz);
                        var templist = CalcExpression(xmldoc, keyword, splitExpression);
                        foreach (var item in templist)
                        {
                            ReturnCheckString rcs = item;
                            // Any sub-entry with ReturnValue false fails the whole command with
                            // 6007 and the text of the failing expression. For example,
                            // @alltrue(equals({/r/a},1),equals({/r/b},2)) passes only when both
                            // conditions hold; a false condition and a no-node Reserved entry both
                            // count as false.
                            if (rcs.ReturnValue == false)
                            {
                                returnstring.Type = ReturnCheckType.XMLError;
                                returnstring.CheckString = sz;
                                returnstring.ReturnValue = false;
                                returnstring.ReturnString = dicErrorInfo[6007];
                                lsresult.Add(returnstring);
                                return lsresult;
                            }
                        }
                    }
                    returnstring.Type = ReturnCheckType.Success;
                    returnstring.ReturnValue = true;
                }
                else if (keyword == "doalltrue")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // Evaluated like @alltrue, but a false sub-result is only a false condition,
                    // reported as Success with ReturnValue false. Only when all of them hold does
                    // the follow-up after ':' run on the rule xpath.
                    foreach (var param in lsParams)
                    {
                        string sz = param;
                        clsSplitExpression splitExpression = SplitExpression(sz);
                        var templist = CalcExpression(xmldoc, keyword, splitExpression);
                        foreach (var item in templist)
                        {
                            ReturnCheckString rcs = item;
                            if (rcs.ReturnValue == false)
                            {
                                returnstring.Type = ReturnCheckType.Success;
                                returnstring.ReturnValue = false;
                                returnstring.ReturnString = "AllTrue验证通过:值为false";
                                lsresult.Add(returnstring);
                                return lsresult;
                            }
                        }
                    }
                    // A doalltrue without a ':' part is syntax error 3009, and this is checked
                    // only after every condition has held.
                    if (string.IsNullOrEmpty(back.Trim()))
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = dicErrorInfo[3009];
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    clsSplitExpression splitExpression2 = SplitExpression(back);
                    lsresult = CalcExpression(xmldoc, returnstring.XPath, splitExpression2);
                    return lsresult;
                }
                else if (keyword == "@manyone")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // total counts entries with ReturnValue true across all sub-expressions, not
                    // parameters, so a sub-expression that yields several entries can count more
                    // than once. Reserved entries, such as the no-node message from equals, are
                    // passed through to the caller whatever the outcome.
                    int total = 0;
                    foreach (var param in lsParams)
                    {
                        string sz = param;
                        clsSplitExpression splitExpression = SplitExpression(sz);
                        var templist = CalcExpression(xmldoc, keyword, splitExpression);
                        foreach (var item in templist)
                        {
                            ReturnCheckString rcs = item;
                            if (rcs.ReturnValue == true)
                            {
                                total++;
                            }
                            if (rcs.Reserved)
                                lsresult.Add(rcs);
                        }
                    }
                    // Exactly one true entry is required. For example,
                    // @manyone(equals({/r/a},1),equals({/r/b},1)) fails with 6008 when both or
                    // neither equal 1.
                    if (total > 1 || total == 0)
                    {
                        returnstring.Type = ReturnCheckType.XMLError;
                        returnstring.CheckString = "";
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = dicErrorInfo[6008];
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    else
                    {
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnValue = true;
                    }
                }
                else if (keyword == "allyesornot_subnodes")
                {
                    if (lsParams == null || lsParams.Count < 1)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // For each node under the rule xpath, every parameter is an xpath relative to
                    // that node, and they must be all blank or all filled. tempvalue restarts for
                    // each node, so different nodes may differ. A row where only child a is filled
                    // fails with 6009 and its OuterXml.
                    var tempresult2 = xmldoc.SelectNodes(xpath);
                    foreach (XmlNode node1 in tempresult2)
                    {
                        int tempvalue = -1;
                        try
                        {
                            foreach (var param in lsParams)
                            {
                                string tempxpath = param;
                                int tempisok = 1;
                                // A relative xpath that finds no child throws on InnerText. The
                                // catch reports this, or any other exception in the loop, as
                                // syntax error 3008.
                                string xmlvalue = node1.SelectSingleNode(tempxpath).InnerText;
                                if (string.IsNullOrEmpty(xmlvalue.Trim())) tempisok = 0;
                                if (tempvalue == -1) tempvalue = tempisok;
                                else
                                {
                                    if (tempisok != tempvalue)
                                    {
                                        returnstring.Type = ReturnCheckType.XMLError;
                                        returnstring.CheckString = node1.OuterXml;
                                        returnstring.ReturnString = dicErrorInfo[6009];
                                        returnstring.ReturnValue = false;
                                        lsresult.Add(returnstring);
                                        return lsresult;
                                    }
                                }
                            }
                        }
                        catch
                        {
                            returnstring.Type = ReturnCheckType.SyntaxError;
                            returnstring.ReturnString = dicErrorInfo[3008];
                            returnstring.ReturnValue = false;
                            lsresult.Add(returnstring);
                            return lsresult;
                        }
                    }
                    returnstring.ReturnValue = true;
                    returnstring.Type = ReturnCheckType.Success;
                }
                else if (keyword == "sequence")
                {
                    // Takes no parameters. Nodes are checked in document order with
                    // HasValueInNode; once a node without content is seen, no later node may have
                    // content. Example: filled, empty, filled fails at the third node with 6010,
                    // while filled, filled, empty passes. Zero or one node passes at once.
                    var tempresult2 = xmldoc.SelectNodes(xpath);
                    int nodenum = tempresult2.Count;
                    if (nodenum <= 1)
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    bool last = true;
                    bool isfirst = true;
                    for (int i = 0; i < nodenum; i++)
                    {
                        var tnode = tempresult2[i];
                        // HasValueInNode looks into descendants, so an element whose text sits in
                        // nested children still counts as filled.
                        var now = HasValueInNode(tnode);
                        if (isfirst)
                        {
                            isfirst = !isfirst;
                            last = now;
                        }
                        else
                        {
                            if (last == false && now == true)
                            {
                                returnstring.Type = ReturnCheckType.XMLError;
                                returnstring.CheckString = tnode.OuterXml;
                                returnstring.ReturnString = dicErrorInfo[6010];
                                returnstring.ReturnValue = false;
                                lsresult.Add(returnstring);
                                return lsresult;
                            }
                            else
                            {
                                last = now;
                            }
                        }
                    }
                    returnstring.ReturnValue = true;
                    returnstring.Type = ReturnCheckType.Success;
                }
                else if (keyword == "comparetime")
                {
                    if (lsParams == null || lsParams.Count != 3)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // The parameters are a reference date (a literal, a {xpath} or @now), a unit
                    // Y, M or D, and an integer n. The value is the first node under the rule
                    // xpath, and a blank value passes. The check passes when the value plus n
                    // units is on or after the reference. With comparetime(@now,D,30), a value 10
                    // days ago passes and one 40 days ago fails.
                    var strvalue1 = lsParams[0].Trim();
                    var strvalue2 = lsParams[1].Trim();
                    var strvalue3 = lsParams[2].Trim();
                    var strvalue4 = strvalue1;
                    if (strvalue1.StartsWith("{") && strvalue1.EndsWith("}"))
                        strvalue4 = GetXmlValue(xmldoc, strvalue1);
                    var tempdate1 = GetDateFromStr(strvalue4);
                    if (!tempdate1.HasValue)
                    {
                        returnstring.Type = ReturnCheckType.PreDealError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "不能正确转换成日期格式";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    DateTime date1 = tempdate1.Value;
                    var strvalue5 = GetXmlValueWithNoBrace(xmldoc, returnstring.XPath);
                    if (string.IsNullOrEmpty(strvalue5.Trim()))
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "没有填写内容,不需校验";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var tempdate2 = GetDateFromStr(strvalue5);
                    if (!tempdate2.HasValue)
                    {
                        returnstring.Type = ReturnCheckType.PreDealError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "XML内容不能正确转换成日期格式";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    DateTime date2 = tempdate2.Value;
                    // n may be negative, which moves the value backwards before the comparison.
                    var tempint = GetIntValue(strvalue3);
                    if (!tempint.HasValue)
                    {
                        returnstring.Type = ReturnCheckType.PreDealError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "参数不能转换为整数";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    int addint = tempint.Value;
                    bool iserror = false;
                    // Y, M and D map to AddYears, AddMonths and AddDays. AddMonths clamps to the
                    // last day of the target month, and a result outside the DateTime range throws
                    // into the outer catch.
                    if (strvalue2 == "Y" && date2.AddYears(addint) >= date1)
                    {
                        iserror = true;
                    }
                    else if (strvalue2 == "M" && date2.AddMonths(addint) >= date1)
                    {
                        iserror = true;
                    }
                    else if (strvalue2 == "D" && date2.AddDays(addint) >= date1)
                    {
                        iserror = true;
                    }
                    // A unit that is not part of "YMD" is reported as a preprocessing error. The
                    // comparison above has already run by then, but with no matching unit it could
                    // not pass.
                    if (!"YMD".Contains(strvalue2))
                    {
                        returnstring.Type = ReturnCheckType.PreDealError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "日期检验格式出错";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // iserror being true marks the passing case here.
                    if (iserror)
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "日期校验通过";
                    }
                    else
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "日期超出指定范围";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                }
                else if (keyword == "comparestring")
                {
                    if (lsParams == null || lsParams.Count != 2)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // The first parameter is a literal or a {xpath} (its first node); the value is
                    // the first node under the rule xpath, and a blank value passes.
                    var strvalue1 = lsParams[0].Trim();
                    var strvalue2 = lsParams[1].Trim();
                    var strvalue4 = strvalue1;
                    if (strvalue1.StartsWith("{") && strvalue1.EndsWith("}"))
                        strvalue4 = GetXmlValue(xmldoc, strvalue1);
                    var strvalue5 = GetXmlValueWithNoBrace(xmldoc, returnstring.XPath);
                    if (string.IsNullOrEmpty(strvalue5.Trim()))
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "没有填写内容,不需校验";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // Equality is ordinal and exact on untrimmed text; only the blank test trims.
                    var equals = (strvalue4 == strvalue5);
                    bool iserror;
                    // Only the exact upper-case Y requires equality. "y" or any other second
                    // parameter means the two values must differ.
                    if (strvalue2 == "Y")
                    {
                        iserror = equals;
                    }
                    else
                    {
                        iserror = !equals;
                    }
                    if (iserror)
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "日期校验通过";
                    }
                    else
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.CheckString = strvalue5;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "字符串不符合要求";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                }
                else if (keyword == "regex")
                {
                    if (lsParams == null || lsParams.Count != 2)
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.ReturnString = dicErrorInfo[3007];
                        returnstring.ReturnValue = false;
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // The pattern is the first parameter after trimming. Because SplitExpression
                    // parses it, it cannot contain ';' or ':' (so groups such as (?:...) are
                    // rejected), commas at the top of the parameter list split it, and its
                    // parentheses must balance.
                    var strvalue1 = lsParams[0].Trim();
                    var strvalue2 = lsParams[1].Trim();
                    if (strvalue1 == "")
                    {
                        returnstring.Type = ReturnCheckType.PreDealError;
                        returnstring.CheckString = "命令:" + keyword;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "参数为空字符串";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    var strvalue5 = GetXmlValueWithNoBrace(xmldoc, returnstring.XPath);
                    if (string.IsNullOrEmpty(strvalue5.Trim()))
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "没有填写内容,不需校验";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                    // Regex.IsMatch finds a match anywhere in the value unless the pattern anchors
                    // with ^ and $. An invalid pattern throws ArgumentException, which the outer
                    // catch reports.
                    var isok = System.Text.RegularExpressions.Regex.IsMatch(strvalue5, strvalue1);
                    bool iserror;
                    // Y requires a match; any other second parameter forbids one.
                    if (strvalue2 == "Y")
                    {
                        iserror = isok;
                    }
                    else
                    {
                        iserror = !isok;
                    }
                    if (iserror)
                    {
                        returnstring.ReturnValue = true;
                        returnstring.Type = ReturnCheckType.Success;
                        returnstring.ReturnString = "正则表达式验证通过";
                    }
                    else
                    {
                        returnstring.Type = ReturnCheckType.SyntaxError;
                        returnstring.CheckString = strvalue5;
                        returnstring.ReturnValue = false;
                        returnstring.ReturnString = "正则表达式验证失败";
                        lsresult.Add(returnstring);
                        return lsresult;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text goes into ReturnString and is logged. returnstring may be a
                // per-node entry from a loop here, and entries already added for earlier nodes
                // stay in lsresult.
                returnstring.Type = ReturnCheckType.SyntaxError;
                returnstring.ReturnValue = false;
                returnstring.ReturnString = "规则解析失败:\n" + ex.ToString();
                Utility.LogHelper.UIError("操作失败-----------", ex);
            }
            // Branches that do not return end here and add returnstring once. These are the
            // else-if chain, a required or type with a bad parameter, an exec function without a
            // branch, a keyword listed in LSKeyWord with no branch, and a caught exception.
            lsresult.Add(returnstring);
            return lsresult;
        }
        /// <summary>
        /// 获取整数
        /// </summary>
        /// <param name="strInt"></param>
        /// <returns></returns>
        private int? GetIntValue(string strInt)
        {
            // Int32.Parse accepts a leading sign and surrounding whitespace. A parse failure, an
            // overflow or a null input all become null.
            try
            {
                var temp = Int32.Parse(strInt);
                return temp;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 获取时间
        /// </summary>
        /// <param name="strDate"></param>
        /// <returns></returns>
        private DateTime? GetDateFromStr(string strDate)
        {
            // @now is matched exactly, case-sensitive, and gives the current local time including
            // the time of day. Anything else goes through DateTime.Parse with the current culture,
            // and a failure returns null.
            if (strDate == "@now") return DateTime.Now;
            try
            {
                DateTime dt = DateTime.Parse(strDate);
                return dt;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// 指定的部分字符串
        /// </summary>
        /// <param name="fullstring"></param>
        /// <param name="require"></param>
        /// <returns></returns>
        private string GetPartString(string fullstring, string require)
        {
            // The first character picks the mode, case-insensitive, and the rest is a count n. L
            // keeps the first n characters, R the last n, M always gives "", and A or any other
            // letter gives the whole string. A missing or negative count, or n at or above the
            // length, also gives the whole string. Example: "ABCDEFG" with R3 gives "EFG", with
            // L10 "ABCDEFG". An empty spec throws, which DoCommand catches.
            var control = require.Substring(0, 1);
            var requireInt = require.Substring(1);
            int length = 0;
            if (control.Equals("L", StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    length = Int32.Parse(requireInt);
                }
                catch { length = -1; }
                if (length < 0) return fullstring;
                else
                {
                    if (fullstring.Length <= length) return fullstring;
                    return fullstring.Substring(0, length);
                }
            }
            else if (control.Equals("R", StringComparison.CurrentCultureIgnoreCase))
            {
                try
                {
                    length = Int32.Parse(requireInt);
                }
                catch { length = -1; }
                if (length < 0) return fullstring;
                else
                {
                    if (fullstring.Length <= length) return fullstring;
                    return fullstring.Substring(fullstring.Length - length);
                }
            }
            else if (control.Equals("M", StringComparison.CurrentCultureIgnoreCase))
            {
                return "";
            }
            else if (control.Equals("A", StringComparison.CurrentCultureIgnoreCase))
            {
                return fullstring;
            }
            else
            {
                return fullstring;
            }
        }
        /// <summary>
        /// 获取XML数据 key形式有{GG:_1}当Xpath表达式唯一时
        /// </summary>
        /// <param name="XmlDoc"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private string GetXmlValue(XmlDocument XmlDoc, string xpath)
        {
            // Drops the first and last characters without checking that they are braces, so each
            // caller tests for {…} before calling. Only the first matching node's InnerText is
            // returned, and no match gives "", which callers treat as blank.
            var templocate = xpath.Substring(1, xpath.Length - 2);
            var tempnodelist = XmlDoc.SelectNodes(templocate);
            if (tempnodelist.Count > 0)
            {
                var tempnode = tempnodelist[0];
                var tempstr = tempnode.InnerText;
                return tempstr;
            }
            else return "";
        }
        /// <summary>
        /// Same lookup as GetXmlValue for an xpath without braces. DoCommand's single-value
        /// commands use it on the rule xpath, so when several nodes match, only the first is
        /// checked.
        /// </summary>
        private string GetXmlValueWithNoBrace(XmlDocument XmlDoc, string xpath)
        {
            var tempnodelist = XmlDoc.SelectNodes(xpath);
            if (tempnodelist.Count > 0)
            {
                var tempnode = tempnodelist[0];
                var tempstr = tempnode.InnerText;
                return tempstr;
            }
            else return "";
        }
        /// <summary>
        /// 判断节点是否有内容
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private bool HasValueInNode(XmlNode node)
        {
            // Recurses through child nodes and returns true at the first leaf whose text is not
            // whitespace. An element with no children, such as <a/>, has empty InnerText and
            // counts as empty. Attributes are not child nodes and are not examined.
            if (node.HasChildNodes)//还有孩子节点
            {
                bool result = false;
                foreach (XmlNode node2 in node)
                {
                    result = HasValueInNode(node2);
                    if (result)
                    {
                        break;
                    }
                }
                return result;
            }
            else
            {
                return (!string.IsNullOrEmpty(node.InnerText.Trim()));
            }
        }
        /// <summary>
        /// 是否Have判断对象
        /// </summary>
        private class HaveObject
        {
            /// <summary>
            /// Class of character this object matches. For String, HaveString holds the literal
            /// character.
            /// </summary>
            private HaveObjectType hot;

            public HaveObjectType HOT
            {
                get { return hot; }
                set { hot = value; }
            }
            /// <summary>
            /// Literal text used by String objects; a character matches when this string contains
            /// it. It is "" for the class types.
            /// </summary>
            private string strHave;

            public string HaveString
            {
                get { return strHave; }
                set { strHave = value; }
            }
            public HaveObject(HaveObjectType hot, string strHave)
            {
                this.hot = hot;
                this.strHave = strHave;
            }
        }
        /// <summary>
        /// 判断是否Have的对象
        /// </summary>
        private enum HaveObjectType
        {
            /// <summary>
            /// Characters from U+4E00 to U+9FFF, tested with IsHanZhi.
            /// </summary>
            HanZhi,
            /// <summary>
            /// ASCII digits 0 to 9.
            /// </summary>
            ShuZhi,
            /// <summary>
            /// ASCII capitals A to Z.
            /// </summary>
            ULetter,
            /// <summary>
            /// A literal character held in HaveString, such as '@', ',' or the first character of a
            /// plain parameter.
            /// </summary>
            String
        }
        /// <summary>
        /// 是否是汉字
        /// </summary>
        /// <param name="strChar"></param>
        /// <returns></returns>
        private bool IsHanZhi(string strChar)
        {
            // The input is one character from the node text. Trimming turns whitespace into "",
            // which returns false. The first code point is compared with the inclusive range
            // U+4E00 to U+9FFF, so digits, letters and punctuation return false.
            strChar = strChar.Trim();
            if (strChar == "") return false;
            int first = 0;
            int second = Convert.ToInt32("4e00", 16);
            int last = Convert.ToInt32("9fff", 16);
            first = Char.ConvertToUtf32(strChar, 0);
            if (first >= second && first <= last) return true;
            else return false;
        }
        /// <summary>
        /// 将特殊的xpath轴转换成标准的xpath轴
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="xpath"></param>
        /// <returns></returns>
        private string NodesToXpath(XmlDocument xmlDoc, string xpath)
        {
            // Converts a positional path of the form GetXPathToNode builds into element names.
            // "/node()[1]/node()[2]" splits into "1]" and "2]", each loses its ']' and is parsed.
            // The result is the document element's name, then "/" and the name of its second child
            // node. The first index is not used because the walk starts at DocumentElement, and
            // the result has no leading '/'. Text not starting with /node() is returned unchanged.
            if (xpath.Trim() == "") return xpath;
            if (!xpath.StartsWith("/node()", StringComparison.CurrentCulture)) return xpath;
            var xpath2 = xpath;
            string[] tempstrs = xpath2.Split(new string[] { "/node()[" }, StringSplitOptions.RemoveEmptyEntries);
            int number = tempstrs.Length;
            XmlNode beginnode = xmlDoc.DocumentElement;
            string result = "";
            for (int i = 0; i < number; i++)
            {
                string temps = tempstrs[i].Substring(0, tempstrs[i].Length - 1);
                int num = Convert.ToInt32(temps);
                if (i == 0)
                {
                    result += beginnode.Name;
                }
                else
                {
                    result += "/";
                    // Indexes are 1-based as in XPath and count every child node, text and
                    // comments included, matching GetNodePosition. An index past the end makes
                    // this step throw.
                    beginnode = beginnode.ChildNodes[num - 1];
                    result += beginnode.Name;
                }
            }
            return result;
        }
        /// <summary>
        /// 获取同级别节点的位置
        /// </summary>
        /// <param name="child"></param>
        /// <returns></returns>
        private int GetNodePosition(XmlNode child)
        {
            // Returns the 1-based position among all of the parent's child nodes, counting text,
            // comment and other nodes, which is the numbering node()[n] uses. The node must have a
            // parent; attributes are handled before this is called.
            for (int counter = 0; counter < child.ParentNode.ChildNodes.Count; counter++)
            {
                if (child.ParentNode.ChildNodes[counter] == child)
                {
                    return counter + 1;
                }
            }

            throw new InvalidOperationException(
                "Child node somehow not found in its parent's ChildNodes property.");
        }
        /// <summary>
        /// 获取Xml一个节点的xpath
        /// </summary>
        /// <param name="node"></param>
        /// <returns></returns>
        private string GetXPathToNode(XmlNode node)
        {
            if (node.NodeType == XmlNodeType.Attribute)
            {
                // attributes have an OwnerElement, not a ParentNode; also they have 
                // to be matched by name, not found by position 
                return string.Format(
                    "{0}/@{1}",
                    GetXPathToNode(((XmlAttribute)node).OwnerElement),
                    node.Name
                    );
            }else if (node.PreviousSibling != null && node.PreviousSibling.NodeType == XmlNodeType.XmlDeclaration)
            {
                // A node directly after the XML declaration gets position 1, so the declaration is
                // not counted. The document element of a file that starts with a declaration
                // becomes "/node()[1]", and its second child "/node()[1]/node()[2]".
                return string.Format(
                    "{0}/node()[{1}]",
                    GetXPathToNode(node.ParentNode),
                    1
                    );
            }
            if (node.ParentNode == null)
            {
                // the only node with no parent is the root node, which has no path 
                return string.Empty;
            }
            // The recursion builds the path from the document node down, each step adding
            // /node()[position] with the position from GetNodePosition.
            return string.Format(
                "{0}/node()[{1}]",
                GetXPathToNode(node.ParentNode),
                GetNodePosition(node)
                );
        }
        /// <summary>
        /// 检查申请号是否合法
        /// </summary>
        private bool CheckSQH(string sqh)
        {
            // Accepts 9 or 13 characters after trimming. Every character except the last must be
            // an ASCII digit, and the last must be a digit or an upper-case X standing for 10.
            sqh = sqh.Trim();
            if (string.IsNullOrEmpty(sqh)) return false;
            int leng = sqh.Length;
            if (leng != 9 && leng != 13) return false;
            int temp = 0;
            for (int i = 0; i < leng - 1; i++)
            {
                var tempstr = sqh[i];
                if (!("0123456789".Contains(tempstr.ToString()))) return false;
                int tempint = int.Parse(tempstr.ToString());
                // Weights cycle from 2 to 9 by position: 2 to 9 for the first eight digits, then
                // 2, 3, 4, 5 again for a 13-character value. Example: "123456789" sums
                // 1×2+2×3+…+8×9 = 240, and 240 mod 11 = 9, equal to the last digit 9, so it is
                // valid.
                temp += (i % 8 + 2) * tempint;
            }
            // The remainder runs from 0 to 10, and 10 can only be matched by a final X.
            int yushu = temp % 11;
            var tempstr2 = sqh[leng - 1];
            if (!("0123456789X".Contains(tempstr2.ToString()))) return false;
            int istrim = 0;
            if (tempstr2 == 'X') istrim = 10;
            else istrim = int.Parse(tempstr2.ToString());
            return (yushu == istrim);
        }
    }
}
