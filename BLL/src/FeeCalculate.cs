/*
 * Holds three static string-to-integer lookup tables shared within the assembly.
 */
using System.Collections.Generic;

using Utility;
using Model;

namespace BLL
{
    //===========================================================================================
    // 费用计算控制类
    internal class FeeCalculate
    {
        /// <summary>
        /// Static fields start null, so each dictionary must be assigned before it is read.
        /// </summary>
        internal static Dictionary<string, int> Apply;
        internal static Dictionary<string, int> Publish;
        internal static Dictionary<string, int> PriAddition;
    }
}
