/*
 * Hosts the forApplication editor COM control in Windows Forms through AxHost, exposes its
 * document, XML, form-field and picture-check calls, and relays its four events. AxHost first
 * calls AttachInterfaces, which stores the control in ocx. It then calls CreateSink to connect an
 * AxforApplicationEventMulticaster to the control's __forApplication connection point, and calls
 * DetachSink at teardown to disconnect it. Every property and method checks ocx and throws
 * InvalidActiveXStateException while it is null. Otherwise it passes its arguments on unchanged
 * and returns the control's result. Event subscriptions sit in private delegate fields, and the
 * internal RaiseOn methods invoke them with the sender and argument object they receive.
 */
namespace AxEvneTro
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Windows Forms wrapper for the editor control forApplication, with the members its host
    /// forms call.
    /// </summary>
    [AxHost.ClsidAttribute("{6512bca9-e591-4031-b83a-dd05cf214ee4}")]
    [DesignTimeVisible(true), DefaultEvent("MenuClick")]
    public class AxforApplication : AxHost
    {
        /// <summary>
        /// Set only by AttachInterfaces; it stays null before the control is created or when the
        /// cast fails, and that is the case every member's null check guards against.
        /// </summary>
        private EvneTro.forApplication ocx;
        /// <summary>
        /// Sink object that CreateSink hands to the connection point; it is built with this wrapper
        /// as its argument.
        /// </summary>
        private AxforApplicationEventMulticaster eventMulticaster;
        /// <summary>
        /// Link to the control's event connection point, which DetachSink disconnects; it stays
        /// null if CreateSink failed before assigning it.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Backing delegates for the four public events; each is null while no handler is
        /// subscribed, and the RaiseOn methods then skip the call.
        /// </summary>
        private __forApplication_MenuClickEventHandler menuClickHandler;
        private EventHandler docOpenedHandler;
        private EventHandler paintEventHandler;
        private __forApplication_NeedCheckPicSizeEventHandler needCheckPicSizeHandler;

        public event __forApplication_MenuClickEventHandler MenuClick
        {
            // Synchronized locks this instance, so concurrent add and remove calls on any of the
            // four events cannot lose a handler between reading and rewriting the field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Delegate.Combine appends value, so adding the same handler twice makes it run
                // twice per event; Delegate.Remove takes off only its last occurrence.
                this.menuClickHandler = (__forApplication_MenuClickEventHandler) Delegate.Combine(this.menuClickHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.menuClickHandler = (__forApplication_MenuClickEventHandler) Delegate.Remove(this.menuClickHandler, value);
            }
        }

        public event EventHandler DocOpened
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.docOpenedHandler = (EventHandler) Delegate.Combine(this.docOpenedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.docOpenedHandler = (EventHandler) Delegate.Remove(this.docOpenedHandler, value);
            }
        }

        /// <summary>
        /// The control's Paint event; named PaintEvent because Control has a Paint event of its own.
        /// </summary>
        public event EventHandler PaintEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.paintEventHandler = (EventHandler) Delegate.Combine(this.paintEventHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.paintEventHandler = (EventHandler) Delegate.Remove(this.paintEventHandler, value);
            }
        }

        public event __forApplication_NeedCheckPicSizeEventHandler NeedCheckPicSize
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.needCheckPicSizeHandler = (__forApplication_NeedCheckPicSizeEventHandler) Delegate.Combine(this.needCheckPicSizeHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.needCheckPicSizeHandler = (__forApplication_NeedCheckPicSizeEventHandler) Delegate.Remove(this.needCheckPicSizeHandler, value);
            }
        }

        /// <summary>
        /// AxHost creates the COM control from this class id, which must match the ClsidAttribute
        /// on the class.
        /// </summary>
        public AxforApplication() : base("6512bca9-e591-4031-b83a-dd05cf214ee4")
        {
        }

        /// <summary>
        /// Hidden from the Properties window and never written into designer code, because reading
        /// it needs the live control and throws without one; the same holds for the four properties
        /// below.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool Saved
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Saved", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Saved;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ErrorDescription
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ErrorDescription", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ErrorDescription;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ErrorCode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ErrorCode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ErrorCode;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string Version
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("Version", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Version;
            }
        }

        /// <summary>
        /// Although it has a method-like name, this is a property, and each read asks the control
        /// again.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int getTotalPagenumber
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("getTotalPagenumber", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.getTotalPagenumber;
            }
        }

        /// <summary>
        /// fileName is passed by reference, as in CloseDocument, FormField and setFormField, so the
        /// caller's variable holds whatever the control leaves in it after the call.
        /// </summary>
        public virtual void ActiveOpenedDocument(ref string fileName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ActiveOpenedDocument", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ActiveOpenedDocument(ref fileName);
        }

        public virtual void CloseDocument(ref string fileName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("CloseDocument", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseDocument(ref fileName);
        }

        /// <summary>
        /// All three arguments are passed by reference, so fileTypeCode and both names can come
        /// back changed; the bool is the control's own result.
        /// </summary>
        public virtual bool AllXmlToDoc(ref string xmlFileName, ref int fileTypeCode, ref string docTemplateName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("AllXmlToDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.AllXmlToDoc(ref xmlFileName, ref fileTypeCode, ref docTemplateName);
        }

        public virtual bool OpenWordAndXml(string wordName, string xmlName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("OpenWordAndXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenWordAndXml(wordName, xmlName);
        }

        /// <summary>
        /// The wrapper raises no exception when the result is false, so callers must check the
        /// returned bool themselves.
        /// </summary>
        public virtual bool OpenDoc(string fileName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("OpenDoc", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.OpenDoc(fileName);
        }

        /// <summary>
        /// The int comes straight from the control; the wrapper neither checks nor converts it.
        /// </summary>
        public virtual int GetWbhwnd()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("GetWbhwnd", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.GetWbhwnd();
        }

        /// <summary>
        /// paraList and destFileName default to empty strings, and those are still passed to the
        /// control when the caller omits them.
        /// </summary>
        public virtual bool openDocumentXml(string xmlFileName, int fileType, string paraList = "", string destFileName = "")
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("openDocumentXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.openDocumentXml(xmlFileName, fileType, paraList, destFileName);
        }

        /// <summary>
        /// addPNumFlag is passed by reference, so the control may change it.
        /// </summary>
        public virtual bool saveDocumentXml(string xmlFileName, int fileType, string dtdfile, ref short addPNumFlag)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("saveDocumentXml", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.saveDocumentXml(xmlFileName, fileType, dtdfile, ref addPNumFlag);
        }

        public virtual string FormField(ref string fieldName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("FormField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.FormField(ref fieldName);
        }

        public virtual bool setFormField(ref string fieldName, ref string sValue)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("setFormField", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.setFormField(ref fieldName, ref sValue);
        }

        /// <summary>
        /// Returns the control's short value unchanged; xmlFileName is passed by reference like the
        /// other name parameters.
        /// </summary>
        public virtual short QuanXiangCount(ref string xmlFileName)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("QuanXiangCount", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.QuanXiangCount(ref xmlFileName);
        }

        /// <summary>
        /// The host's answer to NeedCheckPicSize.
        /// </summary>
        public virtual void PicSizeCorrect(bool ifCorrect)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("PicSizeCorrect", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PicSizeCorrect(ifCorrect);
        }

        /// <summary>
        /// AxHost calls this after AttachInterfaces, so ocx is already set. Any exception,
        /// including one caused by a null ocx, is caught, which leaves no connection, so no events
        /// reach the host.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxforApplicationEventMulticaster(this);
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(EvneTro.__forApplication));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Every exception is caught, including the one from a null cookie when CreateSink never
        /// connected, so teardown always continues.
        /// </summary>
        protected override void DetachSink()
        {
            try
            {
                this.cookie.Disconnect();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If GetOcx or the cast to EvneTro.forApplication throws, the exception is caught and ocx
        /// stays null.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (EvneTro.forApplication) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Passes on the sender and the same argument object it was given, so any change a handler
        /// makes to e.sCaption is visible to the caller after this returns.
        /// </summary>
        internal void RaiseOnMenuClick(object sender, __forApplication_MenuClickEvent e)
        {
            if (this.menuClickHandler != null)
            {
                this.menuClickHandler(sender, e);
            }
        }

        /// <summary>
        /// Same pattern as RaiseOnMenuClick; nothing happens when no handler is subscribed.
        /// </summary>
        internal void RaiseOnDocOpened(object sender, EventArgs e)
        {
            if (this.docOpenedHandler != null)
            {
                this.docOpenedHandler(sender, e);
            }
        }

        internal void RaiseOnPaintEvent(object sender, EventArgs e)
        {
            if (this.paintEventHandler != null)
            {
                this.paintEventHandler(sender, e);
            }
        }

        internal void RaiseOnNeedCheckPicSize(object sender, __forApplication_NeedCheckPicSizeEvent e)
        {
            if (this.needCheckPicSizeHandler != null)
            {
                this.needCheckPicSizeHandler(sender, e);
            }
        }
    }

    /// <summary>
    /// A handler answers the menu item through sCaption; the multicaster hands it back to the
    /// control.
    /// </summary>
    public class __forApplication_MenuClickEvent
    {
        public string sCaption;

        public __forApplication_MenuClickEvent(string sCaption)
        {
            this.sCaption = sCaption;
        }
    }

    public delegate void __forApplication_MenuClickEventHandler(object sender, __forApplication_MenuClickEvent e);

    /// <summary>
    /// Argument object for NeedCheckPicSize; its constructor sets picName from the value supplied
    /// when the event is raised.
    /// </summary>
    public class __forApplication_NeedCheckPicSizeEvent
    {
        public string picName;

        public __forApplication_NeedCheckPicSizeEvent(string picName)
        {
            this.picName = picName;
        }
    }

    public delegate void __forApplication_NeedCheckPicSizeEventHandler(object sender, __forApplication_NeedCheckPicSizeEvent e);
}
