/*
 * Receives COM event callbacks through the __doubleApplication interface and forwards each one to
 * the owning AxdoubleApplication, which raises the matching .NET event with empty EventArgs.
 */
namespace AxEvneTro
{
    using System;
    using System.Security.Permissions;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Windows.Forms;


/// <summary>
/// With ClassInterfaceType.None, COM sees only the implemented event interface, not a generated
/// class interface.
/// </summary>
[System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
public class AxdoubleApplicationEventMulticaster : EvneTro.__doubleApplication
{
    
    private AxdoubleApplication parent;
    
    public AxdoubleApplicationEventMulticaster(AxdoubleApplication parent) {
        // A null parent makes every callback throw NullReferenceException.
        this.parent = parent;
    }
    
    public virtual void OA1Opened() {
        System.EventArgs e = new System.EventArgs();
        this.parent.RaiseOnOA1Opened(parent, e);
    }
    
    public virtual void OA2Opened() {
        System.EventArgs e = new System.EventArgs();
        this.parent.RaiseOnOA2Opened(parent, e);
    }
    
    public virtual void onLoaded() {
        System.EventArgs e = new System.EventArgs();
        this.parent.RaiseOnonLoaded(parent, e);
    }
}
}
