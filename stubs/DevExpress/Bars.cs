// Stand-in for DevExpress written for this project: the bar manager, bar button items and the popup menu
// (shown as a WinForms ContextMenuStrip whose items raise ItemClick), as the project's code calls them.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarItemPaintStyle { Standard, CaptionGlyph }
    public enum BarItemVisibility { Always, Never }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem vrpItem) { Item = vrpItem; }
        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        public BarManager() { }
        public BarManager(IContainer vrpContainer) { vrpContainer?.Add(this); }

        /// <summary>
        /// Form is only stored in this stub, whereas DevExpress's BarManager places its bars' dock
        /// controls on that form.
        /// </summary>
        public Control Form { get; set; }
        public BarDockControls DockControls { get; } = new BarDockControls();
        public BarItems Items { get; } = new BarItems();
        public int MaxItemId { get; set; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Where the manager's bars would dock; no bars are used, so it takes no room.</summary>
    public class BarDockControl : Control
    {
        public BarDockControl() { Size = Size.Empty; TabStop = false; }
        public BarManager Manager { get; set; }
    }

    public class BarDockControls : ChangeNotifyingCollection<BarDockControl> { }

    public class BarItem : Component
    {
        public string Caption { get; set; } = string.Empty;
        public Image Glyph { get; set; }
        public int Id { get; set; }
        public string Name { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick, as a click on the item's menu entry does.</summary>
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
    }

    public class BarButtonItem : BarItem
    {
        public BarItemPaintStyle PaintStyle { get; set; }
    }

    public class BarItems : ChangeNotifyingCollection<BarItem> { }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem vrpItem) : this(vrpItem, false) { }
        public LinkPersistInfo(BarItem vrpItem, bool vrpBeginGroup) { Item = vrpItem; BeginGroup = vrpBeginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : ChangeNotifyingCollection<LinkPersistInfo> { }

    /// <summary>A context menu of its links' items; ShowPopup opens it at a screen point.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip vrcMenu;

        public PopupMenu() { }
        public PopupMenu(IContainer vrpContainer) { vrpContainer?.Add(this); }

        /// <summary>
        /// Manager is only stored here, and ShowPopup works without it through a WinForms
        /// ContextMenuStrip, unlike DevExpress's PopupMenu, which needs a BarManager to show.
        /// </summary>
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        public void ShowPopup(Point vrpScreenPoint)
        {
            vrcMenu = vrcMenu ?? new ContextMenuStrip();
            vrcMenu.Items.Clear();
            foreach (var vrlLink in LinksPersistInfo)
            {
                var vrlItem = vrlLink.Item;
                if (vrlItem == null || vrlItem.Visibility == BarItemVisibility.Never) continue;
                if (vrlLink.BeginGroup && vrcMenu.Items.Count > 0) vrcMenu.Items.Add(new ToolStripSeparator());
                var vrlEntry = new ToolStripMenuItem(vrlItem.Caption, vrlItem.Glyph);
                vrlEntry.Click += (s, e) => vrlItem.PerformClick();
                vrcMenu.Items.Add(vrlEntry);
            }
            if (vrcMenu.Items.Count > 0) vrcMenu.Show(vrpScreenPoint);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing) vrcMenu?.Dispose();
            base.Dispose(disposing);
        }
    }
}
