/*
 * A ListView that draws one chosen column as a progress bar. The constructor turns on owner
 * drawing. Headers and non-Details views fall back to default drawing, while in Details view every
 * cell goes through OnDrawSubItem. That method paints the background, then draws either plain text
 * or, for the progress column, a bar sized from the cell's number. Each property setter calls
 * Invalidate so a change is redrawn at once.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Utility.Components
{
    /// <summary>
    /// 带进度条列的 ListView：第 ProgressColumIndex 列的文字是进度百分数(0-100)，画成进度条，
    /// 条上写 ProgressColumnText 加百分数；其余列照常显示。
    /// </summary>
    public class ListViewEx : ListView
    {
        private Color progressColor = SystemColors.Highlight;
        private Color progressTextColor = Color.Black;
        private int progressColumIndex = -1;
        private string progressColumnText = "";

        public ListViewEx()
        {
            OwnerDraw = true;
        }

        /// <summary>进度条颜色</summary>
        public Color ProgressColor
        {
            get { return progressColor; }
            set { progressColor = value; Invalidate(); }
        }

        /// <summary>进度条上文字的颜色</summary>
        public Color ProgressTextColor
        {
            get { return progressTextColor; }
            set { progressTextColor = value; Invalidate(); }
        }

        /// <summary>画成进度条的列，-1 为没有</summary>
        public int ProgressColumIndex
        {
            get { return progressColumIndex; }
            set { progressColumIndex = value; Invalidate(); }
        }

        /// <summary>进度条上写在百分数前的文字</summary>
        public string ProgressColumnText
        {
            get { return progressColumnText; }
            set { progressColumnText = value ?? ""; Invalidate(); }
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawColumnHeader(e);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            // 详细视图由各列的 DrawSubItem 画
            e.DrawDefault = View != View.Details;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            base.OnDrawSubItem(e);
            Rectangle bounds = e.Bounds;
            // A selected row is highlighted in every cell only with FullRowSelect; otherwise only
            // the first column shows the highlight.
            bool selected = e.Item.Selected && (FullRowSelect || e.ColumnIndex == 0);
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : e.Item.BackColor))
                e.Graphics.FillRectangle(back, bounds);

            if (e.ColumnIndex != progressColumIndex)
            {
                TextRenderer.DrawText(e.Graphics, e.SubItem.Text, e.Item.Font, bounds,
                    selected ? SystemColors.HighlightText : e.Item.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
                return;
            }

            float value;
            // Parsed with the invariant culture, so decimals must use a dot. Text that does not
            // parse draws as 0%.
            if (!float.TryParse(e.SubItem.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                value = 0;
            // Clamped, so 150 draws a full bar and -5 an empty one.
            value = Math.Max(0, Math.Min(100, value));
            // Insets 2 px at top-left and leaves 3 px at right and bottom; a 100x20 cell gives a
            // 95x15 bar at (x+2, y+2).
            Rectangle bar = new Rectangle(bounds.X + 2, bounds.Y + 2, bounds.Width - 5, bounds.Height - 5);
            // A cell too small for the inset keeps just its background.
            if (bar.Width <= 0 || bar.Height <= 0) return;
            e.Graphics.FillRectangle(SystemBrushes.Window, bar);
            using (Brush fill = new SolidBrush(progressColor))
                e.Graphics.FillRectangle(fill, bar.X, bar.Y, (int)(bar.Width * value / 100), bar.Height);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, bar);
            // The format keeps at most one decimal, so 33.333 shows as "33.3%" and 40 as "40%",
            // after ProgressColumnText.
            TextRenderer.DrawText(e.Graphics, progressColumnText + value.ToString("0.#", CultureInfo.InvariantCulture) + "%",
                e.Item.Font, bar, progressTextColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }
}
