namespace EvneTro
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    /// <summary>
    /// InterfaceType 2 marks a dispatch-only interface. Each add and remove pair subscribes the
    /// host to, or unsubscribes it from, one event of the component.
    /// </summary>
    [ComImport, InterfaceType((short) 2), TypeLibType(4096), Guid("DCD2025A-B963-404F-877B-740F04D629BB")]
    public interface __brasatixOA_Event
    {
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_DocumentOpened(__brasatixOA_DocumentOpenedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_DocumentOpened(__brasatixOA_DocumentOpenedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_netSave(__brasatixOA_netSaveEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_netSave(__brasatixOA_netSaveEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_ActiveControl(__brasatixOA_ActiveControlEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_ActiveControl(__brasatixOA_ActiveControlEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_onLoaded(__brasatixOA_onLoadedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_onLoaded(__brasatixOA_onLoadedEventHandler handler);
    }

#if EVNETRO_TYPELIB_V2 // left out: Interop.EvneTro.cs and .dll.cs declare these with the signatures 001 and 004 use
    [ComVisible(false), Guid("F627A5FA-0916-3D2A-BB44-27C477ADD57C")]
    public delegate void __brasatixOA_ActiveControlEventHandler(object Ctrl);
#endif

    internal sealed partial class __brasatixOA_EventProvider : __brasatixOA_Event, IDisposable
    {
        /// <summary>
        /// Null until the first add and again after the last remove. Holds one sink helper per live
        /// subscription, in the order they were added.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Set together with the list in Init and cleared together with it on the last remove. Add
        /// tests this field, remove tests the list.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;

        public void add_ActiveControl(__brasatixOA_ActiveControlEventHandler handler)
        {
            // Adds and removes for every event of this provider lock the same instance, so Init,
            // Advise and list changes from different threads do not interleave.
            lock (this)
            {
                // The connection point is fetched lazily on the first add, and again after the
                // last remove has released it.
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __brasatixOA_SinkHelper helper = new __brasatixOA_SinkHelper();
                int pdwCookie = 0;
                // Every add advises the connection point with its own helper, so the component
                // holds one sink per handler. The returned cookie is what later ends that one
                // subscription.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                // Kept on the helper so the matching remove can pass it to Unadvise.
                helper.m_dwCookie = pdwCookie;
                helper.m_ActiveControlDelegate = handler;
                // The helper is listed only after Advise returns, so a failing Advise leaves no
                // entry behind.
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_DocumentOpened(__brasatixOA_DocumentOpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __brasatixOA_SinkHelper helper = new __brasatixOA_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DocumentOpenedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_netSave(__brasatixOA_netSaveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __brasatixOA_SinkHelper helper = new __brasatixOA_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_netSaveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_onLoaded(__brasatixOA_onLoadedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __brasatixOA_SinkHelper helper = new __brasatixOA_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_onLoadedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public __brasatixOA_EventProvider(object RCWOfSrcItf)
        {
            // The cast queries the wrapped object for IConnectionPointContainer and throws
            // InvalidCastException if it has none. No connection point is sought until the first
            // add.
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWOfSrcItf;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These sixteen bytes build the id of the outgoing interface whose connection point is
            // requested below.
            Guid riid = new Guid(new byte[] { 
                220, 210, 2, 90, 0xb9, 0x63, 0x40, 0x4f, 0x87, 0x7b, 0x74, 15, 4, 0xd6, 0x29, 0xbb
             });
            // The connection point found here also serves as the marker that later adds test
            // before calling Init.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            // Init runs only when no connection point is held, so it always starts an empty list.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_ActiveControl(__brasatixOA_ActiveControlEventHandler handler)
        {
            lock (this)
            {
                // This is null when nothing is subscribed or after the last remove. A remove then,
                // or a remove of a handler never added, does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __brasatixOA_SinkHelper helper = (__brasatixOA_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Each helper carries just one delegate and the other fields stay null, so
                        // the null test skips helpers advised for other events. Delegate Equals
                        // compares target and method, so a handler built anew for the same method
                        // and object still finds its helper.
                        if ((!(helper.m_ActiveControlDelegate != null) || !helper.m_ActiveControlDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was read before RemoveAt, so 1 here means the list is now
                            // empty. The connection point is released and both fields go back to
                            // null, and the next add runs Init again to fetch a fresh one.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first matching helper is removed, so a handler added twice
                            // needs two removes, each ending one Advise. Leaving the loop right
                            // after RemoveAt also means the shifted indices and the now stale
                            // count are never used.
                            break;
                        }
                    }
                }
            }
        }

        public void remove_DocumentOpened(__brasatixOA_DocumentOpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __brasatixOA_SinkHelper helper = (__brasatixOA_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_DocumentOpenedDelegate != null) || !helper.m_DocumentOpenedDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void remove_netSave(__brasatixOA_netSaveEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __brasatixOA_SinkHelper helper = (__brasatixOA_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_netSaveDelegate != null) || !helper.m_netSaveDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void remove_onLoaded(__brasatixOA_onLoadedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __brasatixOA_SinkHelper helper = (__brasatixOA_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_onLoadedDelegate != null) || !helper.m_onLoadedDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

#if EVNETRO_TYPELIB_V2 // left out: Interop.EvneTro.cs and .dll.cs declare these with the signatures 001 and 004 use
    [Guid("F627A5FA-0916-3D2A-BB44-27C477ADD57C"), ComVisible(false)]
    public delegate void __brasatixOA_DocumentOpenedEventHandler(object Dst);

    /// <summary>
    /// One helper per subscription. m_dwCookie holds the cookie from Advise, and exactly one
    /// delegate field is set, the one for the add that created it.
    /// </summary>
    internal class __brasatixOA_SinkHelper
    {
        public __brasatixOA_ActiveControlEventHandler m_ActiveControlDelegate = null;
        public int m_dwCookie = 0;
        public __brasatixOA_DocumentOpenedEventHandler m_DocumentOpenedDelegate = null;
        public __brasatixOA_netSaveEventHandler m_netSaveDelegate = null;
        public __brasatixOA_onLoadedEventHandler m_onLoadedDelegate = null;
    }

    [ComVisible(false), Guid("F627A5FA-0916-3D2A-BB44-27C477ADD57C")]
    public delegate void __brasatixOA_netSaveEventHandler(object Dst);

    [Guid("F627A5FA-0916-3D2A-BB44-27C477ADD57C"), ComVisible(false)]
    public delegate void __brasatixOA_onLoadedEventHandler();

    [Guid("CBFF2B26-D959-4F6F-AD3B-ED5964953567"), ComVisible(false)]
    public delegate void __forApplication_DocOpenedEventHandler(object doc);
#endif

    [ComImport, TypeLibType((short) 2), InterfaceType((short) 2), Guid("262BFF38-D859-4E6F-AD3B-ED59649535A7")]
    public interface __forApplication_Event
    {
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_MenuClick(__forApplication_MenuClickEventHandler handler);
        [TypeLibFunc((short) 1), PreserveSig]
        void remove_MenuClick(__forApplication_MenuClickEventHandler handler);
        [TypeLibFunc((short) 1), PreserveSig]
        void add_DocOpened(__forApplication_DocOpenedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_DocOpened(__forApplication_DocOpenedEventHandler handler);
        [TypeLibFunc((short) 1), PreserveSig]
        void add_Paint(__forApplication_PaintEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_Paint(__forApplication_PaintEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_NeedCheckPicSize(__forApplication_NeedCheckPicSizeEventHandler handler);
        [TypeLibFunc((short) 1), PreserveSig]
        void remove_NeedCheckPicSize(__forApplication_NeedCheckPicSizeEventHandler handler);
    }

    internal sealed partial class __forApplication_EventProvider : __forApplication_Event, IDisposable
    {
        /// <summary>
        /// Same scheme as the other providers: null until the first add, one sink helper per
        /// subscription, and cleared with the connection point when the last one is removed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;

        public void add_DocOpened(__forApplication_DocOpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __forApplication_SinkHelper helper = new __forApplication_SinkHelper();
                int pdwCookie = 0;
                // One Advise per handler. The cookie goes onto the helper so remove can end just
                // this subscription.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_DocOpenedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_MenuClick(__forApplication_MenuClickEventHandler handler)
        {
            // All adds and removes of this provider lock the same instance, so the lazy Init and
            // the list updates stay together.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __forApplication_SinkHelper helper = new __forApplication_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_MenuClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_NeedCheckPicSize(__forApplication_NeedCheckPicSizeEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __forApplication_SinkHelper helper = new __forApplication_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_NeedCheckPicSizeDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_Paint(__forApplication_PaintEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __forApplication_SinkHelper helper = new __forApplication_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_PaintDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public __forApplication_EventProvider(object RCWOfSrcItf)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWOfSrcItf;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These sixteen bytes build the id of the outgoing interface whose connection point is
            // requested below.
            Guid riid = new Guid(new byte[] { 
                38, 0xff, 0x2b, 1, 0x59, 0xd8, 0x6f, 0x4e, 0xad, 0x3b, 0xed, 0x59, 100, 0x95, 0x35, 0xa7
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            // Always a fresh empty list, since Init runs only while no connection point is held.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_DocOpened(__forApplication_DocOpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __forApplication_SinkHelper helper = (__forApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        // Only MenuClick, Paint, NeedCheckPicSize or DocOpened is set on a given
                        // helper, so the null test skips helpers for other events.
                        if ((!(helper.m_DocOpenedDelegate != null) || !helper.m_DocOpenedDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Only the first equal handler is removed, and the loop ends before
                            // the shifted list is read again.
                            break;
                        }
                    }
                }
            }
        }

        public void remove_MenuClick(__forApplication_MenuClickEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __forApplication_SinkHelper helper = (__forApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_MenuClickDelegate != null) || !helper.m_MenuClickDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // Taken when the removed helper was the last one. The connection point
                            // is released and both fields reset, so a later add starts over
                            // through Init.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void remove_NeedCheckPicSize(__forApplication_NeedCheckPicSizeEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __forApplication_SinkHelper helper = (__forApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_NeedCheckPicSizeDelegate != null) || !helper.m_NeedCheckPicSizeDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void remove_Paint(__forApplication_PaintEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __forApplication_SinkHelper helper = (__forApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_PaintDelegate != null) || !helper.m_PaintDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

#if EVNETRO_TYPELIB_V2 // left out: Interop.EvneTro.cs and .dll.cs declare these with the signatures 001 and 004 use
    /// <summary>
    /// One helper per subscription. It holds the Advise cookie and exactly one delegate.
    /// </summary>
    internal class __forApplication_SinkHelper
    {
        public __forApplication_DocOpenedEventHandler m_DocOpenedDelegate = null;
        public int m_dwCookie = 0;
        public __forApplication_MenuClickEventHandler m_MenuClickDelegate = null;
        public __forApplication_NeedCheckPicSizeEventHandler m_NeedCheckPicSizeDelegate = null;
        public __forApplication_PaintEventHandler m_PaintDelegate = null;
    }

    /// <summary>
    /// All four edges are passed by reference.
    /// </summary>
    [Guid("20FF2B58-256C-4E0D-ADBF-B219FE3DB7BC"), ComVisible(false)]
    public delegate void __forApplication_PaintEventHandler(ref int Left, ref int Top, ref int Right, ref int Bottom);

    [Guid("B043834C-A737-40F4-9C36-4831854FD026"), ComVisible(false)]
    public delegate void __forApplication_MenuClickEventHandler(ref int ID);

    /// <summary>
    /// Both limits and the size value are passed by reference.
    /// </summary>
    [ComVisible(false), Guid("F64A01A4-0059-40BA-9EF4-01A4E6F7B0BC")]
    public delegate void __forApplication_NeedCheckPicSizeEventHandler(ref int MaxWidth, ref int MaxHeight, ref ConstantsEx.PicSizeConstants Size);
#endif

    [TypeLibType(2), InterfaceType((short) 2), Guid("CBC01BB0-62D2-4747-833D-F5277BB828EB")]
    public interface __doubleApplication_Event
    {
        [TypeLibFunc((short) 1), PreserveSig]
        void add_OA1Opened(__doubleApplication_OA1OpenedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_OA1Opened(__doubleApplication_OA1OpenedEventHandler handler);
        [TypeLibFunc((short) 1), PreserveSig]
        void add_OA2Opened(__doubleApplication_OA2OpenedEventHandler handler);
        [TypeLibFunc((short) 1), PreserveSig]
        void remove_OA2Opened(__doubleApplication_OA2OpenedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void add_onLoaded(__doubleApplication_onLoadedEventHandler handler);
        [PreserveSig, TypeLibFunc((short) 1)]
        void remove_onLoaded(__doubleApplication_onLoadedEventHandler handler);
    }

#if EVNETRO_TYPELIB_V2 // left out: Interop.EvneTro.cs and .dll.cs declare these with the signatures 001 and 004 use
    [ComVisible(false), Guid("BF206FCA-E51D-44D8-95B8-6A5A0253B456")]
    public delegate void __doubleApplication_OA2OpenedEventHandler(object doc);

    [Guid("20ABA7BA-8962-4AF4-A9E7-35D0FC927D3D"), ComVisible(false)]
    public delegate void __doubleApplication_onLoadedEventHandler();

    [ComVisible(false), Guid("BF206FCA-E51D-44D8-95B8-6A5A0253B456")]
    public delegate void __doubleApplication_OA1OpenedEventHandler(object doc);
#endif

    internal sealed partial class __doubleApplication_EventProvider : __doubleApplication_Event, IDisposable
    {
        /// <summary>
        /// Same scheme as the other providers: one sink helper per subscription, and the list and
        /// the connection point are both null while nothing is subscribed.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;
        private IConnectionPointContainer m_ConnectionPointContainer;

        public void add_OA1Opened(__doubleApplication_OA1OpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __doubleApplication_SinkHelper helper = new __doubleApplication_SinkHelper();
                int pdwCookie = 0;
                // Each handler gets its own Advise and cookie. Registering the same handler twice
                // creates two sinks.
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OA1OpenedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_OA2Opened(__doubleApplication_OA2OpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __doubleApplication_SinkHelper helper = new __doubleApplication_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_OA2OpenedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public void add_onLoaded(__doubleApplication_onLoadedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    Init();
                }
                __doubleApplication_SinkHelper helper = new __doubleApplication_SinkHelper();
                int pdwCookie = 0;
                this.m_ConnectionPoint.Advise(helper, out pdwCookie);
                helper.m_dwCookie = pdwCookie;
                helper.m_onLoadedDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
        }

        public __doubleApplication_EventProvider(object RCWOfSrcItf)
        {
            this.m_ConnectionPointContainer = (IConnectionPointContainer) RCWOfSrcItf;
        }

        public void Dispose()
        {
            GC.SuppressFinalize(this);
        }

        private void Init()
        {
            IConnectionPoint ppCP = null;
            // These sixteen bytes build the id of the outgoing interface whose connection point is
            // requested below.
            Guid riid = new Guid(new byte[] { 
                192, 0x1b, 0xd7, 0xbf, 0xf8, 0x45, 0x54, 0x47, 0x83, 0xd0, 0xc3, 0x3e, 0x3b, 0x26, 5, 0x6a
             });
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out ppCP);
            this.m_ConnectionPoint = (IConnectionPoint) ppCP;
            // Init runs only while no connection point is held, so the list always starts empty.
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_OA1Opened(__doubleApplication_OA1OpenedEventHandler handler)
        {
            lock (this)
            {
                // Null while nothing is subscribed, which makes a remove then a no-op.
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __doubleApplication_SinkHelper helper = (__doubleApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        // OA1Opened and OA2Opened use separate delegate fields, so a handler added
                        // for one event is never removed by the other's remove, even though both
                        // delegate types share a signature.
                        if ((!(helper.m_OA1OpenedDelegate != null) || !helper.m_OA1OpenedDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was taken before RemoveAt, so 1 means the last subscription
                            // just ended. The connection point is released and the next add
                            // fetches it again.
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stopping after the first match keeps duplicate registrations alive,
                            // one per remaining add.
                            break;
                        }
                    }
                }
            }
        }

        public void remove_OA2Opened(__doubleApplication_OA2OpenedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __doubleApplication_SinkHelper helper = (__doubleApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_OA2OpenedDelegate != null) || !helper.m_OA2OpenedDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }

        public void remove_onLoaded(__doubleApplication_onLoadedEventHandler handler)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    for (int i = 0; i < count; i++)
                    {
                        __doubleApplication_SinkHelper helper = (__doubleApplication_SinkHelper) this.m_aEventSinkHelpers[i];
                        if ((!(helper.m_onLoadedDelegate != null) || !helper.m_onLoadedDelegate.Equals(handler)) ? false : true)
                        {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            if (count == 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
    }

#if EVNETRO_TYPELIB_V2 // left out: Interop.EvneTro.cs and .dll.cs declare these with the signatures 001 and 004 use
    /// <summary>
    /// One helper per subscription. It holds the Advise cookie and exactly one of the three
    /// delegates.
    /// </summary>
    internal class __doubleApplication_SinkHelper
    {
        public int m_dwCookie = 0;
        public __doubleApplication_OA1OpenedEventHandler m_OA1OpenedDelegate = null;
        public __doubleApplication_OA2OpenedEventHandler m_OA2OpenedDelegate = null;
        public __doubleApplication_onLoadedEventHandler m_onLoadedDelegate = null;
    }
#endif
}
