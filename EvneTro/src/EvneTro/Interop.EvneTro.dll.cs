/*
 * Declares managed views of native COM interfaces so .NET code can call a document component, plus
 * six delegate types that give event handler shapes. Each interface is matched to its native
 * counterpart by its Guid, and each member by its DispId, so those values, not the member names,
 * decide which native routine runs. Strings cross as BSTRs, and many parameters are in/out
 * references that the native side may rewrite before the call returns. Nothing here holds state;
 * every call goes straight through the runtime-callable wrapper to the native object.
 */
namespace EvneTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Handler shape for a picture-name notification; because picName is an in/out BSTR passed by
    /// ref, a handler can assign a new string and the caller sees it after the handler returns.
    /// ComVisible(false) keeps the delegate type hidden from COM clients.
    /// </summary>
    [ComVisible(false)]
    public delegate void __forApplication_NeedCheckPicSizeEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string picName);

    [ComVisible(false)]
    public delegate void __forApplication_PaintEventHandler();

    /// <summary>
    /// Pure dispatch interface: every call is routed through IDispatch by DispId 1 to 4, so the
    /// native object must answer those ids, and the order of members here does not affect binding.
    /// </summary>
    [ComImport, TypeLibType(4240), Guid("5A02D2DC-63B9-4F40-877B-740F04D629BB"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface __brasatixOA
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(1)]
        void DocumentOpened();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(2)]
        void netSave();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(3)]
        void ActiveControl();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall), DispId(4)]
        void onLoaded();
    }

    /// <summary>
    /// The four delegates below take no arguments and return nothing, matching the four members of
    /// __brasatixOA one for one by name and signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void __brasatixOA_ActiveControlEventHandler();

    [ComVisible(false)]
    public delegate void __brasatixOA_DocumentOpenedEventHandler();

    [ComVisible(false)]
    public delegate void __brasatixOA_netSaveEventHandler();

    [ComVisible(false)]
    public delegate void __brasatixOA_onLoadedEventHandler();

    [ComImport, Guid("3C98765A-B4EB-4341-9F4C-45A69338FB81"), TypeLibType(4304)]
    public partial interface _doubleApplication
    {
        /// <summary>
        /// No InterfaceType attribute is given, so the interface is dual by default and early-bound
        /// calls use vtable slots in declaration order; inserting, removing or reordering members
        /// shifts every later slot and makes calls land on the wrong native routine.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809600)]
        void showParas();
        /// <summary>
        /// flag is passed by reference as a COM boolean; the native side may change it, so pass a
        /// variable and read it back if its value matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809634)]
        void setSingleWindow([In, Out] ref bool flag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809635)]
        void compare();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809636)]
        void compareAll();
        /// <summary>
        /// Both paragraph numbers are in/out BSTRs; C# needs variables for them, and either may
        /// hold a different string when the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809637)]
        void replacePara([In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraNum, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string reParaNum);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809638)]
        void ReplaceSelection();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809639)]
        void replaceResource();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809641)]
        void replaceAll();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809642)]
        void replaceParaWithForm();
        /// <summary>
        /// Optional ref parameters may be left out in C#; xmlFileName then arrives as an empty
        /// string and isRealOpen as true, while fileType and commentFileName declare no default
        /// value here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809643)]
        void CurrentOAopenfileWithMode([In, Out] ref short useMode, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [In, Out, Optional] ref int fileType, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string commentFileName, [In, Out, Optional, DefaultParameterValue(true)] ref bool isRealOpen);
    }

    /// <summary>
    /// Dual interface bound by its own Guid and DispId range, so a member name shared with
    /// _brasatixOA, such as OpenDoc, reaches a different native routine; here OpenDoc takes its
    /// file name by value, while the _brasatixOA version takes it by ref.
    /// </summary>
    [ComImport, Guid("2BD190A0-86EB-4901-98DA-FA8A7DB96A8B"), TypeLibType(4304), ComConversionLoss]
    public interface _forApplication
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810480)]
        void ActiveOpenedDocument([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810482)]
        void CloseDocument([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        /// <summary>
        /// Returns a COM boolean; DocTemplateName is optional with no declared default, and all
        /// three arguments may be rewritten by the native side.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810491)]
        bool AllXmlToDoc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [In, Out] ref int fileTypeCode, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string DocTemplateName);
        /// <summary>
        /// The return value is marshaled from a VARIANT, so the caller gets a boxed object whose
        /// runtime type is chosen by the native side and must be checked before casting; SaveAsDoc
        /// and UpdateField below return the same way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810498)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveDoc();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810499)]
        void createFormXML([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810500)]
        bool OpenWordAndXml([In, MarshalAs(UnmanagedType.BStr)] string WordName, [In, MarshalAs(UnmanagedType.BStr)] string XmlName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810501)]
        bool OpenDoc([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810504)]
        int GetWbhwnd();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810505)]
        int HideToolBar();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810508)]
        void method_setConfigDataDFileName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810512)]
        void CloseDoc([In, Out] ref short CloseMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810540)]
        void Copy();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810541)]
        void Cut();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810542)]
        void Paste();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810545)]
        void ShowPercentage([In, Out] ref short Percentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810546)]
        void fitPage();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810547)]
        void addPercentage();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810548)]
        void downPercentage();
        /// <summary>
        /// Leaving tvWidth out passes 2500; since it is by ref, any value the native side writes
        /// back is visible to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810552)]
        void ShowDocumentMapBookMarks([In, Out, Optional, DefaultParameterValue(2500)] ref int tvWidth);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810557)]
        void SetFocus();
        /// <summary>
        /// All four arguments are by value and In only, so nothing flows back except the boolean
        /// result; paraList and destFileName default to empty strings when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810563)]
        bool openDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [In] int fileType, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string paraList, [In, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] string destFileName);
        /// <summary>
        /// Defaults when omitted are fileType 0, dtdfile an empty string and addPNumFlag 1; only
        /// addPNumFlag is by ref, so it is the only argument whose change flows back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810565)]
        bool saveDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [Optional, DefaultParameterValue(0), In] int fileType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string dtdfile, [In, Out, Optional, DefaultParameterValue((short) 1)] ref short addPNumFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810566)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormField([In, Out, MarshalAs(UnmanagedType.BStr)] ref string fieldName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810567)]
        bool setFormField([In, Out, MarshalAs(UnmanagedType.BStr)] ref string fieldName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sValue);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810568)]
        void setFormFieldValues([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sValue);
        /// <summary>
        /// Returns a 16-bit count, so values above 32767 cannot be represented.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810583)]
        short QuanXiangCount([In, Out, MarshalAs(UnmanagedType.BStr)] ref string xmlFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810585)]
        void FormHideOrShow();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810586)]
        void RefreshTree();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810587)]
        void GiveMeToDoc();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810588)]
        void CheckSizePicName([In, MarshalAs(UnmanagedType.BStr)] string picName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810589)]
        void PicSizeCorrect([In] bool IfCorrect);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810605)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveAsDoc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610810673)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object UpdateField();
    }

    [ComImport, TypeLibType(4304), Guid("F8CD7ECF-39C2-4DCA-9BFA-040CADB05C12")]
    public partial interface _brasatixOA
    {
        /// <summary>
        /// Dual interface with vtable binding in declaration order, like _doubleApplication; both
        /// arguments are in/out shorts, so they must be variables of type short, not int.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809700)]
        void hideToolBarTab([In, Out] ref short Index, [In, Out] ref short i);
        /// <summary>
        /// Takes the same first five parameters as CurrentOAopenfileWithMode on _doubleApplication
        /// plus an optional DocTemplateName; the two are separate native methods reached through
        /// different Guids and DispIds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809706)]
        void openfileWithMode([In, Out] ref short useMode, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [In, Out, Optional] ref int fileType, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string commentFileName, [In, Out, Optional, DefaultParameterValue(true)] ref bool isRealOpen, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string DocTemplateName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809712)]
        bool OpenDoc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809714)]
        void RemoveReadOnly();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809715)]
        void setReadOnly();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809716)]
        bool createCommentsFile([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809724)]
        void PrintPreView();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809725)]
        bool OpenWordAndXml([In, Out, MarshalAs(UnmanagedType.BStr)] ref string WordName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string XmlName);
        /// <summary>
        /// xmlFileName is by value, but fileType defaults to 1 when omitted and, like
        /// commentFileName, can be changed by the callee.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809731)]
        void loadApplicationFile([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [In, Out, Optional, DefaultParameterValue((short) 1)] ref short fileType, [In, Out, Optional, MarshalAs(UnmanagedType.BStr)] ref string commentFileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809732)]
        bool saveDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [Optional, DefaultParameterValue(0), In] int fileType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string dtdfile, [In, Out, Optional, DefaultParameterValue((short) 1)] ref short addPNumFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809733)]
        void SetFocus();
        /// <summary>
        /// Leaving userName out passes an empty string; commentText must still be supplied as a
        /// variable because it is by ref.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809735)]
        void AddComment([In, Out, MarshalAs(UnmanagedType.BStr)] ref string commentText, [In, Out, Optional, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string userName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809741)]
        bool isSinglePagra();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809751)]
        void selectPara([In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraNum, [In, Out, Optional, DefaultParameterValue(false)] ref bool selectFlag);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809753)]
        void ShowPercentage([In, Out] ref short Percentage);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809757)]
        void moveUp();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809758)]
        void moveDown();
        /// <summary>
        /// CloseMode is a 16-bit in/out value; pass a short variable, and expect the native side
        /// may overwrite it.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809767)]
        void CloseDoc([In, Out] ref short CloseMode);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809768)]
        void CloseDocument([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809785)]
        void ShowComments([In, Out, MarshalAs(UnmanagedType.BStr)] ref string users);
        /// <summary>
        /// t is an in/out COM boolean; pass a local and read it afterwards if the native side's
        /// final value matters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1610809788)]
        void setActive([In, Out] ref bool t);
    }
}
