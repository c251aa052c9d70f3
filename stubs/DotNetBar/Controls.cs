// Stand-in for DevComponents DotNetBar, which no package registry serves: thin subclasses of the
// matching Windows Forms controls, with only the members this program uses.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ButtonX : Button
    {
        private readonly ToolTip toolTip = new ToolTip();
        private string tooltip;

        public eButtonColor ColorTable { get; set; }

        public string Tooltip
        {
            get { return tooltip; }
            set { tooltip = value; toolTip.SetToolTip(this, value); }
        }
    }

    public class LabelX : Label
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class TextBoxX : TextBox
    {
        private readonly ElementStyle border = new ElementStyle();

        public ElementStyle Border { get { return border; } }
        public string WatermarkText { get; set; }
    }

    public class CheckBoxX : CheckBox
    {
        private readonly ElementStyle backgroundStyle = new ElementStyle();

        public ElementStyle BackgroundStyle { get { return backgroundStyle; } }
        public eDotNetBarStyle Style { get; set; }
    }

    public class ComboBoxEx : ComboBox
    {
        public string WatermarkText { get; set; }
        public eWatermarkBehavior WatermarkBehavior { get; set; }

        /// <summary>
        /// The designer sets DrawMode.OwnerDrawFixed; the items are drawn here as plain text.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0)
                TextRenderer.DrawText(e.Graphics, GetItemText(Items[e.Index]), e.Font, e.Bounds, e.ForeColor,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    /// <summary>
    /// A panel that shows its Text as a caption above its controls.
    /// </summary>
    public class GroupPanel : Panel
    {
        private const int CaptionHeight = 18;
        private readonly ElementStyle style = new ElementStyle();
        private readonly ElementStyle styleMouseDown = new ElementStyle();
        private readonly ElementStyle styleMouseOver = new ElementStyle();

        public GroupPanel()
        {
            BorderStyle = BorderStyle.FixedSingle;
        }

        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ElementStyle Style { get { return style; } }
        public ElementStyle StyleMouseDown { get { return styleMouseDown; } }
        public ElementStyle StyleMouseOver { get { return styleMouseOver; } }

        protected override void OnCreateControl()
        {
            // The designer places the controls below the caption's place, so they move down by it.
            foreach (Control c in Controls)
                c.Top += CaptionHeight;
            base.OnCreateControl();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, ClientSize.Width, CaptionHeight);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, caption, SystemColors.ControlLightLight,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }

    /// <summary>
    /// A DataGridView. Two things that the Windows Forms grid does and Mono's does not are done here:
    /// the columns are made anew when the bound BindingSource gets another list, and a column is
    /// widened to a new minimum width.
    /// </summary>
    public class DataGridViewX : DataGridView
    {
        private BindingSource boundSource;

        public bool HighlightSelectedColumnHeaders { get; set; }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            base.OnDataSourceChanged(e);
            var source = DataSource as BindingSource;
            if (source == null || source == boundSource)
                return;
            boundSource = source;
            source.DataSourceChanged += delegate
            {
                DataSource = null;
                DataSource = source;
            };
        }

        protected override void OnColumnMinimumWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (e.Column.Width < e.Column.MinimumWidth)
                e.Column.Width = e.Column.MinimumWidth;
            base.OnColumnMinimumWidthChanged(e);
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>
    /// A combo box item that shows its Text.
    /// </summary>
    public class ComboItem
    {
        public string Text { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
