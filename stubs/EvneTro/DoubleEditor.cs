// Stand-in for the two-pane editor ActiveX control (coclass doubleApplication of the EvneTro type
// library), which cannot be had here: two Editor panes, OA1 and OA2. In double-file mode a document
// opened in OA1 with a Word template brings the sheet of that template (its .xml beside it) into
// OA2, where it is edited and saved. Members no caller uses throw NotSupportedException.
namespace EvneTroStandIn
{
    using System;
    using EvneTro;

    public class DoubleEditor : EventSource, doubleApplication
    {
        private readonly Editor oa1 = new Editor();
        private readonly Editor oa2 = new Editor();
        private bool doubleFileMode;

        public brasatixOA OA1
        {
            get { return this.oa1; }
        }

        public brasatixOA OA2
        {
            get { return this.oa2; }
        }

        public bool isDoubleFileMode
        {
            get { return this.doubleFileMode; }
            set
            {
                this.doubleFileMode = value;
                this.oa1.SecondPane = value ? this.oa2 : null;
            }
        }

        public string ReturnFileName { get; set; }

        public string ReplaceRecodeFileName { get; set; }

        public string historyParas { get; set; }

        /// <summary>
        /// Shows the paragraph list beside the panes; the stand-in shows nothing.
        /// </summary>
        public void showParas()
        {
        }

        // Members no caller uses.
        public object CurrentOA { get { throw new NotSupportedException(); } }
        public void setSingleWindow(ref bool flag) { throw new NotSupportedException(); }
        public void compare() { throw new NotSupportedException(); }
        public void compareAll() { throw new NotSupportedException(); }
        public void replacePara(ref string paraNum, ref string reParaNum) { throw new NotSupportedException(); }
        public void ReplaceSelection() { throw new NotSupportedException(); }
        public void replaceResource() { throw new NotSupportedException(); }
        public void replaceAll() { throw new NotSupportedException(); }
        public void replaceParaWithForm() { throw new NotSupportedException(); }
        public void CurrentOAopenfileWithMode(ref short useMode, ref string xmlFileName, ref int fileType, ref string commentFileName, ref bool isRealOpen) { throw new NotSupportedException(); }
    }
}
