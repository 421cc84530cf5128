/*
 * Forwards each callback of the implemented interface to the parent control, which raises the
 * matching event with itself as sender and empty event arguments.
 */
namespace AxEvneTro
{
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// With no class interface generated, COM clients see only the implemented interface's members.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public class AxgwssiOAEventMulticaster : EvneTro.__brasatixOA
    {
        /// <summary>
        /// Set only by the constructor and dereferenced by every callback, so a null parent throws
        /// at the first callback.
        /// </summary>
        private AxgwssiOA parent;

        public AxgwssiOAEventMulticaster(AxgwssiOA parent)
        {
            this.parent = parent;
        }

        public virtual void DocumentOpened()
        {
            EventArgs e = new EventArgs();
            // The parent, not this forwarder, is the sender handlers receive.
            parent.RaiseOnDocumentOpened(parent, e);
        }

        public virtual void netSave()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnnetSave(parent, e);
        }

        public virtual void ActiveControl()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnActiveControl(parent, e);
        }

        public virtual void onLoaded()
        {
            EventArgs e = new EventArgs();
            parent.RaiseOnonLoaded(parent, e);
        }
    }
}
