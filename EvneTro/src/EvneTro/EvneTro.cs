/*
 * Declares two COM-imported classes whose methods have no managed bodies. When either class is
 * instantiated, the runtime creates the COM object registered under its CLSID. Each call is then
 * routed to that object, with strings marshaled as BSTRs and results returned as VARIANTs or
 * primitives. The first class holds methods named for comparing and replacing, plus a mode-driven
 * open call; the second holds document open, save, close, clipboard, zoom and form-field calls. No
 * state is kept on the managed side, so any call order is set by the COM server.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace EvneTro
{
  /// <summary>
  /// ComImport plus the Guid makes `new doubleApplicationClass()` activate the COM class registered
  /// under this CLSID, and activation throws if that class is not registered. ComSourceInterfaces
  /// names the event source interface as a double-null-terminated list, so handlers on
  /// __doubleApplication_Event attach to the server's connection point. ClassInterfaceType.None
  /// means no class interface is generated, so COM clients reach these members only through the
  /// listed interfaces.
  /// </summary>
  [ComImport, Guid("ADBF7568-A259-45E4-B268-77E8F4DECDD3"), ComSourceInterfaces("EvneTro.__doubleApplication\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType((short)0x20)]
  public class doubleApplicationClass : _doubleApplication, doubleApplication, __doubleApplication_Event
  {
    /// <summary>
    /// Every member is virtual extern with a runtime InternalCall implementation, so the CLR
    /// supplies the body and forwards the call to the COM object. The DispId must match the
    /// server's type library for late-bound IDispatch calls; changing it sends the call to another
    /// member or makes it fail.
    /// </summary>
    [DispId(0x60030100), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void showParas();
    /// <summary>
    /// The flag is passed in both directions, as a VARIANT_BOOL by default in COM interop, so the
    /// caller must pass an assignable bool variable and may find its value changed.
    /// </summary>
    [DispId(0x60030122), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void setSingleWindow([Out, In] ref bool flag);
    [DispId(0x60030123), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void compare();
    [DispId(0x60030124), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void compareAll();
    /// <summary>
    /// Both strings are by-reference BSTRs, so the caller's variables hold whatever the server
    /// leaves in them after the call; pass copies if the originals must be kept.
    /// </summary>
    [DispId(0x60030125), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void replacePara([Out, MarshalAs(UnmanagedType.BStr), In] ref string paraNum, [Out, In, MarshalAs(UnmanagedType.BStr)] ref string reParaNum);
    [DispId(0x60030126), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void ReplaceSelection();
    [DispId(0x60030127), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void replaceResource();
    [DispId(0x60030129), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void replaceAll();
    [DispId(0x6003012a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void replaceParaWithForm();
    /// <summary>
    /// Only useMode is required. When the others are omitted, the compiler fills them in:
    /// xmlFileName gets its declared default and isRealOpen gets true. fileType and commentFileName
    /// carry [Optional] without a default, so they receive 0 and null. All five are in/out, so the
    /// server can overwrite any of them.
    /// </summary>
    [DispId(0x6003012b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void CurrentOAopenfileWithMode([Out, In] ref short useMode, [Out, Optional, In, DefaultParameterValue(""), MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [Out, Optional, In] ref int fileType, [Out, MarshalAs(UnmanagedType.BStr), Optional, In] ref string commentFileName, [Out, Optional, In, DefaultParameterValue(true)] ref bool isRealOpen);
  }
  /// <summary>
  /// Activated the same way as doubleApplicationClass, by its own CLSID, with server events
  /// reaching handlers through __forApplication_Event.
  /// </summary>
  [ComImport, Guid("6512BCA9-E591-4031-B83A-DD05CF214EE4"), ComSourceInterfaces("EvneTro.__forApplication\0\0"), ClassInterface(ClassInterfaceType.None), TypeLibType((short)0x20)]
  public class forApplicationClass : _forApplication, forApplication, __forApplication_Event
  {
    /// <summary>
    /// FileName is in/out, so the string the server leaves in it replaces the caller's variable;
    /// CloseDocument behaves the same way.
    /// </summary>
    [DispId(0x60030470), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void ActiveOpenedDocument([Out, In, MarshalAs(UnmanagedType.BStr)] ref string FileName);
    [DispId(0x60030472), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void CloseDocument([Out, MarshalAs(UnmanagedType.BStr), In] ref string FileName);
    /// <summary>
    /// Returns the server's result as a bool. xmlFileName and fileTypeCode are in/out and may be
    /// rewritten, while DocTemplateName may be omitted and then arrives as null.
    /// </summary>
    [DispId(0x6003047b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool AllXmlToDoc([Out, In, MarshalAs(UnmanagedType.BStr)] ref string xmlFileName, [Out, In] ref int fileTypeCode, [Out, Optional, In, MarshalAs(UnmanagedType.BStr)] ref string DocTemplateName);
    /// <summary>
    /// The VARIANT result is unwrapped into an object whose runtime type depends on what the server
    /// returns, so callers must check its type before casting; SaveAsDoc returns the same way.
    /// </summary>
    [DispId(0x60030482), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object SaveDoc();
    /// <summary>
    /// FileName is in-only here, so a literal can be passed and the caller's variable never
    /// changes; OpenWordAndXml and OpenDoc follow the same rule.
    /// </summary>
    [DispId(0x60030483), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void createFormXML([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    [DispId(0x60030484), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool OpenWordAndXml([In, MarshalAs(UnmanagedType.BStr)] string WordName, [In, MarshalAs(UnmanagedType.BStr)] string XmlName);
    [DispId(0x60030485), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool OpenDoc([In, MarshalAs(UnmanagedType.BStr)] string FileName);
    /// <summary>
    /// Returns the server's 32-bit int unchanged, with no conversion or checking on the managed
    /// side.
    /// </summary>
    [DispId(0x60030488), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern int GetWbhwnd();
    [DispId(0x60030489), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern int HideToolBar();
    [DispId(0x6003048c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void method_setConfigDataDFileName([Out, In, MarshalAs(UnmanagedType.BStr)] ref string FileName);
    /// <summary>
    /// CloseMode is a 16-bit short passed by reference, so an int value must first be cast into a
    /// short variable before the call.
    /// </summary>
    [DispId(0x60030490), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void CloseDoc([Out, In] ref short CloseMode);
    [DispId(0x600304ac), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Copy();
    [DispId(0x600304ad), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Cut();
    [DispId(0x600304ae), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void Paste();
    /// <summary>
    /// Percentage travels in both directions, so the server may write a different value back into
    /// the caller's short.
    /// </summary>
    [DispId(0x600304b1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void ShowPercentage([Out, In] ref short Percentage);
    [DispId(0x600304b2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void fitPage();
    [DispId(0x600304b3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void addPercentage();
    [DispId(0x600304b4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void downPercentage();
    /// <summary>
    /// When tvWidth is omitted, the compiler passes 2500 in a temporary, so nothing is written back
    /// to the caller.
    /// </summary>
    [DispId(0x600304b8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void ShowDocumentMapBookMarks([Out, Optional, In, DefaultParameterValue(2500)] ref int tvWidth);
    [DispId(0x600304bd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void SetFocus();
    /// <summary>
    /// All parameters are in-only, and paraList and destFileName may be omitted, so a two-argument
    /// call such as openDocumentXml(name, 1) is valid.
    /// </summary>
    [DispId(0x600304cb), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool openDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [In] int fileType, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string paraList, [Optional, In, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string destFileName);
    /// <summary>
    /// Omitting the trailing arguments sends fileType 0, the declared dtdfile default and an
    /// addPNumFlag of 1. addPNumFlag is in/out, so a variable passed there may come back changed.
    /// </summary>
    [DispId(0x600304cd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool saveDocumentXml([In, MarshalAs(UnmanagedType.BStr)] string xmlFileName, [In, Optional, DefaultParameterValue(0)] int fileType, [In, Optional, MarshalAs(UnmanagedType.BStr), DefaultParameterValue("")] string dtdfile, [Out, Optional, In, DefaultParameterValue((short)1)] ref short addPNumFlag);
    /// <summary>
    /// The value comes back as a BSTR converted to a managed string, and because fieldName is
    /// in/out, the caller's name variable may also be rewritten.
    /// </summary>
    [DispId(0x600304ce), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string FormField([Out, MarshalAs(UnmanagedType.BStr), In] ref string fieldName);
    /// <summary>
    /// Both the field name and the value are in/out BSTRs, and the bool result is returned exactly
    /// as the server gives it.
    /// </summary>
    [DispId(0x600304cf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern bool setFormField([Out, MarshalAs(UnmanagedType.BStr), In] ref string fieldName, [MarshalAs(UnmanagedType.BStr), Out, In] ref string sValue);
    [DispId(0x600304d0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void setFormFieldValues([Out, MarshalAs(UnmanagedType.BStr), In] ref string FileName, [Out, MarshalAs(UnmanagedType.BStr), In] ref string sValue);
    /// <summary>
    /// The count is a 16-bit short, so this signature cannot carry results above 32767.
    /// </summary>
    [DispId(0x600304db), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern short QuanXiangCount([Out, MarshalAs(UnmanagedType.BStr), In] ref string xmlFileName);
    [DispId(0x600304dd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void FormHideOrShow();
    [DispId(0x600304de), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void RefreshTree();
    [DispId(0x600304df), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void GiveMeToDoc();
    [DispId(0x600304e0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void CheckSizePicName([In, MarshalAs(UnmanagedType.BStr)] string picName);
    /// <summary>
    /// IfCorrect is an in-only bool, marshaled by default as a VARIANT_BOOL in COM interop.
    /// </summary>
    [DispId(0x600304e1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    public virtual extern void PicSizeCorrect([In] bool IfCorrect);
    [DispId(0x600304ed), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object SaveAsDoc([MarshalAs(UnmanagedType.BStr), In, Out] ref string FileName);
    /// <summary>
    /// Takes no arguments, so the returned VARIANT, unwrapped to an object, is the only information
    /// that comes back to the caller.
    /// </summary>
    [DispId(0x60030531), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object UpdateField();
  }
}
