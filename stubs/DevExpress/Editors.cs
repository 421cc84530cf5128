// Stand-in for DevExpress.XtraEditors (text, button, spin and memo editors) with its Controls,
// Mask and Repository namespaces. Each editor is a Windows Forms control holding a MaskedTextBox,
// a TextBox or a NumericUpDown; its Properties object carries the settings the forms make.
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum TextEditStyles { Standard, HideTextEditor }

    public enum BorderStyles { Default }

    public class EditorButton { }

    /// <summary>
    /// These event args carry nothing in this stub, unlike DevExpress, whose ButtonPressedEventArgs
    /// names the pressed button in its Button property.
    /// </summary>
    public class ButtonPressedEventArgs : EventArgs { }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, Simple }

    /// <summary>
    /// An input mask. A Simple mask is written the way MaskedTextBox reads its Mask (the forms'
    /// P\CT\/LLCCCC\/CCCCCC: literals escaped with \, L a letter, C any character), so it is handed on as it is.
    /// </summary>
    public class MaskProperties
    {
        private MaskType maskType;
        private string editMask = "";
        private bool beepOnError;
        private bool showPlaceHolders = true;
        internal Action Changed;

        public MaskType MaskType { get { return maskType; } set { maskType = value; OnChanged(); } }
        public string EditMask { get { return editMask; } set { editMask = value; OnChanged(); } }
        public bool BeepOnError { get { return beepOnError; } set { beepOnError = value; OnChanged(); } }
        public bool ShowPlaceHolders { get { return showPlaceHolders; } set { showPlaceHolders = value; OnChanged(); } }
        /// <summary>
        /// IgnoreMaskBlank is stored but never read in this stub, so a blank masked value gets no
        /// special treatment, unlike DevExpress.
        /// </summary>
        public bool IgnoreMaskBlank { get; set; }

        private void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal Action Changed;

        public string Name { get; set; }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so each setting reaches the editor as
        /// soon as it is set, unlike DevExpress, which holds such changes until EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        internal void OnChanged()
        {
            if (Changed != null)
                Changed();
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem { }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        public RepositoryItemTextEdit()
        {
            Mask.Changed = OnChanged;
        }

        public MaskProperties Mask { get; } = new MaskProperties();
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons.Added = button => OnChanged();
        }

        public ItemCollection<EditorButton> Buttons { get; } = new ItemCollection<EditorButton>();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }

        public event ButtonPressedEventHandler ButtonClick;

        internal void RaiseButtonClick(object editor, ButtonPressedEventArgs e)
        {
            if (ButtonClick != null)
                ButtonClick(editor, e);
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private bool isFloatValue = true;
        private decimal minValue, maxValue;

        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnChanged(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        /// <summary>
        /// UseCtrlIncrement is stored but never read in this stub, so the arrow keys step the value
        /// with or without Ctrl, unlike DevExpress.
        /// </summary>
        public bool UseCtrlIncrement { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>An editor control around one inner Windows Forms control, with a tool tip that has a title and an icon.</summary>
    public class BaseEdit : UserControl
    {
        internal readonly Control Inner;
        private System.Windows.Forms.ToolTip tip;

        internal BaseEdit(Control inner)
        {
            Inner = inner;
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            inner.KeyPress += (sender, e) => OnKeyPress(e);
        }

        private System.Windows.Forms.ToolTip Tip { get { return tip ?? (tip = new System.Windows.Forms.ToolTip()); } }

        public virtual object EditValue { get; set; }

        public override string Text { get { return Inner.Text; } set { Inner.Text = value; } }

        public string ToolTip
        {
            set
            {
                foreach (Control control in Controls)
                    Tip.SetToolTip(control, value);
            }
        }

        public string ToolTipTitle { set { Tip.ToolTipTitle = value; } }

        /// <summary>
        /// Only Hand gives an icon (the error icon) in this stub, and every other value shows none,
        /// unlike DevExpress, which shows the icon matching the chosen type.
        /// </summary>
        public ToolTipIconType ToolTipIconType { set { Tip.ToolTipIcon = value == ToolTipIconType.Hand ? ToolTipIcon.Error : ToolTipIcon.None; } }

        protected override void Dispose(bool disposing)
        {
            if (disposing && tip != null)
                tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>A text box; EditValue is what was last set or typed (null until then).</summary>
    public class TextEdit : BaseEdit
    {
        private object editValue;
        private bool setting;
        internal readonly RepositoryItemTextEdit Settings;

        public TextEdit() : this(new MaskedTextBox(), new RepositoryItemTextEdit()) { }

        internal TextEdit(TextBoxBase box, RepositoryItemTextEdit settings) : base(box)
        {
            Settings = settings;
            settings.Changed = ApplySettings;
            box.TextChanged += delegate
            {
                if (!setting)
                    editValue = box.Text;
            };
        }

        public RepositoryItemTextEdit Properties { get { return Settings; } }

        public override object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                setting = true;
                Inner.Text = value == null ? "" : value.ToString();
                setting = false;
            }
        }

        internal virtual void ApplySettings()
        {
            MaskedTextBox box = Inner as MaskedTextBox;
            if (box == null)
                return;
            MaskProperties mask = Settings.Mask;
            box.Mask = mask.MaskType == MaskType.Simple ? mask.EditMask : "";
            box.BeepOnError = mask.BeepOnError;
            box.HidePromptOnLeave = !mask.ShowPlaceHolders;
        }
    }

    /// <summary>A text box with a "..." button; HideTextEditor makes the text read-only.</summary>
    public class ButtonEdit : TextEdit
    {
        // A small font, so that the dots fit the 21-pixel-high editors the forms lay out.
        private readonly Button button = new Button { Dock = DockStyle.Right, Width = 22, Text = "...", Visible = false, Font = new System.Drawing.Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 6f) };

        public ButtonEdit() : base(new MaskedTextBox(), new RepositoryItemButtonEdit())
        {
            Controls.Add(button);
            button.Click += delegate
            {
                ButtonPressedEventArgs e = new ButtonPressedEventArgs();
                if (ButtonClick != null)
                    ButtonClick(this, e);
                Properties.RaiseButtonClick(this, e);
            };
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)Settings; } }

        public event ButtonPressedEventHandler ButtonClick;

        internal override void ApplySettings()
        {
            base.ApplySettings();
            ((TextBoxBase)Inner).ReadOnly = Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            // One "..." button stands for all the buttons in this stub, however many there are and
            // whatever their settings, unlike DevExpress, which draws each editor button.
            button.Visible = Properties.Buttons.Count > 0;
        }
    }

    /// <summary>A multi-line text box.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, AcceptsReturn = true }, new RepositoryItemTextEdit()) { }
    }

    /// <summary>A number box with up and down buttons.</summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown spin;

        public SpinEdit() : base(new NumericUpDown { Minimum = int.MinValue, Maximum = int.MaxValue })
        {
            spin = (NumericUpDown)Inner;
            Properties.Changed = ApplySettings;
        }

        public RepositoryItemSpinEdit Properties { get; } = new RepositoryItemSpinEdit();

        public decimal Value
        {
            get { return spin.Value; }
            set { spin.Value = Math.Max(spin.Minimum, Math.Min(spin.Maximum, value)); }
        }

        public override object EditValue
        {
            get { return Value; }
            set { Value = Convert.ToDecimal(value); }
        }

        public override string Text
        {
            get { return spin.Text; }
            set
            {
                decimal number;
                if (decimal.TryParse(value, NumberStyles.Number, CultureInfo.CurrentCulture, out number))
                    Value = number;
            }
        }

        /// <summary>The range applies once MaxValue is above MinValue; a mask "N&lt;digits&gt;" gives the decimals shown.</summary>
        private void ApplySettings()
        {
            RepositoryItemSpinEdit settings = Properties;
            if (settings.MaxValue > settings.MinValue)
            {
                spin.Minimum = settings.MinValue;
                spin.Maximum = settings.MaxValue;
            }
            string mask = settings.Mask.EditMask;
            int decimals;
            spin.DecimalPlaces = settings.IsFloatValue && mask.StartsWith("N") && int.TryParse(mask.Substring(1), out decimals) ? decimals : 0;
        }
    }
}
