/*
 * Keeps window bounds across runs in one XML file, which the constructor loads into memory. A
 * caller finds a form's node with GetSuitNode and applies it with LoadSize when the form opens. It
 * later passes the same node to SaveNewPosition to record the form's current bounds.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace BLL
{
    /// <summary>
    /// 窗体的位置和大小，存于 Position.xml：根节点 Positions 下每个窗体一个 Form 节点，
    /// Name 为窗体名，Left、Top、Width、Height 为窗体还原时的位置和大小，State 为 Maximized 或 Normal。
    /// 只保存文件中已有节点的窗体。
    /// </summary>
    public class PositionXML
    {
        private string path;
        /// <summary>
        /// In-memory copy of the file; SaveNewPosition writes all of it back to path.
        /// </summary>
        private XmlDocument xmlDoc = new XmlDocument();
        const string root = "Positions";
        const string element = "Form";

        /// <summary>
        /// Creates the file with an empty Positions root when it is missing. Setting XmlResolver to
        /// null keeps Load from resolving external resources, and a malformed file makes Load
        /// throw.
        /// </summary>
        public PositionXML(string path)
        {
            this.path = path;
            if (!File.Exists(path))
                Common.CreateXML(path, root);
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(path);
        }

        /// <summary>
        /// 窗体的节点，没有时为 null。
        /// </summary>
        public XmlNode GetSuitNode(string formName)
        {
            // Searches only direct children, and the first matching Form element wins; non-element
            // nodes such as comments are skipped.
            foreach (XmlNode node in xmlDoc.DocumentElement.ChildNodes)
            {
                XmlElement elem = node as XmlElement;
                if (elem != null && elem.Name == element && elem.GetAttribute("Name") == formName)
                    return elem;
            }
            return null;
        }

        /// <summary>
        /// 按节点中记下的位置和大小摆放窗体；节点没有记下时窗体不变。
        /// </summary>
        public void LoadSize(Form form, string formName)
        {
            XmlElement elem = GetSuitNode(formName) as XmlElement;
            // An empty Width means the node has never been saved; non-numeric attributes would
            // make Convert.ToInt32 throw.
            if (elem == null || elem.GetAttribute("Width") == "")
                return;
            // Manual is required, or the form's StartPosition would move the form when it is
            // shown.
            form.StartPosition = FormStartPosition.Manual;
            form.Bounds = new System.Drawing.Rectangle(Convert.ToInt32(elem.GetAttribute("Left")), Convert.ToInt32(elem.GetAttribute("Top")),
                Convert.ToInt32(elem.GetAttribute("Width")), Convert.ToInt32(elem.GetAttribute("Height")));
            // Maximized is set after Bounds, so restoring the window returns it to the saved size.
            if (elem.GetAttribute("State") == FormWindowState.Maximized.ToString())
                form.WindowState = FormWindowState.Maximized;
        }

        /// <summary>
        /// 把窗体当前的位置和大小写入节点并保存文件。
        /// </summary>
        public void SaveNewPosition(XmlNode node, Form form)
        {
            // node must be an element from this xmlDoc, such as one returned by GetSuitNode;
            // otherwise the cast throws, or the changes are not in the document that gets saved.
            XmlElement elem = (XmlElement)node;
            // RestoreBounds is used unless the form is Normal, so a maximized or minimized form
            // still saves its normal size.
            System.Drawing.Rectangle r = form.WindowState == FormWindowState.Normal ? form.Bounds : form.RestoreBounds;
            elem.SetAttribute("Left", r.Left.ToString());
            elem.SetAttribute("Top", r.Top.ToString());
            elem.SetAttribute("Width", r.Width.ToString());
            elem.SetAttribute("Height", r.Height.ToString());
            // A minimized form is stored as Normal.
            elem.SetAttribute("State", form.WindowState == FormWindowState.Maximized ? FormWindowState.Maximized.ToString() : FormWindowState.Normal.ToString());
            xmlDoc.Save(path);
        }
    }
}
