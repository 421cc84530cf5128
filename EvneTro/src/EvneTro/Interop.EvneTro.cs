/*
 * Declares COM event interfaces and sealed sink classes that receive their calls and pass each one
 * to a managed delegate. A sink's delegate fields start null and are assigned from outside. Each
 * sink method checks its field and invokes it, so a call with no handler attached does nothing.
 * Callbacks with a ref string let a handler change the caller's string, which is marshaled back as
 * a BSTR. Each sink also holds an integer cookie that starts at zero and is not changed by the
 * code here.
 */
namespace EvneTro
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Explicit values pin each view to a fixed integer, so reordering the members would not change
    /// the number a view is sent as.
    /// </summary>
    [Guid("90DB9F0E-37FC-44C0-B9E6-92CAAEBB164A")]
    public enum Views
    {
        msWeb = 0,
        msPrint = 1,
        msReading = 2,
        msNormal = 3,
        msOutline = 4
    }

    /// <summary>
    /// ComImport with this Guid binds the interface to an existing COM type by identifier. The
    /// DispId on each method is the number callers use to reach it, so changing one sends that
    /// event to a different member.
    /// </summary>
    [TypeLibType((short) 4240)]
    [InterfaceType((short) 2)]
    [Guid("BFD71BC0-45F8-4754-83D0-C33E3B26056A")]
    [ComImport]
    public interface __doubleApplication
    {
        /// <summary>
        /// These methods have no managed body; the runtime supplies the call. PreserveSig keeps the
        /// signature as declared instead of turning failure results into exceptions.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void OA1Opened();
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void OA2Opened();
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        void onLoaded();
    }

    [ComVisible(false)]
    public delegate void __doubleApplication_OA1OpenedEventHandler();

    [ComVisible(false)]
    public delegate void __doubleApplication_OA2OpenedEventHandler();

    [ComVisible(false)]
    public delegate void __doubleApplication_onLoadedEventHandler();

    [TypeLibType((short) 4240)]
    [InterfaceType((short) 2)]
    [Guid("012BFF26-D859-4E6F-AD3B-ED59649535A7")]
    [ComImport]
    public interface __forApplication
    {
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        void MenuClick([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sCaption);
        [DispId(2), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void DocOpened();
        [DispId(3), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Paint();
        [DispId(4), MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void NeedCheckPicSize([In, Out, MarshalAs(UnmanagedType.BStr)] ref string picName);
    }

    [ComVisible(false)]
    public delegate void __forApplication_DocOpenedEventHandler();

    [ComVisible(false)]
    public delegate void __forApplication_MenuClickEventHandler([In, Out, MarshalAs(UnmanagedType.BStr)] ref string sCaption);

    /// <summary>
    /// ClassInterface None exposes only the implemented event interface to COM, not a generated
    /// class interface.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __doubleApplication_SinkHelper : __doubleApplication
    {
        public __doubleApplication_OA1OpenedEventHandler m_OA1OpenedDelegate;
        public __doubleApplication_OA2OpenedEventHandler m_OA2OpenedDelegate;
        public __doubleApplication_onLoadedEventHandler m_onLoadedDelegate;
        /// <summary>
        /// Set to 0 in the constructor and neither read nor changed anywhere in this class.
        /// </summary>
        public int m_dwCookie;

        /// <summary>
        /// Internal, so only code in this assembly can create a sink. The explicit clears match the
        /// defaults fields already get.
        /// </summary>
        internal __doubleApplication_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OA1OpenedDelegate = null;
            this.m_OA2OpenedDelegate = null;
            this.m_onLoadedDelegate = null;
        }

        public void OA1Opened()
        {
            // Without this check, a call with no handler attached would throw
            // NullReferenceException; with it the event is simply dropped.
            if (this.m_OA1OpenedDelegate != null)
            {
                this.m_OA1OpenedDelegate();
            }
        }

        public void OA2Opened()
        {
            if (this.m_OA2OpenedDelegate != null)
            {
                this.m_OA2OpenedDelegate();
            }
        }

        public void onLoaded()
        {
            if (this.m_onLoadedDelegate != null)
            {
                this.m_onLoadedDelegate();
            }
        }
    }

    [TypeLibType(TypeLibTypeFlags.FHidden), ClassInterface(ClassInterfaceType.None)]
    public sealed class __forApplication_SinkHelper : __forApplication
    {
        public __forApplication_MenuClickEventHandler m_MenuClickDelegate;
        public __forApplication_DocOpenedEventHandler m_DocOpenedDelegate;
        public __forApplication_PaintEventHandler m_PaintDelegate;
        public __forApplication_NeedCheckPicSizeEventHandler m_NeedCheckPicSizeDelegate;
        public int m_dwCookie;

        internal __forApplication_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_MenuClickDelegate = null;
            this.m_DocOpenedDelegate = null;
            this.m_PaintDelegate = null;
            this.m_NeedCheckPicSizeDelegate = null;
        }

        /// <summary>
        /// If several handlers are combined into the delegate, they run in order on the same
        /// variable. Each one sees the caption as the previous handler left it, and the last value
        /// is what returns to the caller.
        /// </summary>
        public void MenuClick(ref string sCaption)
        {
            if (this.m_MenuClickDelegate != null)
            {
                this.m_MenuClickDelegate(ref sCaption);
            }
        }

        public void DocOpened()
        {
            if (this.m_DocOpenedDelegate != null)
            {
                this.m_DocOpenedDelegate();
            }
        }

        public void Paint()
        {
            if (this.m_PaintDelegate != null)
            {
                this.m_PaintDelegate();
            }
        }

        /// <summary>
        /// Like MenuClick, a handler can replace picName, and the replacement travels back through
        /// the ref parameter.
        /// </summary>
        public void NeedCheckPicSize(ref string picName)
        {
            if (this.m_NeedCheckPicSizeDelegate != null)
            {
                this.m_NeedCheckPicSizeDelegate(ref picName);
            }
        }
    }

    /// <summary>
    /// Same forwarding pattern with four handlers. The methods are listed in a different order from
    /// the fields, which has no effect because each method names its own field.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class __brasatixOA_SinkHelper : __brasatixOA
    {
        public __brasatixOA_DocumentOpenedEventHandler m_DocumentOpenedDelegate;
        public __brasatixOA_netSaveEventHandler m_netSaveDelegate;
        public __brasatixOA_ActiveControlEventHandler m_ActiveControlDelegate;
        public __brasatixOA_onLoadedEventHandler m_onLoadedDelegate;
        public int m_dwCookie;

        internal __brasatixOA_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_DocumentOpenedDelegate = null;
            this.m_netSaveDelegate = null;
            this.m_ActiveControlDelegate = null;
            this.m_onLoadedDelegate = null;
        }

        public void ActiveControl()
        {
            if (this.m_ActiveControlDelegate != null)
            {
                this.m_ActiveControlDelegate();
            }
        }

        public void DocumentOpened()
        {
            if (this.m_DocumentOpenedDelegate != null)
            {
                this.m_DocumentOpenedDelegate();
            }
        }

        /// <summary>
        /// Takes no arguments and returns nothing, so a handler can only react to this call and
        /// cannot report anything back through it.
        /// </summary>
        public void netSave()
        {
            if (this.m_netSaveDelegate != null)
            {
                this.m_netSaveDelegate();
            }
        }

        public void onLoaded()
        {
            if (this.m_onLoadedDelegate != null)
            {
                this.m_onLoadedDelegate();
            }
        }
    }
}
