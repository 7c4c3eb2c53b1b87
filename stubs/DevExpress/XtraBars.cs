// A stand-in for DevExpress, written for this project: the bar manager, its bars and items,
// and popup menus, shown with plain System.Windows.Forms tool strips and menus.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    // Values match System.Windows.Forms.DockStyle, so a bar finds its dock control by Dock.
    public enum BarDockStyle
    {
        Top = 1,
        Bottom,
        Left,
        Right
    }

    public class StateAppearances
    {
        public AppearanceObject Disabled { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        internal BarItem Item { get; }
        internal bool BeginGroup { get; }

        internal static void Fill(ToolStripItemCollection items, List<LinkPersistInfo> links, bool inMenu, object sender)
        {
            foreach (LinkPersistInfo link in links)
            {
                if (link.BeginGroup && items.Count > 0)
                {
                    items.Add(new ToolStripSeparator());
                }
                items.Add(link.Item.Create(inMenu, sender));
            }
        }
    }

    public class BarItem
    {
        private readonly List<ToolStripItem> shown = new List<ToolStripItem>();
        private string caption;
        private bool enabled = true;

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                shown.ForEach(t => t.Text = value);
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                shown.ForEach(t => t.Enabled = value);
            }
        }

        public int Id { get; set; }
        public string Name { get; set; }

        public event ItemClickEventHandler ItemClick;

        internal virtual ToolStripItem Create(bool inMenu, object sender)
        {
            return Track(inMenu ? new ToolStripMenuItem() : (ToolStripItem)new ToolStripButton(), sender);
        }

        protected ToolStripItem Track(ToolStripItem t, object sender)
        {
            t.Text = caption;
            t.Enabled = enabled;
            t.Click += (s, e) => ItemClick?.Invoke(sender, new ItemClickEventArgs(this));
            shown.Add(t);
            return t;
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarLargeButtonItem : BarButtonItem
    {
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        internal override ToolStripItem Create(bool inMenu, object sender)
        {
            ToolStripDropDownItem t = inMenu ? new ToolStripMenuItem() : (ToolStripDropDownItem)new ToolStripDropDownButton();
            LinkPersistInfo.Fill(t.DropDownItems, LinksPersistInfo, true, sender);
            return Track(t, sender);
        }
    }

    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; }
        public StateAppearances ItemAppearance { get; } = new StateAppearances();

        /// <summary>
        /// Only the normal fore color is applied. TextAlignment, fonts, back colors and the
        /// hovered, pressed and disabled looks are stored but ignored, unlike DevExpress.
        /// </summary>
        internal override ToolStripItem Create(bool inMenu, object sender)
        {
            ToolStripLabel t = new ToolStripLabel();
            if (ItemAppearance.Normal.Options.UseForeColor)
            {
                t.ForeColor = ItemAppearance.Normal.ForeColor;
            }
            return Track(t, sender);
        }
    }

    public class BarOptions
    {
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public StateAppearances BarAppearance { get; } = new StateAppearances();
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
    }

    public class BarDockControl : Control
    {
    }

    public class BarManagerOptionsLayout
    {
        public bool AllowAddNewItems { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public List<Bar> Bars { get; } = new List<Bar>();
        public BarAndDockingController Controller { get; set; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public int MaxItemId { get; set; }
        public BarManagerOptionsLayout OptionsLayout { get; } = new BarManagerOptionsLayout();
        public bool ShowScreenTipsInToolbars { get; set; }
        public bool ShowShortcutInScreenTips { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Bars become tool strips only here, in list order. DockRow, DockCol, OptionsBar and
        /// BarAppearance are never read, unlike DevExpress, which places and styles bars by them.
        /// Bars or links added after EndInit never appear.
        /// </summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                BarDockControl dock = DockControls.Find(d => d.Dock == (DockStyle)bar.DockStyle);
                ToolStrip strip = new ToolStrip
                {
                    Dock = (DockStyle)bar.DockStyle,
                    GripStyle = ToolStripGripStyle.Hidden,
                    ShowItemToolTips = ShowScreenTipsInToolbars,
                    Text = bar.Text
                };
                LinkPersistInfo.Fill(strip.Items, bar.LinksPersistInfo, false, this);
                dock.Controls.Add(strip);
                if (strip.Orientation == Orientation.Horizontal)
                {
                    dock.Height = strip.Height;
                }
                else
                {
                    dock.Width = strip.Width;
                }
            }
        }
    }

    public class BarProperties
    {
        public bool AllowLinkLighting { get; set; }
        public Size DefaultGlyphSize { get; set; }
        public Size DefaultLargeGlyphSize { get; set; }
    }

    /// <summary>
    /// Its look settings are only stored and nothing reads them, unlike DevExpress, where this
    /// controller sets how the linked bars are painted.
    /// </summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController(IContainer container)
        {
            container.Add(this);
        }

        public LookAndFeelSettings LookAndFeel { get; } = new LookAndFeelSettings();
        public string PaintStyleName { get; set; }
        public BarProperties PropertiesBar { get; } = new BarProperties();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public PopupMenu(IContainer container)
        {
            container.Add(this);
        }

        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// The menu is built on the first call only, so links added later never appear, unlike a
        /// DevExpress popup, which shows its current links.
        /// </summary>
        public void ShowPopup(Point screenPoint)
        {
            if (menu == null)
            {
                menu = new ContextMenuStrip();
                LinkPersistInfo.Fill(menu.Items, LinksPersistInfo, true, Manager);
            }
            menu.Show(screenPoint);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
