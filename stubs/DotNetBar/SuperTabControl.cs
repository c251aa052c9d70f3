// Stand-in for DevComponents DotNetBar, which no package registry serves: a tab control with a strip
// of one tab per SuperTabItem, in the order of Tabs, and LabelItems that show their image in the
// strip (Far ones at the right) and raise Click.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem
    {
        private readonly List<BaseItem> subItems = new List<BaseItem>();

        public string Name { get; set; }
        public string Text { get; set; }
        public List<BaseItem> SubItems { get { return subItems; } }
    }

    public class SuperTabItem : BaseItem
    {
        public Control AttachedControl { get; set; }
        public bool GlobalItem { get; set; }
    }

    public class LabelItem : BaseItem
    {
        public Image Image { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public int Width { get; set; }

        public event EventHandler Click;

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }
    }

    public class SuperTabControlBox : BaseItem
    {
        private readonly BaseItem closeBox = new BaseItem();
        private readonly BaseItem menuBox = new BaseItem();

        public BaseItem CloseBox { get { return closeBox; } }
        public BaseItem MenuBox { get { return menuBox; } }
        /// <summary>
        /// The control box is never drawn or clicked in this stub, whatever Visible holds;
        /// DotNetBar shows its menu and close buttons in the tab strip while it is visible.
        /// </summary>
        public bool Visible { get; set; }
    }

    public class SuperTabControlPanel : Panel
    {
        public SuperTabItem TabItem { get; set; }
    }

    public class SuperTabControl : Control, ISupportInitialize
    {
        private const int StripHeight = 23;
        private readonly List<BaseItem> tabs = new List<BaseItem>();
        private readonly SuperTabControlBox controlBox = new SuperTabControlBox();
        private int selectedTabIndex;

        public SuperTabControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint, true);
            TabFont = Font;
            SelectedTabFont = new Font(Font, FontStyle.Bold);
        }

        public List<BaseItem> Tabs { get { return tabs; } }
        public SuperTabControlBox ControlBox { get { return controlBox; } }
        public Font TabFont { get; set; }
        public Font SelectedTabFont { get; set; }
        /// <summary>
        /// TabStyle and ReorderTabsEnabled are only stored here, so the strip keeps one look and
        /// tabs cannot be dragged; in DotNetBar, TabStyle picks the strip's look and
        /// ReorderTabsEnabled lets the user drag tabs into a new order.
        /// </summary>
        public eSuperTabStyle TabStyle { get; set; }
        public bool ReorderTabsEnabled { get; set; }

        /// <summary>
        /// The index in Tabs of the tab whose AttachedControl is shown.
        /// </summary>
        public int SelectedTabIndex
        {
            get { return selectedTabIndex; }
            // Setting the index raises no SelectedTabChanged event, unlike DotNetBar's
            // SuperTabControl, which raises one when the selected tab changes.
            set
            {
                selectedTabIndex = value;
                for (int i = 0; i < tabs.Count; i++)
                {
                    var item = tabs[i] as SuperTabItem;
                    if (item != null && item.AttachedControl != null)
                        item.AttachedControl.Visible = i == value;
                }
                Invalidate();
            }
        }

        /// <summary>
        /// The panels are docked below the strip.
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get { return new Rectangle(0, StripHeight, ClientSize.Width, ClientSize.Height - StripHeight); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            SelectedTabIndex = selectedTabIndex;
        }

        /// <summary>
        /// The place of each item in the strip: Near items from the left, Far items from the right.
        /// </summary>
        private List<KeyValuePair<int, Rectangle>> ItemBounds(Graphics g)
        {
            var bounds = new List<KeyValuePair<int, Rectangle>>();
            int left = 0, right = Width;
            for (int i = 0; i < tabs.Count; i++)
            {
                var label = tabs[i] as LabelItem;
                int width;
                if (label != null)
                    width = label.Width > 0 ? label.Width : (label.Image != null ? label.Image.Width : 0) + 8;
                else if (tabs[i] is SuperTabItem)
                    width = TextRenderer.MeasureText(g, tabs[i].Text, i == selectedTabIndex ? SelectedTabFont : TabFont).Width + 16;
                else
                    continue;
                if (label != null && label.ItemAlignment == eItemAlignment.Far)
                {
                    right -= width;
                    bounds.Add(new KeyValuePair<int, Rectangle>(i, new Rectangle(right, 0, width, StripHeight)));
                }
                else
                {
                    bounds.Add(new KeyValuePair<int, Rectangle>(i, new Rectangle(left, 0, width, StripHeight)));
                    left += width;
                }
            }
            return bounds;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.FillRectangle(SystemBrushes.ControlDark, 0, 0, Width, StripHeight);
            foreach (var b in ItemBounds(e.Graphics))
            {
                var item = tabs[b.Key];
                var label = item as LabelItem;
                if (label != null)
                {
                    if (label.Image == null)
                        continue;
                    int x = label.ImagePosition == eImagePosition.Right ? b.Value.Right - label.Image.Width - 4 : b.Value.X + 4;
                    e.Graphics.DrawImage(label.Image, x, (StripHeight - label.Image.Height) / 2);
                    continue;
                }
                bool selected = b.Key == selectedTabIndex;
                var tab = Rectangle.Inflate(b.Value, -1, 0);
                tab.Y += 2;
                e.Graphics.FillRectangle(selected ? SystemBrushes.Window : SystemBrushes.Control, tab);
                TextRenderer.DrawText(e.Graphics, item.Text, selected ? SelectedTabFont : TabFont, tab, SystemColors.ControlText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            using (var g = CreateGraphics())
            {
                foreach (var b in ItemBounds(g))
                {
                    if (!b.Value.Contains(e.Location))
                        continue;
                    var label = tabs[b.Key] as LabelItem;
                    if (label != null)
                        label.RaiseClick();
                    else
                        SelectedTabIndex = b.Key;
                    return;
                }
            }
        }
    }
}
