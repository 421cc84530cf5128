// Stand-in for DevExpress.Utils (wait dialog, appearance objects, tool-tip icon and alignment
// enums) and for the DevExpress namespaces the forms import without using a type from them.
// Written on plain Windows Forms from the forms' calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Data
{
    /// <summary>The stand-in's collections: a list with AddRange that tells its owner of each item added.</summary>
    public class ItemCollection<T> : Collection<T>
    {
        internal Action<T> Added;

        public void AddRange(T[] items)
        {
            foreach (T item in items)
                Add(item);
        }

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            if (Added != null)
                Added(item);
        }
    }
}

namespace DevExpress.Utils
{
    public enum ToolTipIconType { None, Hand }

    public enum HorzAlignment { Near }

    /// <summary>A small window shown, without blocking, while the caller works; Dispose closes it.</summary>
    public class WaitDialogForm : Form
    {
        public WaitDialogForm(string caption, string title)
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(260, 70);
            Controls.Add(new Label { Text = caption + "\n" + title, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Window });
            Show();
            Refresh();
        }
    }

    public class AppearanceObject
    {
        public static Font DefaultFont { get { return Control.DefaultFont; } }

        public Font Font { get; set; }
        public Image Image { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
    }

    public class AppearanceOptions
    {
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
    }
}

// Namespaces the forms import but take no type from; each needs a type to exist.
namespace DevExpress.LookAndFeel { internal class Placeholder { } }
namespace DevExpress.Skins { internal class Placeholder { } }
namespace DevExpress.Utils.Menu { internal class Placeholder { } }
namespace DevExpress.XtraTab { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Drawing { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Card { internal class Placeholder { } }
namespace DevExpress.XtraGrid.Views.Grid.ViewInfo { internal class Placeholder { } }
