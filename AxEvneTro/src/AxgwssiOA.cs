/*
 * Hosts a COM ActiveX control in Windows Forms through AxHost and exposes its properties, methods
 * and events as .NET members. AxHost creates the control from the class id given to the base
 * constructor and then calls AttachInterfaces, which stores the control's _brasatixOA interface in
 * ocx. CreateSink then connects an event sink to the control's __brasatixOA source interface.
 * Every public property and method first checks ocx, throws InvalidActiveXStateException while it
 * is null, and otherwise forwards to the member of the same name on ocx. Several short overloads
 * fill in default arguments and call the full method through reflection, and control events come
 * back through the multicaster into the RaiseOn methods.
 */
namespace AxEvneTro {
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using System.Drawing.Design;
    
    
    /// <summary>
    /// DefaultEvent makes the designer bind DocumentOpened when the control is double-clicked. The
    /// class id in ClsidAttribute is the same string that the constructor passes to AxHost, so the
    /// two must change together.
    /// </summary>
    [DefaultEvent("DocumentOpened")]
    [DesignTimeVisible(true)]
    [ClsidAttribute("{071c5bde-6e4b-44c2-b17c-613baf001bf4}")]
    public class AxgwssiOA : System.Windows.Forms.AxHost {
        
        /// <summary>
        /// Interface used for every call into the control. It stays null until AttachInterfaces
        /// succeeds, which is why each public member tests it before use.
        /// </summary>
        private EvneTro._brasatixOA ocx;

        /// <summary>
        /// Sink object handed to the connection point in CreateSink. Keeping it in a field keeps it
        /// referenced for as long as the connection lasts.
        /// </summary>
        private AxgwssiOAEventMulticaster eventMulticaster;

        /// <summary>
        /// Handle for the event connection made in CreateSink. DetachSink disconnects through it,
        /// so CreateSink has to set it before DetachSink runs.
        /// </summary>
        private System.Windows.Forms.AxHost.ConnectionPointCookie cookie;

        /// <summary>
        /// Handler chains for the four events, one field each. A field is null while no handler is
        /// subscribed, so every RaiseOn method checks for null before invoking.
        /// </summary>
        private System.EventHandler DocumentOpenedEvent;

        private System.EventHandler netSaveEvent;

        private System.EventHandler ActiveControlEvent;

        private System.EventHandler onLoadedEvent;
        
        /// <summary>
        /// Passes the control's class id to AxHost, which creates the COM control from it. Nothing
        /// else is set up here, because the interface and the sink are attached later by the
        /// overrides at the end of the class.
        /// </summary>
        public AxgwssiOA() : 
                base("071c5bde-6e4b-44c2-b17c-613baf001bf4") {
        }
        
