/*
 * Wraps a COM ActiveX control in a Windows Forms AxHost so that forms can host it and call it like
 * a managed control. AttachInterfaces casts the created COM object into the ocx field, and every
 * public method and property forwards to it. Each of them throws InvalidActiveXStateException
 * while ocx is still null. CreateSink subscribes a multicaster to the control's event interface
 * through a connection point cookie, and DetachSink disconnects that cookie. The three handler
 * fields hold the subscribers, which the internal Raise methods invoke.
 */
namespace AxEvneTro
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// The class id tells AxHost which COM class to instantiate, and DefaultEvent makes OA1Opened
    /// the event the designer wires up by default.
    /// </summary>
    [AxHost.ClsidAttribute("{adbf7568-a259-45e4-b268-77e8f4decdd3}")]
    [DesignTimeVisible(true), DefaultEvent("OA1Opened")]
    public class AxdoubleApplication : AxHost
    {
        /// <summary>
        /// Stays null until AttachInterfaces succeeds, so every forwarding member must check it
        /// before use.
        /// </summary>
        private EvneTro._doubleApplication ocx;
        private AxdoubleApplicationEventMulticaster eventMulticaster;
        /// <summary>
        /// Kept so DetachSink can disconnect the same connection point that CreateSink opened; it
        /// stays null if CreateSink failed.
        /// </summary>
        private AxHost.ConnectionPointCookie cookie;
        /// <summary>
        /// Each field holds the combined delegate for one event and is null when nobody is
        /// subscribed.
        /// </summary>
        private EventHandler oa1OpenedHandler;
        private EventHandler oa2OpenedHandler;
        private EventHandler onLoadedHandler;

        public event EventHandler OA1Opened
        {
            // Synchronized locks the instance around the read-combine-write, so two threads
            // subscribing at once cannot overwrite each other's handler.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.oa1OpenedHandler = (EventHandler) Delegate.Combine(this.oa1OpenedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.oa1OpenedHandler = (EventHandler) Delegate.Remove(this.oa1OpenedHandler, value);
            }
        }

        public event EventHandler OA2Opened
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.oa2OpenedHandler = (EventHandler) Delegate.Combine(this.oa2OpenedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.oa2OpenedHandler = (EventHandler) Delegate.Remove(this.oa2OpenedHandler, value);
            }
        }

        public event EventHandler onLoaded
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.onLoadedHandler = (EventHandler) Delegate.Combine(this.onLoadedHandler, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.onLoadedHandler = (EventHandler) Delegate.Remove(this.onLoadedHandler, value);
            }
        }

        /// <summary>
        /// Passes the same class id as the attribute to AxHost, which uses it to create the
        /// underlying COM object.
        /// </summary>
        public AxdoubleApplication() : base("adbf7568-a259-45e4-b268-77e8f4decdd3")
        {
        }

        /// <summary>
        /// Convenience overload that supplies defaults for the other four arguments: empty strings,
        /// 0 and true. It then calls the full COM method through reflection, so only useMode is
        /// copied back to the caller.
        /// </summary>
        public virtual void CurrentOAopenfileWithMode(ref short useMode)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("CurrentOAopenfileWithMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            // The boxed values must match the COM signature's types exactly (short, string, int,
            // string, bool), or MethodInfo.Invoke rejects them.
            object[] parameters = new object[] { useMode, @"", 0, @"", true };
            Type type = typeof(EvneTro._doubleApplication);
            MethodInfo method = type.GetMethod("CurrentOAopenfileWithMode");
            // Invoke writes by-ref results back into the parameters array rather than into the
            // original variables, so any change the control makes has to be read back from the
            // array.
            method.Invoke(this.ocx, parameters);
            // Only element 0 is copied back; the control's values for the file names, file type
            // and open flag are discarded. The unboxing cast requires that the element still holds
            // a short.
            useMode = (short) parameters[0];
        }

        /// <summary>
        /// Calls the interface directly, so any value the control assigns to the five ref arguments
        /// is visible to the caller afterwards.
        /// </summary>
        public virtual void CurrentOAopenfileWithMode(ref short useMode, ref string xmlFileName, ref int fileType, ref string commentFileName, ref bool isRealOpen)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("CurrentOAopenfileWithMode", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CurrentOAopenfileWithMode(ref useMode, ref xmlFileName, ref fileType, ref commentFileName, ref isRealOpen);
        }

        public virtual void compare()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("compare", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.compare();
        }

        public virtual void compareAll()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("compareAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.compareAll();
        }

        /// <summary>
        /// Any failure is swallowed, including a null ocx when AttachInterfaces failed. The control
        /// then still loads but raises no events, and cookie remains null.
        /// </summary>
        protected override void CreateSink()
        {
            try
            {
                this.eventMulticaster = new AxdoubleApplicationEventMulticaster(this);
                // Connects the multicaster as the sink for the __doubleApplication event
                // interface; the cookie represents that subscription until it is disconnected.
                this.cookie = new AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(EvneTro.__doubleApplication));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// If CreateSink never produced a cookie, calling Disconnect throws, and the exception is
        /// swallowed here so teardown continues.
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
        /// If the created object does not implement _doubleApplication, the cast exception is
        /// swallowed and ocx stays null. Every member then reports InvalidActiveXStateException
        /// instead of failing here.
        /// </summary>
        protected override void AttachInterfaces()
        {
            try
            {
                this.ocx = (EvneTro._doubleApplication) this.GetOcx();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// With no subscribers the field is null and the call does nothing; otherwise every
        /// combined handler runs in order with the given sender and arguments.
        /// </summary>
        internal void RaiseOnOA1Opened(object sender, EventArgs e)
        {
            if (this.oa1OpenedHandler != null)
            {
                this.oa1OpenedHandler(sender, e);
            }
        }

        internal void RaiseOnOA2Opened(object sender, EventArgs e)
        {
            if (this.oa2OpenedHandler != null)
            {
                this.oa2OpenedHandler(sender, e);
            }
        }

        internal void RaiseOnonLoaded(object sender, EventArgs e)
        {
            if (this.onLoadedHandler != null)
            {
                this.onLoadedHandler(sender, e);
            }
        }

        public virtual void replaceAll()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("replaceAll", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.replaceAll();
        }

        public virtual void ReplaceSelection()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("ReplaceSelection", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ReplaceSelection();
        }

        public virtual void replaceParaWithForm()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("replaceParaWithForm", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.replaceParaWithForm();
        }

        public virtual void replaceResource()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("replaceResource", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.replaceResource();
        }

        /// <summary>
        /// Browsable(false) hides OA1 from the property grid. Hidden serialization keeps the
        /// designer from generating code that reads it, which would throw while no control is
        /// attached.
        /// </summary>
        [Browsable(false), DispId(0x680300FF), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual EvneTro.brasatixOA OA1
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OA1", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OA1;
            }
        }

        /// <summary>
        /// Same guard as OA1, but it returns the control's second brasatixOA object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680300FE), Browsable(false)]
        public virtual EvneTro.brasatixOA OA2
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("OA2", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.OA2;
            }
        }

        /// <summary>
        /// Typed as object, so callers must cast the returned value to whatever the control
        /// actually supplies.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680300FD)]
        public virtual object CurrentOA
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("CurrentOA", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.CurrentOA;
            }
        }

        /// <summary>
        /// The getter and setter pass PropertyGet and PropertySet respectively, so the exception
        /// tells which direction of access was attempted before attachment.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680300FC)]
        public virtual string ReplaceRecodeFileName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ReplaceRecodeFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReplaceRecodeFileName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ReplaceRecodeFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReplaceRecodeFileName = value;
            }
        }

        /// <summary>
        /// Hidden serialization means the designer never persists a value, so it must be assigned
        /// at run time after the control is attached.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x680300FB)]
        public virtual string historyParas
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("historyParas", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.historyParas;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("historyParas", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.historyParas = value;
            }
        }

        /// <summary>
        /// Both accessors forward straight to the control, and no value is cached on the managed
        /// side.
        /// </summary>
        [DispId(0x680300FA), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual string ReturnFileName
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ReturnFileName", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ReturnFileName;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("ReturnFileName", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.ReturnFileName = value;
            }
        }

        /// <summary>
        /// Reading and writing go to the control each time, so the value reflects the control's
        /// current state rather than a managed copy.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DispId(0x6803012C)]
        public virtual bool isDoubleFileMode
        {
            get
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("isDoubleFileMode", AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.isDoubleFileMode;
            }
            set
            {
                if (this.ocx == null)
                {
                    throw new InvalidActiveXStateException("isDoubleFileMode", AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.isDoubleFileMode = value;
            }
        }

        /// <summary>
        /// Both arguments are passed by reference, so the control may replace either string in the
        /// caller's variables.
        /// </summary>
        public virtual void replacePara(ref string paraNum, ref string reParaNum)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("replacePara", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.replacePara(ref paraNum, ref reParaNum);
        }

        /// <summary>
        /// Passed by reference, so the caller's flag may be changed by the control after the call.
        /// </summary>
        public virtual void setSingleWindow(ref bool flag)
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("setSingleWindow", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setSingleWindow(ref flag);
        }

        /// <summary>
        /// Takes no arguments and returns nothing; like the other methods, it fails with
        /// InvalidActiveXStateException before the control is attached.
        /// </summary>
        public virtual void showParas()
        {
            if (this.ocx == null)
            {
                throw new InvalidActiveXStateException("showParas", AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.showParas();
        }
    }
}
