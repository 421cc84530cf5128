// Written for the editor control's type library where the imported files lack it: the three
// coclass interfaces, and the properties of _doubleApplication and _brasatixOA that the wrappers in
// AxEvneTro call (DispIds as those wrappers give them).
namespace EvneTro
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The editor of one form document, with the full member set of forApplication___v0.
    /// </summary>
    public interface forApplication : forApplication___v0
    {
    }

    /// <summary>
    /// The two-pane editor; OA1 and OA2 are its panes.
    /// </summary>
    public interface doubleApplication : _doubleApplication
    {
    }

    /// <summary>
    /// One pane of the two-pane editor.
    /// </summary>
    public interface brasatixOA : _brasatixOA
    {
    }

    public partial interface _doubleApplication
    {
        [DispId(0x680300FF)]
        brasatixOA OA1 { get; }
        [DispId(0x680300FE)]
        brasatixOA OA2 { get; }
        [DispId(0x680300FD)]
        object CurrentOA { get; }
        [DispId(0x680300FC)]
        string ReplaceRecodeFileName { get; set; }
        [DispId(0x680300FB)]
        string historyParas { get; set; }
        [DispId(0x680300FA)]
        string ReturnFileName { get; set; }
        [DispId(0x6803012C)]
        bool isDoubleFileMode { get; set; }
    }

    public partial interface _brasatixOA
    {
        [DispId(1073938768)]
        object DocApp { get; set; }
        [DispId(1745027415)]
        string getParaList { get; }
        [DispId(1745027414)]
        int currentPage { get; }
        [DispId(1745027413)]
        string FileName { get; }
        [DispId(1745027412)]
        string ErrorDescription { get; }
        [DispId(1745027411)]
        string ErrorCode { get; }
        [DispId(1745027410)]
        string getCurrentXmlFileType { get; }
        [DispId(1745027409)]
        string getCurrentXmlFileName { get; }
        [DispId(1745027408)]
        string currentUser { get; set; }
        [DispId(1745027407)]
        object paraList { get; }
        [DispId(1745027406)]
        bool Saved { get; }
    }
}
