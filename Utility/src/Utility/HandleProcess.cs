/*
 * Finds WINWORD processes that have stopped responding and wraps each one with an Ignore flag that
 * the caller can keep across scans. Responding processes are closed right away, so only the
 * returned ones still hold open Process objects.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Utility
{
    /// <summary>
    /// 查找停止响应的WORD进程
    /// </summary>
    public class HandleProcess
    {
        /// <summary>
        /// 一个停止响应的进程及用户是否选择了忽略它;按进程号判断相等
        /// </summary>
        public class NoRespondingHandingMode
        {
            private Process process;
            // Kept apart from the Process, whose Id cannot be read once the caller has closed it.
            private int processId;
            private bool ignore = false;

            public NoRespondingHandingMode(Process p)
            {
                process = p;
                processId = p.Id;
            }

            public Process PROCESS
            {
                get { return process; }
            }

            public bool Ignore
            {
                get { return ignore; }
                set { ignore = value; }
            }

            public override bool Equals(object obj)
            {
                NoRespondingHandingMode other = obj as NoRespondingHandingMode;
                // Equality uses only the id, so wrappers from two scans of the same process
                // compare equal, and List.Contains or Remove can match them.
                return other != null && other.processId == processId;
            }

            public override int GetHashCode()
            {
                // Agrees with Equals, so hash-based collections group wrappers by process id.
                return processId;
            }
        }

        /// <summary>
        /// 获取所有停止响应的WORD进程
        /// </summary>
        public static List<NoRespondingHandingMode> GetNoRespondingWordProcess()
        {
            List<NoRespondingHandingMode> lst = new List<NoRespondingHandingMode>();
            foreach (Process p in Process.GetProcessesByName("WINWORD"))
            {
                if (!p.Responding)
                    lst.Add(new NoRespondingHandingMode(p));
                else
                    p.Close();
            }
            return lst;
        }
    }
}
