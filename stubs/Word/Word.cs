// Stand-in for Microsoft.Office.Interop.Word, the interop assembly of Microsoft Word (a host
// program, not to be had here). Only the members the program calls. Starting Word fails as it
// does through COM on a machine without Word: the class is not registered.
using System.Runtime.InteropServices;

namespace Microsoft.Office.Interop.Word
{
    public interface Application
    {
        string Version { get; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
    }

    public class ApplicationClass : Application
    {
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        public ApplicationClass()
        {
            throw new COMException("没有安装 Microsoft Word。", REGDB_E_CLASSNOTREG);
        }

        // No instance is ever made, so these are never reached.
        public string Version { get { return ""; } }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument) { }
    }

    public enum WdSaveOptions
    {
        wdPromptToSaveChanges = -2,
        wdSaveChanges = -1,
        wdDoNotSaveChanges = 0
    }
}
