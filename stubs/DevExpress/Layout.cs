// Stand-in for DevExpress.XtraLayout (not served by any package registry): a panel that keeps its controls
// where the designer placed them and draws each item's caption and each group's frame.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraLayout.Utils
{
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }
    public enum Padding { Empty }
}

namespace DevExpress.XtraLayout
{
    using DevExpress.XtraLayout.Utils;

    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }
    public enum TextLocation { Default, Top, Left, Right, Bottom }

    public class BaseLayoutItem : Component, ISupportInitialize
    {
        LayoutVisibility visibility;
        internal LayoutControl Owner;
        public string Name { get; set; }
        public string Text { get; set; } = "";
        public string CustomizationFormText { get; set; }
        public bool TextVisible { get; set; } = true;
        public Size TextSize { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public TextLocation TextLocation { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public System.Windows.Forms.Padding Padding { get; set; }
        public AppearanceObject AppearanceItemCaption { get; } = new AppearanceObject();
        public LayoutVisibility Visibility { get { return visibility; } set { visibility = value; Changed(); } }
        internal bool Shown { get { return visibility == LayoutVisibility.Always || visibility == LayoutVisibility.OnlyInRuntime; } }
        public bool Visible { get { return Shown; } }
        public bool ShowInCustomizationForm { get; set; } = true;
        protected virtual void Changed() { Owner?.Invalidate(); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LayoutControlItem : BaseLayoutItem
    {
        Control control;
        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layout, Control control) { Control = control; layout?.Root.Items.Add(this); }
        public Control Control { get { return control; } set { control = value; Changed(); } }
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public ContentAlignment ControlAlignment { get; set; }
        protected override void Changed()
        {
            if (control != null && Owner != null) control.Visible = Shown && ParentShown;
            base.Changed();
        }
        internal bool ParentShown = true;
    }

    public class EmptySpaceItem : BaseLayoutItem
    {
        public Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public SizeConstraintsType SizeConstraintsType { get; set; }
    }

    public class LayoutItemCollection : Collection<BaseLayoutItem>
    {
        internal LayoutControlGroup Group;
        public void AddRange(BaseLayoutItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, BaseLayoutItem item) { item.Owner = Group?.Owner; base.InsertItem(index, item); Group?.Owner?.Invalidate(); }
    }

    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup() { Items = new LayoutItemCollection { Group = this }; }
        public LayoutItemCollection Items { get; }
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }
        public bool GroupBordersVisible { get; set; } = true;
        public LayoutControlItem AddItem(string text, Control control)
        {
            var item = new LayoutControlItem { Text = text, Control = control };
            Items.Add(item);
            return item;
        }
        protected override void Changed()
        {
            base.Changed();
            foreach (var i in Items.OfType<LayoutControlItem>()) { i.ParentShown = Shown; if (i.Control != null) i.Control.Visible = Shown && i.Shown; }
        }
    }

    public class OptionsCustomizationForm
    {
        public Rectangle DesignTimeCustomizationFormPositionAndSize { get; set; }
    }

    public class OptionsFocus
    {
        public bool EnableAutoTabOrder { get; set; } = true;
    }

    public class OptionsView
    {
    }

    public class LayoutAppearances
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlDropDownHeader { get; } = new AppearanceObject();
    }

    /// <summary>Keeps the designer's control positions; draws item captions and group frames.</summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        LayoutControlGroup root;

        public LayoutControl() { DoubleBuffered = true; }

        public LayoutControlGroup Root
        {
            get { return root ?? (root = new LayoutControlGroup { GroupBordersVisible = false, Owner = this }); }
            set { root = value; Attach(value); Invalidate(); }
        }

        public OptionsCustomizationForm OptionsCustomizationForm { get; } = new OptionsCustomizationForm();
        public OptionsFocus OptionsFocus { get; } = new OptionsFocus();
        public OptionsView OptionsView { get; } = new OptionsView();
        public LayoutAppearances Appearance { get; } = new LayoutAppearances();
        public bool AllowCustomization { get; set; } = true;

        void Attach(LayoutControlGroup group)
        {
            if (group == null) return;
            group.Owner = this;
            foreach (var item in group.Items)
            {
                item.Owner = this;
                if (item is LayoutControlItem i && i.Control != null) i.Control.Visible = i.Shown && group.Shown;
                if (item is LayoutControlGroup g) Attach(g);
            }
        }

        /// <summary>
        /// BeginInit does nothing in this stub, unlike DevExpress, which holds off layout
        /// calculation until EndInit; here only EndInit does work: it attaches owners, sets the
        /// anchors and repaints.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { Attach(root); Anchor(); Invalidate(); }

        /// <summary>
        /// Lets the layout follow a resize as the items' places imply: an item whose column or row ends at the
        /// layout's edge (directly or through fixed-size items after it) grows with it, or moves with it when its
        /// own size is fixed by MaxSize.
        /// </summary>
        void Anchor()
        {
            if (root == null) return;
            var items = new System.Collections.Generic.List<LayoutControlItem>();
            Collect(root, items);
            Size full = root.Size.IsEmpty ? ClientSize : root.Size;
            foreach (var item in items.Where(i => i.Control != null))
            {
                bool down = Chain(item, items, full, true), right = Chain(item, items, full, false);
                AnchorStyles a = down ? (item.MaxSize.Height > 0 ? AnchorStyles.Bottom : AnchorStyles.Top | AnchorStyles.Bottom) : AnchorStyles.Top;
                a |= right ? (item.MaxSize.Width > 0 ? AnchorStyles.Right : AnchorStyles.Left | AnchorStyles.Right) : AnchorStyles.Left;
                item.Control.Anchor = a;
            }
        }

        static void Collect(LayoutControlGroup group, System.Collections.Generic.List<LayoutControlItem> items)
        {
            foreach (var i in group.Items)
            {
                if (i is LayoutControlItem ci) items.Add(ci);
                else if (i is LayoutControlGroup g) Collect(g, items);
            }
        }

        static bool Chain(LayoutControlItem item, System.Collections.Generic.List<LayoutControlItem> items, Size full, bool vertical)
        {
            var r = new Rectangle(item.Location, item.Size);
            if ((vertical ? r.Bottom : r.Right) >= (vertical ? full.Height : full.Width) - 24) return true;
            var next = items.Where(o => o != item && (vertical ? o.Location.Y == r.Bottom && o.Location.X < r.Right && o.Location.X + o.Size.Width > r.Left
                                                               : o.Location.X == r.Right && o.Location.Y < r.Bottom && o.Location.Y + o.Size.Height > r.Top)).ToList();
            return next.Count > 0 && next.All(o => (vertical ? o.MaxSize.Height : o.MaxSize.Width) > 0 && Chain(o, items, full, vertical));
        }
        /// <summary>
        /// BeginUpdate does nothing here, unlike DevExpress, which locks layout updates until the
        /// matching EndUpdate; so each item change in between already repaints the panel at once.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { Attach(root); Invalidate(); }
        /// <summary>
        /// BestFit is empty in this stub and leaves every item's size as it is, whereas DevExpress
        /// resizes the layout items to fit their contents.
        /// </summary>
        public void BestFit() { }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (root != null) Paint(e.Graphics, root, true);
        }

        void Paint(Graphics g, LayoutControlGroup group, bool isRoot)
        {
            if (!group.Shown) return;
            if (!isRoot && group.GroupBordersVisible)
            {
                var rect = new Rectangle(group.Location, group.Size);
                rect.Width -= 1; rect.Height -= 1;
                g.DrawRectangle(SystemPens.ControlDark, rect);
                if (group.TextVisible) TextRenderer.DrawText(g, group.Text, group.AppearanceItemCaption.Font ?? Font, new Point(rect.X + 6, rect.Y + 3), ForeColor);
            }
            foreach (var item in group.Items.Where(i => i.Shown))
            {
                if (item is LayoutControlGroup sub) { Paint(g, sub, false); continue; }
                if (item is LayoutControlItem ci && ci.TextVisible && ci.Control != null && !string.IsNullOrEmpty(ci.Text))
                {
                    var font = ci.AppearanceItemCaption.Font ?? Font;
                    var size = TextRenderer.MeasureText(ci.Text, font);
                    int y = ci.Control.Top + (ci.Control.Height - size.Height) / 2;
                    int x = ci.TextLocation == TextLocation.Top ? ci.Control.Left : Math.Max(ci.Location.X + 2, ci.Control.Left - size.Width - ci.TextToControlDistance);
                    if (ci.TextLocation == TextLocation.Top) y = ci.Control.Top - size.Height - 2;
                    TextRenderer.DrawText(g, ci.Text, font, new Point(x, y), ForeColor);
                }
            }
        }
    }
}
