// Plain stand-in for the DevExpress navigation bar (DevExpress.XtraNavBar), which no registry serves. The bar
// stacks its visible groups from the top: a caption row, then (when expanded) the group's control container,
// as high as GroupClientHeight or, at -1, as the container is; its view info does that layout, and the bar
// scrolls when the groups are higher than it. It paints the captions only. Only the members the parts call.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public enum NavBarGroupStyle
    {
        Default,
        LargeIconsText,
        SmallIconsText,
        ControlContainer,
    }

    public class OptionsNavPane
    {
        /// <summary>
        /// Only kept: the layout never reads it, while in DevExpress it sets the width of the
        /// expanded navigation pane.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    /// <summary>The panel holding a group's controls.</summary>
    public class NavBarGroupControlContainer : Panel
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class NavBarGroup
    {
        private bool visible = true;
        private bool expanded;
        private int groupClientHeight = -1;

        internal NavBarControl NavBar { get; set; }

        public string Name { get; set; }
        public string Caption { get; set; }
        public NavBarGroupStyle GroupStyle { get; set; }
        public NavBarGroupControlContainer ControlContainer { get; set; }

        public bool Visible
        {
            get => visible;
            set { visible = value; NavBar?.PerformLayout(); }
        }

        public bool Expanded
        {
            get => expanded;
            set { expanded = value; NavBar?.PerformLayout(); }
        }

        /// <summary>Height of the group's client area; -1 takes the container's own height.</summary>
        public int GroupClientHeight
        {
            get => groupClientHeight;
            set { groupClientHeight = value; NavBar?.PerformLayout(); }
        }
    }

    public class NavBarGroupCollection : System.Collections.ObjectModel.Collection<NavBarGroup>
    {
        private readonly NavBarControl owner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (var group in groups)
                Add(group);
        }

        protected override void InsertItem(int index, NavBarGroup item)
        {
            item.NavBar = owner;
            base.InsertItem(index, item);
            owner.PerformLayout();
        }

        protected override void RemoveItem(int index)
        {
            this[index].NavBar = null;
            base.RemoveItem(index);
            owner.PerformLayout();
        }
    }

    public class NavBarControl : ScrollableControl, ISupportInitialize, ISupportLookAndFeel
    {
        private readonly ExplorerBarNavBarViewInfo viewInfo;
        private int initCount;

        public NavBarControl()
        {
            Groups = new NavBarGroupCollection(this);
            viewInfo = new ExplorerBarNavBarViewInfo(this);
            AutoScroll = true;
        }

        public NavBarGroupCollection Groups { get; }
        public NavBarGroup ActiveGroup { get; set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();

        public void BeginInit()
        {
            initCount++;
        }

        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
                PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (initCount > 0)
                return;
            viewInfo.Calc(new Rectangle(0, 0, ClientSize.Width, ClientSize.Height));
            AutoScrollMinSize = new Size(0, viewInfo.ScrollRange);
            var offset = AutoScrollPosition.Y;
            foreach (var group in Groups)
            {
                var container = group.ControlContainer;
                if (container == null)
                    continue;
                var client = viewInfo.GetClientBounds(group);
                container.Visible = !client.IsEmpty;
                if (!client.IsEmpty)
                    container.Bounds = new Rectangle(client.X, client.Y + offset, client.Width, client.Height);
            }

            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var offset = AutoScrollPosition.Y;
            foreach (var group in Groups)
            {
                var caption = viewInfo.GetCaptionBounds(group);
                if (caption.IsEmpty)
                    continue;
                caption.Offset(0, offset);
                // Every caption is filled with the system ControlLight brush and drawn in the
                // control's Font and ForeColor, whatever LookAndFeel says; DevExpress paints
                // groups in the chosen skin or style.
                e.Graphics.FillRectangle(SystemBrushes.ControlLight, caption);
                TextRenderer.DrawText(e.Graphics, group.Caption, Font, caption, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
        }
    }
}

namespace DevExpress.XtraNavBar.ViewInfo
{
    /// <summary>
    /// The layout of a bar's groups within given bounds: each visible group's caption row and, when
    /// expanded, its client area below it; ScrollRange is the height they take.
    /// </summary>
    public class ExplorerBarNavBarViewInfo
    {
        /// <summary>
        /// A fixed caption row height; DevExpress derives a group's caption height from its paint
        /// style and font.
        /// </summary>
        public const int CaptionHeight = 24;

        private readonly NavBarControl navBar;
        private readonly Dictionary<NavBarGroup, Rectangle> captions = new Dictionary<NavBarGroup, Rectangle>();
        private readonly Dictionary<NavBarGroup, Rectangle> clients = new Dictionary<NavBarGroup, Rectangle>();

        public ExplorerBarNavBarViewInfo(NavBarControl navBar)
        {
            this.navBar = navBar;
        }

        public Rectangle Bounds { get; private set; }
        public Rectangle Client { get; private set; }
        public int ScrollRange { get; private set; }

        public void Calc(Rectangle bounds)
        {
            Clear();
            Bounds = bounds;
            Client = bounds;
            var y = bounds.Top;
            foreach (var group in navBar.Groups.Where(g => g.Visible))
            {
                captions[group] = new Rectangle(bounds.Left, y, bounds.Width, CaptionHeight);
                y += CaptionHeight;
                if (group.Expanded && group.ControlContainer != null)
                {
                    var height = group.GroupClientHeight >= 0 ? group.GroupClientHeight : group.ControlContainer.Height;
                    clients[group] = new Rectangle(bounds.Left, y, bounds.Width, height);
                    y += height;
                }
            }

            ScrollRange = y - bounds.Top;
        }

        public void Clear()
        {
            captions.Clear();
            clients.Clear();
            Bounds = Client = Rectangle.Empty;
            ScrollRange = 0;
        }

        internal Rectangle GetCaptionBounds(NavBarGroup group) => captions.TryGetValue(group, out var r) ? r : Rectangle.Empty;

        internal Rectangle GetClientBounds(NavBarGroup group) => clients.TryGetValue(group, out var r) ? r : Rectangle.Empty;
    }
}