        /// <summary>
        /// Hidden keeps the designer from writing this value into generated initialisation code, so
        /// the value is only read and written at run time, once the control exists. The same
        /// attribute is used on every property below.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1073938768)]
        public virtual object DocApp {
            // The getter and the setter both forward to the control and pass the value through as
            // a plain object, with no conversion in either direction.
            get {
                if ((this.ocx == null)) {
                    // PropertyGet records which kind of access failed; the setter below passes
                    // PropertySet for the same null check.
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocApp", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.DocApp;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("DocApp", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.DocApp = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027415)]
        public virtual string getParaList {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getParaList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.getParaList;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027414)]
        public virtual int currentPage {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("currentPage", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.currentPage;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027413)]
        public virtual string FileName {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("FileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.FileName;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027412)]
        public virtual string ErrorDescription {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ErrorDescription", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ErrorDescription;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027411)]
        public virtual string ErrorCode {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ErrorCode", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.ErrorCode;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027410)]
        public virtual string getCurrentXmlFileType {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getCurrentXmlFileType", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.getCurrentXmlFileType;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027409)]
        public virtual string getCurrentXmlFileName {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("getCurrentXmlFileName", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.getCurrentXmlFileName;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027408)]
        public virtual string currentUser {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("currentUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.currentUser;
            }
            set {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("currentUser", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertySet);
                }
                this.ocx.currentUser = value;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027407)]
        public virtual object paraList {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("paraList", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.paraList;
            }
        }
        
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [DispId(1745027406)]
        public virtual bool Saved {
            get {
                if ((this.ocx == null)) {
                    throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("Saved", System.Windows.Forms.AxHost.ActiveXInvokeKind.PropertyGet);
                }
                return this.ocx.Saved;
            }
        }
        
        /// <summary>
        /// Custom add and remove accessors keep the handlers in DocumentOpenedEvent. Synchronized
        /// makes each accessor lock the instance, so two concurrent subscriptions cannot both
        /// combine from the same old chain and lose a handler.
        /// </summary>
        public event System.EventHandler DocumentOpened {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.DocumentOpenedEvent = ((System.EventHandler)(System.Delegate.Combine(this.DocumentOpenedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                // Delegate.Remove drops the last matching handler. It returns null when that
                // handler was the only one, and the chain unchanged if the handler was never
                // added.
                this.DocumentOpenedEvent = ((System.EventHandler)(System.Delegate.Remove(this.DocumentOpenedEvent, value)));
            }
        }
        
        /// <summary>
        /// Same locked combine and remove pattern as DocumentOpened, stored in netSaveEvent.
        /// </summary>
        public event System.EventHandler netSave {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.netSaveEvent = ((System.EventHandler)(System.Delegate.Combine(this.netSaveEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.netSaveEvent = ((System.EventHandler)(System.Delegate.Remove(this.netSaveEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern again, stored in ActiveControlEvent.
        /// </summary>
        public event System.EventHandler ActiveControl {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.ActiveControlEvent = ((System.EventHandler)(System.Delegate.Combine(this.ActiveControlEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.ActiveControlEvent = ((System.EventHandler)(System.Delegate.Remove(this.ActiveControlEvent, value)));
            }
        }
        
        /// <summary>
        /// Same pattern again, stored in onLoadedEvent.
        /// </summary>
        public event System.EventHandler onLoaded {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add {
                this.onLoadedEvent = ((System.EventHandler)(System.Delegate.Combine(this.onLoadedEvent, value)));
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove {
                this.onLoadedEvent = ((System.EventHandler)(System.Delegate.Remove(this.onLoadedEvent, value)));
            }
        }
        
        /// <summary>
        /// Both shorts are passed by reference, so any value the control writes to them reaches the
        /// caller's variables.
        /// </summary>
        public virtual void hideToolBarTab(ref short index, ref short i) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("hideToolBarTab", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.hideToolBarTab(ref index, ref i);
        }
        
        /// <summary>
        /// Short form that calls the six-argument method with defaults: empty strings for the three
        /// names, 0 for fileType and true for isRealOpen. It goes through reflection because Invoke
        /// takes the arguments in an object array and writes any by-reference results back into
        /// that array.
        /// </summary>
        public virtual void openfileWithMode(ref short useMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("openfileWithMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    useMode,
                    "",
                    0,
                    "",
                    true,
                    ""};
            // This is only a second reference to the same array, not a copy, so the values Invoke
            // writes back can be read through either name.
            object[] refParamsArray = paramsArray;
            System.Type targetType = typeof(EvneTro._brasatixOA);
            // Looks the method up by name alone, with no parameter types.
            System.Reflection.MethodInfo methodInfo = targetType.GetMethod("openfileWithMode");
            methodInfo.Invoke(this.ocx, refParamsArray);
            // Copies the first argument back to the caller, so a change the control makes to
            // useMode is visible outside; the other written-back values are dropped. For example,
            // if the control stores 2 there, the caller's variable becomes 2.
            useMode = ((short)(refParamsArray[0]));
        }
        
        /// <summary>
        /// Full form, called directly through the interface with every argument by reference.
        /// </summary>
        public virtual void openfileWithMode(ref short useMode, ref string xmlFileName, ref int fileType, ref string commentFileName, ref bool isRealOpen, ref string docTemplateName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("openfileWithMode", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.openfileWithMode(ref useMode, ref xmlFileName, ref fileType, ref commentFileName, ref isRealOpen, ref docTemplateName);
        }
        
        /// <summary>
        /// Returns the control's own bool; fileName is by reference, so the control may replace it.
        /// </summary>
        public virtual System.Boolean OpenDoc(ref string fileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool result = this.ocx.OpenDoc(ref fileName);
            return result;
        }
        
        /// <summary>
        /// Called through the interface with no arguments; setReadOnly below is the matching call
        /// in the other direction.
        /// </summary>
        public virtual void RemoveReadOnly() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("RemoveReadOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.RemoveReadOnly();
        }
        
        public virtual void setReadOnly() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setReadOnly", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setReadOnly();
        }
        
        /// <summary>
        /// Passes the file name by reference and returns the control's bool unchanged.
        /// </summary>
        public virtual System.Boolean createCommentsFile(ref string strFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("createCommentsFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool result = this.ocx.createCommentsFile(ref strFileName);
            return result;
        }
        
        public virtual void PrintPreView() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("PrintPreView", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.PrintPreView();
        }
        
        /// <summary>
        /// Both names go by reference, and the control's bool is returned as is.
        /// </summary>
        public virtual System.Boolean OpenWordAndXml(ref string wordName, ref string xmlName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("OpenWordAndXml", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool result = this.ocx.OpenWordAndXml(ref wordName, ref xmlName);
            return result;
        }
        
        /// <summary>
        /// Short form that supplies fileType 1 and an empty commentFileName. The 1 is boxed as a
        /// short to match the ref short parameter of the full form. Nothing is copied back, because
        /// xmlFileName is passed by value and the written-back defaults are discarded.
        /// </summary>
        public virtual void loadApplicationFile(string xmlFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("loadApplicationFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    xmlFileName,
                    ((short)(1)),
                    ""};
            object[] refParamsArray = paramsArray;
            System.Type targetType = typeof(EvneTro._brasatixOA);
            System.Reflection.MethodInfo methodInfo = targetType.GetMethod("loadApplicationFile");
            methodInfo.Invoke(this.ocx, refParamsArray);
        }
        
        /// <summary>
        /// Full form: the file name goes by value, while fileType and commentFileName go by
        /// reference.
        /// </summary>
        public virtual void loadApplicationFile(string xmlFileName, ref short fileType, ref string commentFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("loadApplicationFile", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.loadApplicationFile(xmlFileName, ref fileType, ref commentFileName);
        }
        
        /// <summary>
        /// Short form that supplies fileType 0, an empty dtdfile and addPNumFlag 1, boxed as a
        /// short for the ref short parameter of the full form.
        /// </summary>
        public virtual bool saveDocumentXml(string xmlFileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("saveDocumentXml", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    xmlFileName,
                    0,
                    "",
                    ((short)(1))};
            object[] refParamsArray = paramsArray;
            System.Type targetType = typeof(EvneTro._brasatixOA);
            System.Reflection.MethodInfo methodInfo = targetType.GetMethod("saveDocumentXml");
            // Invoke returns the method's result as an object, which the cast unboxes to bool. The
            // addPNumFlag value written back into the array is not read.
            bool result = ((bool)(methodInfo.Invoke(this.ocx, refParamsArray)));
            return result;
        }
        
        /// <summary>
        /// Full form: only addPNumFlag goes by reference, and the control's bool is returned
        /// unchanged.
        /// </summary>
        public virtual System.Boolean saveDocumentXml(string xmlFileName, int fileType, string dtdfile, ref short addPNumFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("saveDocumentXml", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool result = this.ocx.saveDocumentXml(xmlFileName, fileType, dtdfile, ref addPNumFlag);
            return result;
        }
        
        /// <summary>
        /// Calls the COM control's own SetFocus through the interface; it is separate from the
        /// focus methods that Control provides.
        /// </summary>
        public virtual void SetFocus() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetFocus", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetFocus();
        }
        
        /// <summary>
        /// Short form that supplies an empty userName and calls the two-argument method through
        /// reflection.
        /// </summary>
        public virtual void AddComment(ref string commentText) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddComment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    commentText,
                    ""};
            object[] refParamsArray = paramsArray;
            System.Type targetType = typeof(EvneTro._brasatixOA);
            System.Reflection.MethodInfo methodInfo = targetType.GetMethod("AddComment");
            methodInfo.Invoke(this.ocx, refParamsArray);
            // Copies commentText back from the array, so a change the control makes to it reaches
            // the caller; the written-back userName is dropped.
            commentText = ((string)(refParamsArray[0]));
        }
        
        /// <summary>
        /// Full form, with both strings by reference.
        /// </summary>
        public virtual void AddComment(ref string commentText, ref string userName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("AddComment", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.AddComment(ref commentText, ref userName);
        }
        
        /// <summary>
        /// Returns the control's bool unchanged.
        /// </summary>
        public virtual System.Boolean isSinglePagra() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("isSinglePagra", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            bool result = this.ocx.isSinglePagra();
            return result;
        }
        
        /// <summary>
        /// Short form that supplies false for selectFlag, so the full method receives the flag as
        /// false.
        /// </summary>
        public virtual void selectPara(ref string paraNum) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("selectPara", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            object[] paramsArray = new object[] {
                    paraNum,
                    false};
            object[] refParamsArray = paramsArray;
            System.Type targetType = typeof(EvneTro._brasatixOA);
            System.Reflection.MethodInfo methodInfo = targetType.GetMethod("selectPara");
            methodInfo.Invoke(this.ocx, refParamsArray);
            // Copies paraNum back to the caller after the reflective call; the written-back
            // selectFlag is dropped.
            paraNum = ((string)(refParamsArray[0]));
        }
        
        /// <summary>
        /// Full form, with the paragraph number and the flag both by reference.
        /// </summary>
        public virtual void selectPara(ref string paraNum, ref bool selectFlag) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("selectPara", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.selectPara(ref paraNum, ref selectFlag);
        }
        
        /// <summary>
        /// The percentage goes by reference as a short, so the control can adjust it and the caller
        /// sees the result.
        /// </summary>
        public virtual void ShowPercentage(ref short percentage) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowPercentage", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowPercentage(ref percentage);
        }
        
        /// <summary>
        /// Together with moveDown below, a call without arguments that forwards straight to the
        /// control.
        /// </summary>
        public virtual void moveUp() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("moveUp", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.moveUp();
        }
        
        public virtual void moveDown() {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("moveDown", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.moveDown();
        }
        
        /// <summary>
        /// The mode goes as a short by reference; CloseDocument below takes a file name instead.
        /// </summary>
        public virtual void CloseDoc(ref short closeMode) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseDoc", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseDoc(ref closeMode);
        }
        
        public virtual void CloseDocument(ref string fileName) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("CloseDocument", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.CloseDocument(ref fileName);
        }
        
        /// <summary>
        /// Passes the users string by reference to the control.
        /// </summary>
        public virtual void ShowComments(ref string users) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ShowComments", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.ShowComments(ref users);
        }
        
        /// <summary>
        /// The flag goes by reference, so the control may change the caller's value.
        /// </summary>
        public virtual void setActive(ref bool t) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("setActive", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.setActive(ref t);
        }
        
        /// <summary>
        /// The multicaster receives the control's events and forwards them to the RaiseOn methods
        /// below. The connection point uses the __brasatixOA source interface, which is separate
        /// from _brasatixOA, the interface used for calls.
        /// </summary>
        protected override void CreateSink() {
            // AxHost calls this once the control exists. The multicaster is built first because
            // the cookie needs it, and it is given this instance so it can reach the RaiseOn
            // methods. If either step throws, the exception is caught, cookie stays unset and no
            // events arrive.
            try {
                this.eventMulticaster = new AxgwssiOAEventMulticaster(this);
                this.cookie = new System.Windows.Forms.AxHost.ConnectionPointCookie(this.ocx, this.eventMulticaster, typeof(EvneTro.__brasatixOA));
            }
            catch (System.Exception ex) {
            }
        }
        
        /// <summary>
        /// AxHost calls this before it releases the control. Disconnect ends the connection made in
        /// CreateSink, so the control stops calling the multicaster; any exception from it is
        /// caught here.
        /// </summary>
        protected override void DetachSink() {
            try {
                this.cookie.Disconnect();
            }
            catch (System.Exception ex) {
            }
        }
        
        /// <summary>
        /// GetOcx returns the underlying COM object, and the cast asks it for the _brasatixOA
        /// interface. If the cast throws, ocx stays null and every public member then throws
        /// InvalidActiveXStateException.
        /// </summary>
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((EvneTro._brasatixOA)(this.GetOcx()));
            }
            catch (System.Exception ex) {
            }
        }
        
        /// <summary>
        /// Called by the multicaster with the sender and arguments it chooses. They are passed
        /// unchanged to the subscribers, and nothing happens when no handler is subscribed.
        /// </summary>
        internal void RaiseOnDocumentOpened(object sender, System.EventArgs e) {
            if ((this.DocumentOpenedEvent != null)) {
                this.DocumentOpenedEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked forwarding as above, for netSave.
        /// </summary>
        internal void RaiseOnnetSave(object sender, System.EventArgs e) {
            if ((this.netSaveEvent != null)) {
                this.netSaveEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked forwarding as above, for ActiveControl.
        /// </summary>
        internal void RaiseOnActiveControl(object sender, System.EventArgs e) {
            if ((this.ActiveControlEvent != null)) {
                this.ActiveControlEvent(sender, e);
            }
        }
        
        /// <summary>
        /// Same null-checked forwarding as above, for onLoaded.
        /// </summary>
        internal void RaiseOnonLoaded(object sender, System.EventArgs e) {
            if ((this.onLoadedEvent != null)) {
                this.onLoadedEvent(sender, e);
            }
        }
    }
}
