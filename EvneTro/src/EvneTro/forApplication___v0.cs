/*
 * Declares a managed COM interop interface that the runtime binds, by the IID in its
 * GuidAttribute, to an object supplied by an external COM server. None of its members has a
 * managed body, so every property access and method call is marshaled across to that server, and
 * all behaviour lives there. A caller gets a COM object from elsewhere and casts it to this
 * interface; the cast makes the runtime query the object for the IID and throws
 * InvalidCastException if the object does not support it. Strings cross as BSTRs, two properties
 * carry IDispatch pointers, and several methods return VARIANTs as plain objects. A failing
 * HRESULT from the server surfaces as an exception, usually COMException, not as a return value.
 */
namespace EvneTro
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.InteropServices;
    using System.Security;
    
    
    /// <summary>
    /// TypeLibTypeAttribute takes a TypeLibTypeFlags value written as a raw short, and 16 is
    /// FHidden, which only hides the type from browsing tools and changes no call.
    /// ComConversionLossAttribute records that the COM type describes details these managed
    /// signatures cannot express. ComImport together with the Guid is what lets a cast reach the
    /// server's interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [System.Runtime.InteropServices.ComConversionLossAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("DF6B36C1-BC9F-45ED-8640-C74506F1FE78")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface forApplication___v0
    {
        /// <summary>
        /// With no InterfaceTypeAttribute the runtime treats this interface as dual. Early-bound
        /// calls therefore go through vtable slots taken in declaration order, with each property's
        /// accessors filling consecutive slots in the order written. Inserting, removing or
        /// reordering members sends calls to the wrong server function, while the DispIds matter
        /// only for late-bound IDispatch calls. wordApp is read and written as an IDispatch
        /// pointer, so any object assigned to it must expose IDispatch.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073939559)]
        object wordApp {
            // The accessors repeat the property's DispId, so a late-bound read and a late-bound
            // write reach the same dispatch member.
            [System.Runtime.InteropServices.DispIdAttribute(1073939559)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // InAttribute marks the new value as flowing only to the server; nothing is marshaled
            // back into the caller's expression.
            [System.Runtime.InteropServices.DispIdAttribute(1073939559)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// DocApp has the same shape as wordApp: an object marshaled as IDispatch in both
        /// directions, with a DispId of its own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073939560)]
        object DocApp {
            [System.Runtime.InteropServices.DispIdAttribute(1073939560)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1073939560)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
            set;
        }
        
        /// <summary>
        /// added is a plain bool with no MarshalAs, which COM interop marshals as a VARIANT_BOOL:
        /// true travels as -1 and false as 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1073939562)]
        bool added {
            [System.Runtime.InteropServices.DispIdAttribute(1073939562)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            // No field backs this property, so reading it back after a set is a second call across
            // the boundary, not a cached value.
            [System.Runtime.InteropServices.DispIdAttribute(1073939562)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// The @ prefix is only a verbatim-identifier marker, so C# code calls ActiveOpenedDocument
        /// without it. FileName is in-out: the BSTR goes to the server, and whatever string the
        /// server leaves there is copied back into the caller's variable. The caller must pass a
        /// variable and should not assume it is unchanged afterwards.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810480)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @ActiveOpenedDocument([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// CloseDocument takes a file-name string, unlike CloseDoc, which takes a short; the two
        /// have separate DispIds and vtable slots. The same in-out convention applies, so the
        /// server may rewrite the name passed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810482)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @CloseDocument([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// All three parameters are in-out, so the caller's xmlFileName, fileTypeCode and
        /// DocTemplateName variables can each be changed by the call. DocTemplateName is marked
        /// optional in the COM signature. The bool result arrives as a VARIANT_BOOL converted to
        /// true or false.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810491)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool AllXmlToDoc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string xmlFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref int fileTypeCode, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string DocTemplateName);
        
        /// <summary>
        /// UnmanagedType.Struct on an object return means a VARIANT. The runtime converts it to the
        /// managed type matching its variant type: for example a boxed bool for VT_BOOL, a string
        /// for VT_BSTR, or null for VT_EMPTY. Callers must test the runtime type before casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810498)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object @SaveDoc();
        
        /// <summary>
        /// Unlike the ref-string methods, FileName here is In only, so a literal or any expression
        /// can be passed and nothing is written back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810499)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @createFormXML([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Both names are In-only BSTRs, and the server's answer comes back as a bool. A failing
        /// HRESULT would surface as an exception instead, so callers need to handle both outcomes.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810500)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool @OpenWordAndXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string WordName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string XmlName);
        
        /// <summary>
        /// OpenDoc is the single-path counterpart of OpenWordAndXml, with the same In-only BSTR and
        /// bool-result convention.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810501)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool @OpenDoc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string FileName);
        
        /// <summary>
        /// Returns a 32-bit signed int straight from the server; nothing here converts or checks
        /// it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810504)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int @GetWbhwnd();
        
        /// <summary>
        /// HideToolBar's int result is whatever the server returns; nothing in this interface maps
        /// it to a status.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810505)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        int @HideToolBar();
        
        /// <summary>
        /// This property is write-only: with no getter, C# can assign it but cannot read it. A
        /// separate method, method_setConfigDataDFileName, takes a file-name string by ref at a
        /// different DispId and vtable slot.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028207)]
        string setConfigDataDFileName {
            [System.Runtime.InteropServices.DispIdAttribute(1745028207)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.OutAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            set;
        }
        
        /// <summary>
        /// Because of the ref, C# code cannot pass a literal here, only an assignable string
        /// variable, which may hold a different BSTR after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810508)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @method_setConfigDataDFileName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// CloseMode is a 16-bit signed short passed by ref. A caller holding an int must narrow
        /// it, values outside -32768 to 32767 cannot be expressed, and the server may write a new
        /// value back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810512)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @CloseDoc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short CloseMode);
        
        /// <summary>
        /// Copy, Cut and Paste take no arguments and return nothing, so any result stays inside the
        /// server; only a failing HRESULT reaches the caller, as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810540)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @Copy();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610810541)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @Cut();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610810542)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @Paste();
        
        /// <summary>
        /// Percentage is a ref short, so the caller's value must fit in -32768 to 32767, and the
        /// server may overwrite the variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810545)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @ShowPercentage([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] ref short Percentage);
        
        /// <summary>
        /// fitPage, like the two methods after it, takes no argument, so the caller supplies no
        /// target value.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810546)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @fitPage();
        
        /// <summary>
        /// addPercentage and downPercentage take no amount, so the size of each change is decided
        /// by the server, not by the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810547)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @addPercentage();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610810548)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @downPercentage();
        
        /// <summary>
        /// tvWidth is optional with a declared default of 2500, so a C# caller that leaves it out
        /// passes 2500. Because it is also in-out, the server may write a different value back into
        /// a supplied variable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810552)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @ShowDocumentMapBookMarks([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(2500)] ref int tvWidth);
        
        /// <summary>
        /// SetFocus takes and returns nothing; it can only succeed silently or throw.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810557)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @SetFocus();
        
        /// <summary>
        /// paraList and destFileName use C# default values, which compile to optional parameters
        /// defaulting to an empty string. So openDocumentXml(path, type) passes two empty strings,
        /// while fileType is a required In-only int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810563)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool @openDocumentXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmlFileName, [System.Runtime.InteropServices.InAttribute()] int fileType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string paraList="", [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string destFileName="");
        
        /// <summary>
        /// The optional parameters take their defaults from DefaultParameterValueAttribute: a call
        /// with only xmlFileName passes fileType 0, dtdfile as an empty string and addPNumFlag 1.
        /// Only addPNumFlag is in-out, so when the caller supplies a variable, the server can
        /// change it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810565)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool @saveDocumentXml([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string xmlFileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int fileType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string dtdfile, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.OptionalAttribute()] [System.Runtime.InteropServices.DefaultParameterValueAttribute(((short)(1)))] ref short addPNumFlag);
        
        /// <summary>
        /// The result is a BSTR converted to a managed string, and fieldName is in-out, so one call
        /// can hand back two strings: the result and a possibly rewritten field name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810566)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
        string @FormField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string fieldName);
        
        /// <summary>
        /// Both the field name and the value travel in and out by ref, so the caller's copies of
        /// each may be replaced. The bool result is separate from any exception raised for a
        /// failing HRESULT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810567)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        bool @setFormField([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string fieldName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sValue);
        
        /// <summary>
        /// Takes a file name and a value string, both in-out, and returns nothing. The outcome can
        /// only be seen through those variables, other members, or an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810568)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @setFormFieldValues([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string sValue);
        
        /// <summary>
        /// saveAll is a read-write bool property, marshaled as VARIANT_BOOL like added.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028206)]
        bool @saveAll {
            [System.Runtime.InteropServices.DispIdAttribute(1745028206)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745028206)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            set;
        }
        
        /// <summary>
        /// Saved has only a getter, so assigning it does not compile, and each read is a fresh call
        /// to the server.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028205)]
        bool @Saved {
            [System.Runtime.InteropServices.DispIdAttribute(1745028205)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// ErrorDescription and ErrorCode are read-only, and both are BSTR strings, so the code is
        /// text rather than a number and comparing codes means comparing strings.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028204)]
        string @ErrorDescription {
            [System.Runtime.InteropServices.DispIdAttribute(1745028204)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745028203)]
        string @ErrorCode {
            [System.Runtime.InteropServices.DispIdAttribute(1745028203)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Despite the set prefix, setFuJianPath is a read-write string property; both directions
        /// use BSTR, and the setter is In-only.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028202)]
        string @setFuJianPath {
            [System.Runtime.InteropServices.DispIdAttribute(1745028202)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745028202)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// setDtdFileName is also read-write. It is a separate member from the dtdfile argument of
        /// saveDocumentXml, and nothing in this interface ties the two together.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028201)]
        string @setDtdFileName {
            [System.Runtime.InteropServices.DispIdAttribute(1745028201)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
            [System.Runtime.InteropServices.DispIdAttribute(1745028201)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            [param: System.Runtime.InteropServices.InAttribute()]
            [param: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            set;
        }
        
        /// <summary>
        /// Version is read-only and returned as a BSTR converted to a managed string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028200)]
        string Version {
            [System.Runtime.InteropServices.DispIdAttribute(1745028200)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// Despite its get prefix this is a read-only property, so it is read as a value without
        /// parentheses, not called as a method, and it arrives as a 32-bit int.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028199)]
        int getTotalPagenumber {
            [System.Runtime.InteropServices.DispIdAttribute(1745028199)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// getWordHandle yields a string, while getCurrentWordHandle yields a 32-bit int, so their
        /// values cannot be compared without a conversion.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1745028198)]
        string getWordHandle {
            [System.Runtime.InteropServices.DispIdAttribute(1745028198)]
            [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(1745028197)]
        int getCurrentWordHandle {
            [System.Runtime.InteropServices.DispIdAttribute(1745028197)]
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        /// The count comes back as a 16-bit short in the range -32768 to 32767, and widening it to
        /// int keeps the sign. xmlFileName is in-out, so the caller's variable may change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810583)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        short @QuanXiangCount([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string xmlFileName);
        
        /// <summary>
        /// FormHideOrShow, RefreshTree and GiveMeToDoc take no arguments and report nothing back
        /// except through an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810585)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @FormHideOrShow();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610810586)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @RefreshTree();
        
        [System.Runtime.InteropServices.DispIdAttribute(1610810587)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @GiveMeToDoc();
        
        /// <summary>
        /// picName is In-only, so a literal can be passed and the call writes nothing back to it.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810588)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @CheckSizePicName([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string picName);
        
        /// <summary>
        /// IfCorrect is an In-only bool sent as VARIANT_BOOL: true becomes -1 and false becomes 0.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810589)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void @PicSizeCorrect([System.Runtime.InteropServices.InAttribute()] bool IfCorrect);
        
        /// <summary>
        /// SaveAsDoc combines two conventions: FileName is in-out, and the result is a VARIANT
        /// unpacked to a managed object, whose runtime type must be checked as with SaveDoc.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810605)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object @SaveAsDoc([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] ref string FileName);
        
        /// <summary>
        /// UpdateField occupies the last vtable slot. Appending a new member after it is the only
        /// edit that leaves every earlier member's slot where it was. Its VARIANT result needs the
        /// same runtime type check as SaveDoc's.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610810673)]
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object @UpdateField();
    }
}
