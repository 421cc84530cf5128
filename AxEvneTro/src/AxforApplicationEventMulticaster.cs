/*
 * Receives the __forApplication callbacks and forwards each one to the owning AxforApplication's
 * matching Raise method, with that parent as the sender. The two callbacks with ref strings wrap
 * the value in an event object and then copy back whatever the handlers left in it.
 */
namespace AxEvneTro {
    
    
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxforApplicationEventMulticaster : EvneTro.__forApplication {
        
        private AxforApplication parent;
        
        public AxforApplicationEventMulticaster(AxforApplication parent) {
            this.parent = parent;
        }
        public virtual void MenuClick(ref string sCaption) {
            __forApplication_MenuClickEvent e = new __forApplication_MenuClickEvent(sCaption);
            parent.RaiseOnMenuClick(parent, e);
            // Without this write-back, a caption changed by a handler would never reach the
            // caller.
            sCaption = e.sCaption;
        }
        
        public virtual void DocOpened() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnDocOpened(parent, e);
        }
        
        public virtual void Paint() {
            System.EventArgs e = new System.EventArgs();
            parent.RaiseOnPaintEvent(parent, e);
        }
        
        public virtual void NeedCheckPicSize(ref string picName) {
            __forApplication_NeedCheckPicSizeEvent e = new __forApplication_NeedCheckPicSizeEvent(picName);
            parent.RaiseOnNeedCheckPicSize(parent, e);
            picName = e.picName;
        }
    }
}
