// Stand-in for System.Windows.Forms.AxHost, the base of the editor control's wrappers in
// AxEvneTro. Mono cannot show an AxHost (its CreateHandle throws NotSupportedException), so the
// wrappers, which name their base "AxHost" inside namespace AxEvneTro, get this plain Control
// instead. It holds the managed editor object of EvneTroStandIn in place of the ActiveX control,
// shows what that object shows, with only the AxHost members the wrappers and their forms use.
namespace AxEvneTro
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using EvneTroStandIn;

    public class AxHost : Control, ISupportInitialize
    {
        private readonly object ocx;
        private bool attached;

        protected AxHost(string clsid)
        {
            switch (clsid.ToLowerInvariant())
            {
                case "6512bca9-e591-4031-b83a-dd05cf214ee4": this.ocx = new Editor(); break;
                case "adbf7568-a259-45e4-b268-77e8f4decdd3": this.ocx = new DoubleEditor(); break;
                default: throw new ArgumentException("No stand-in for the ActiveX control " + clsid);
            }
            Control surface = ((EventSource) this.ocx).Surface;
            surface.Dock = DockStyle.Fill;
            this.Controls.Add(surface);
        }

        /// <summary>
        /// The designer code sets the saved state from the form's resources; the stand-in has no
        /// state to restore and only keeps it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public System.Windows.Forms.AxHost.State OcxState { get; set; }

        public object GetOcx()
        {
            return this.ocx;
        }

        public void BeginInit()
        {
        }

        /// <summary>
        /// The control object is there from the constructor on, so the wrapper takes its interfaces
        /// and connects its event sink here, when the designer code ends its initialisation.
        /// </summary>
        public void EndInit()
        {
            if (!this.attached)
            {
                this.attached = true;
                this.AttachInterfaces();
                this.CreateSink();
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            this.EndInit();
            base.OnHandleCreated(e);
        }

        protected virtual void AttachInterfaces()
        {
        }

        protected virtual void CreateSink()
        {
        }

        protected virtual void DetachSink()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.attached)
            {
                this.attached = false;
                this.DetachSink();
            }
            base.Dispose(disposing);
        }

        [AttributeUsage(AttributeTargets.Class, Inherited = false)]
        public sealed class ClsidAttribute : Attribute
        {
            public ClsidAttribute(string clsid)
            {
                this.Value = clsid;
            }

            public string Value { get; private set; }
        }

        public enum ActiveXInvokeKind
        {
            MethodInvoke,
            PropertyGet,
            PropertySet
        }

        public class InvalidActiveXStateException : Exception
        {
            public InvalidActiveXStateException(string name, ActiveXInvokeKind kind)
                : base("The control is not created: " + kind + " " + name)
            {
            }
        }

        /// <summary>
        /// Connects an event sink (an implementation of the control's event interface) to the
        /// control object until Disconnect.
        /// </summary>
        public class ConnectionPointCookie
        {
            private List<object> sinks;
            private object sink;

            public ConnectionPointCookie(object source, object client, Type eventInterface)
            {
                this.sinks = ((EventSource) source).Sinks;
                this.sink = client;
                this.sinks.Add(client);
            }

            public void Disconnect()
            {
                this.sinks.Remove(this.sink);
            }
        }
    }
}
