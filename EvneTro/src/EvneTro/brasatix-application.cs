/*
 * Declares managed bindings for a COM component: the interface forApplication___v1 and the coclass
 * brasatixOAClass. No member has a managed body, so every call goes from the runtime to the COM
 * object. Strings cross as BSTR, object values as IDispatch pointers or VARIANTs, and bool values
 * as VARIANT_BOOL. Several names appear on both types, but each type gives them a different DispId
 * and sometimes a different way of passing parameters. OpenDoc and OpenWordAndXml take plain
 * strings on the interface and ref strings on the class. Nothing here enforces an order of calls.
 */
namespace EvneTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// FHidden hides the type from type browsers, and ComConversionLoss marks that the type library
    /// import could not keep everything. A ComImport interface with no InterfaceType attribute is
    /// treated as dual, so early-bound calls use vtable slots in declaration order. Members must
    /// therefore not be reordered, inserted or removed. The Guid must match the component's
    /// interface, or casting a COM object to this type throws InvalidCastException.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [Guid("4290F512-1039-4937-B138-97458684D870")]
    [ComConversionLoss]
    [ComImport()]
    public interface forApplication___v1
    {
        /// <summary>
        /// Both accessors repeat the property's DispId so that late-bound callers see a single
        /// property. The value crosses as an IDispatch pointer rather than a VARIANT.
        /// </summary>
        [DispId(0x40030467)]
        object wordApp
        {
            [DispId(0x40030467)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x40030467)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Marshaled the same way as wordApp: an IDispatch reference, marked In on the setter only.
        /// </summary>
        [DispId(0x40030468)]
        object DocApp
        {
            [DispId(0x40030468)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x40030468)]
            [param: In]
            [param: MarshalAs(UnmanagedType.IDispatch)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// COM interop passes this bool as VARIANT_BOOL, so the component sees -1 for true and 0
        /// for false.
        /// </summary>
        [DispId(0x4003046A)]
        bool added
        {
            [DispId(0x4003046A)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x4003046A)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// The file name is In/Out by reference, so the component may overwrite the caller's string
        /// variable during the call.
        /// </summary>
        [DispId(0x60030470)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ActiveOpenedDocument([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(0x60030472)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseDocument([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        /// <summary>
        /// All three arguments are by reference and may be rewritten by the component.
        /// DocTemplateName is Optional but has no DefaultParameterValue, unlike the optional
        /// parameters of openDocumentXml, which state their defaults.
        /// </summary>
        [DispId(0x6003047B)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool AllXmlToDoc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [In, Out] ref int fileTypeCode, [Optional, In, Out, MarshalAs(UnmanagedType.BStr)] ref string DocTemplateName);
        /// <summary>
        /// The return value is marshaled as a VARIANT, so the managed result can be any boxed type
        /// or null. Callers should test its runtime type before casting.
        /// </summary>
        [DispId(0x60030482)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveDoc();
        /// <summary>
        /// Unlike most file-name parameters here, this one is In only and passed by value, so the
        /// caller's string is never updated.
        /// </summary>
        [DispId(0x60030483)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void createFormXML([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x60030484)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenWordAndXml([In, MarshalAs(UnmanagedType.BStr)] string WordName, [In, MarshalAs(UnmanagedType.BStr)] string XmlName);
        [DispId(0x60030485)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool OpenDoc([In, MarshalAs(UnmanagedType.BStr)] string FileName);
        [DispId(0x60030488)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int GetWbhwnd();
        [DispId(0x60030489)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        int HideToolBar();
        /// <summary>
        /// Write-only property: it declares a setter and no getter, and its value parameter is
        /// marked both In and Out. A method with a related name, method_setConfigDataDFileName,
        /// takes a file name by reference.
        /// </summary>
        [DispId(0x6803046F)]
        string setConfigDataDFileName
        {
            [param: In]
            [param: Out]
            [param: MarshalAs(UnmanagedType.BStr)]
            [DispId(0x6803046F)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x6003048C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void method_setConfigDataDFileName([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        /// <summary>
        /// CloseMode is a 16-bit value passed by reference. The values it accepts are defined by
        /// the component, not by this declaration.
        /// </summary>
        [DispId(0x60030490)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CloseDoc([In, Out] ref short CloseMode);
        [DispId(0x600304AC)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Copy();
        [DispId(0x600304AD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Cut();
        [DispId(0x600304AE)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void Paste();
        /// <summary>
        /// Percentage is a short, so values above 32767 cannot be passed. Because it is In/Out, the
        /// component may write a different value back into the caller's variable.
        /// </summary>
        [DispId(0x600304B1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowPercentage([In, Out] ref short Percentage);
        [DispId(0x600304B2)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void fitPage();
        [DispId(0x600304B3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void addPercentage();
        [DispId(0x600304B4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void downPercentage();
        /// <summary>
        /// When a C# caller omits tvWidth, the compiler supplies the value from
        /// DefaultParameterValue. Because this is a ref parameter on a COM import, C# also lets the
        /// caller drop the ref keyword and pass a plain value.
        /// </summary>
        [DispId(0x600304B8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void ShowDocumentMapBookMarks([Optional, DefaultParameterValue(0x9c4), In, Out] ref int tvWidth);
        [DispId(0x600304BD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void SetFocus();
        /// <summary>
        /// paraList and destFileName default to empty strings when omitted, while xmlFileName and
        /// fileType must always be given. All arguments are passed by value and are not copied
        /// back.
        /// </summary>
        [DispId(0x600304C3)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool openDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [In] int fileType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string paraList, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string destFileName);
        /// <summary>
        /// fileType defaults to 0, dtdfile to an empty string and addPNumFlag to 1. Only
        /// addPNumFlag is In/Out, so it alone can be changed by the component. The coclass declares
        /// a method with the same parameters under a different DispId.
        /// </summary>
        [DispId(0x600304C5)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool saveDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [Optional, DefaultParameterValue(0), In] int fileType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string dtdfile, [Optional, DefaultParameterValue((short)1), In, Out] ref short addPNumFlag);
        /// <summary>
        /// Returns a BSTR string. fieldName is passed by reference and may be rewritten.
        /// </summary>
        [DispId(0x600304C6)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string FormField([In, Out, MarshalAs(UnmanagedType.BStr)] ref string fieldName);
        /// <summary>
        /// Both strings are In/Out by reference, and the bool result comes back as VARIANT_BOOL.
        /// </summary>
        [DispId(0x600304C7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool setFormField([In, Out, MarshalAs(UnmanagedType.BStr)] ref string fieldName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sValue);
        [DispId(0x600304C8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void setFormFieldValues([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string sValue);
        [DispId(0x6803046E)]
        bool saveAll
        {
            [DispId(0x6803046E)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803046E)]
            [param: In]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        /// <summary>
        /// Read-only: no setter is declared, so assigning to it does not compile.
        /// </summary>
        [DispId(0x6803046D)]
        bool Saved
        {
            [DispId(0x6803046D)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// ErrorDescription and the ErrorCode property below are both read-only BSTR properties.
        /// ErrorCode is typed as string, so comparing it with a number needs parsing first.
        /// </summary>
        [DispId(0x6803046C)]
        string ErrorDescription
        {
            [DispId(0x6803046C)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x6803046B)]
        string ErrorCode
        {
            [DispId(0x6803046B)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Despite the set prefix, this is a read-write property, not a method.
        /// </summary>
        [DispId(0x6803046A)]
        string setFuJianPath
        {
            [DispId(0x6803046A)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x6803046A)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x68030469)]
        string setDtdFileName
        {
            [DispId(0x68030469)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(0x68030469)]
            [param: In]
            [param: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            set;
        }

        [DispId(0x68030468)]
        string Version
        {
            [DispId(0x68030468)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x68030467)]
        int getTotalPagenumber
        {
            [DispId(0x68030467)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Returns a string, while getCurrentWordHandle below returns an int.
        /// </summary>
        [DispId(0x68030466)]
        string getWordHandle
        {
            [DispId(0x68030466)]
            [return: MarshalAs(UnmanagedType.BStr)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        [DispId(0x68030465)]
        int getCurrentWordHandle
        {
            [DispId(0x68030465)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// The count comes back as a 16-bit short, and xmlFileName is passed by reference.
        /// </summary>
        [DispId(0x600304D7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        short QuanXiangCount([In, Out, MarshalAs(UnmanagedType.BStr)] ref string xmlFileName);
        [DispId(0x600304D9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void FormHideOrShow();
        [DispId(0x600304DA)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void RefreshTree();
        [DispId(0x600304DB)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void GiveMeToDoc();
        [DispId(0x600304DC)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void CheckSizePicName([In, MarshalAs(UnmanagedType.BStr)] string picName);
        [DispId(0x600304DD)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        void PicSizeCorrect([In] bool IfCorrect);
        /// <summary>
        /// Like SaveDoc, returns a VARIANT as object. FileName is passed by reference and may be
        /// changed.
        /// </summary>
        [DispId(0x600304ED)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object SaveAsDoc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(0x60030531)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object UpdateField();
    }

    /// <summary>
    /// Because of ComImport and this Guid, new brasatixOAClass() asks COM to create the component
    /// registered under that class id, and throws COMException if it is not registered. FControl
    /// marks the class as a control, and ClassInterfaceType.None means no class interface is
    /// generated. ComSourceInterfaces names __brasatixOA as the event source, with the trailing
    /// nulls ending the list.
    /// </summary>
    [Guid("071C5BDE-6E4B-44C2-B17C-613BAF001BF4")]
    [ComImport()]
    [TypeLibType(TypeLibTypeFlags.FControl)]
    [ComSourceInterfaces("EvneTro.__brasatixOA\0\0")]
    [ClassInterface(ClassInterfaceType.None)]
    public class brasatixOAClass : _brasatixOA, brasatixOA, __brasatixOA_Event
    {
        /// <summary>
        /// Every member is virtual extern with InternalCall, so the runtime forwards each call to
        /// the COM object. Both shorts are passed by reference.
        /// </summary>
        [DispId(0x60030164)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void hideToolBarTab([In, Out] ref short Index, [In, Out] ref short i);
        /// <summary>
        /// Only useMode is required. xmlFileName defaults to an empty string and isRealOpen to
        /// true. fileType, commentFileName and DocTemplateName are Optional with no stated default.
        /// All six parameters are In/Out by reference.
        /// </summary>
        [DispId(0x6003016A)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void openfileWithMode([In, Out] ref short useMode, [Optional, DefaultParameterValue(""), In, Out, MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [Optional, In, Out] ref int fileType, [Optional, In, Out, MarshalAs(UnmanagedType.BStr)] ref string commentFileName, [Optional, DefaultParameterValue(true), In, Out] ref bool isRealOpen, [Optional, In, Out, MarshalAs(UnmanagedType.BStr)] ref string DocTemplateName);
        /// <summary>
        /// Here FileName is passed by reference, whereas forApplication___v1.OpenDoc takes it by
        /// value under a different DispId. The two members do not share a dispatch identity.
        /// </summary>
        [DispId(0x60030170)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OpenDoc([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(0x60030172)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveReadOnly();
        [DispId(0x60030173)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setReadOnly();
        [DispId(0x60030174)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool createCommentsFile([In, Out, MarshalAs(UnmanagedType.BStr)] ref string strFileName);
        [DispId(0x6003017C)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PrintPreView();
        /// <summary>
        /// Both names are by reference here, unlike the interface's by-value OpenWordAndXml.
        /// </summary>
        [DispId(0x6003017D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool OpenWordAndXml([In, Out, MarshalAs(UnmanagedType.BStr)] ref string WordName, [In, Out, MarshalAs(UnmanagedType.BStr)] ref string XmlName);
        /// <summary>
        /// xmlFileName is passed by value, but fileType (default 1) and commentFileName are passed
        /// by reference and can be changed.
        /// </summary>
        [DispId(0x60030183)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void loadApplicationFile([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [Optional, DefaultParameterValue((short)1), In, Out] ref short fileType, [Optional, In, Out, MarshalAs(UnmanagedType.BStr)] ref string commentFileName);
        [DispId(0x60030184)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool saveDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [Optional, DefaultParameterValue(0), In] int fileType, [Optional, DefaultParameterValue(""), In, MarshalAs(UnmanagedType.BStr)] string dtdfile, [Optional, DefaultParameterValue((short)1), In, Out] ref short addPNumFlag);
        [DispId(0x60030185)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetFocus();
        /// <summary>
        /// userName defaults to an empty string when omitted. Both strings are passed by reference.
        /// </summary>
        [DispId(0x60030187)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddComment([In, Out, MarshalAs(UnmanagedType.BStr)] ref string commentText, [Optional, DefaultParameterValue(""), In, Out, MarshalAs(UnmanagedType.BStr)] ref string userName);
        [DispId(0x6003018D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern bool isSinglePagra();
        /// <summary>
        /// paraNum is a string, not a number, and selectFlag defaults to false.
        /// </summary>
        [DispId(0x60030197)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void selectPara([In, Out, MarshalAs(UnmanagedType.BStr)] ref string paraNum, [Optional, DefaultParameterValue(false), In, Out] ref bool selectFlag);
        [DispId(0x60030199)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowPercentage([In, Out] ref short Percentage);
        [DispId(0x6003019D)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void moveUp();
        [DispId(0x6003019E)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void moveDown();
        [DispId(0x600301A7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDoc([In, Out] ref short CloseMode);
        [DispId(0x600301A8)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void CloseDocument([In, Out, MarshalAs(UnmanagedType.BStr)] ref string FileName);
        [DispId(0x600301B9)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void ShowComments([In, Out, MarshalAs(UnmanagedType.BStr)] ref string users);
        /// <summary>
        /// The flag is passed by reference. A literal can be passed only because COM imports let C#
        /// callers omit the ref keyword.
        /// </summary>
        [DispId(0x600301BC)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void setActive([In, Out] ref bool t);
    }
}
