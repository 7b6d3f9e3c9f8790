// Stand-in for the DotNetBar ribbon/tab control library: only the members the program uses,
// drawn with plain WinForms controls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class ItemCollection<T> : Collection<T> where T : BaseItem
    {
        private readonly Action changed;
        internal ItemCollection(Action changed) { this.changed = changed; }
        public void AddRange(T[] items) { foreach (T item in items) Add(item); }
        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            item.Changed += changed;
            changed();
        }
        protected override void RemoveItem(int index)
        {
            this[index].Changed -= changed;
            base.RemoveItem(index);
            changed();
        }
    }

    public class BaseItem : Component
    {
        private string text = "";
        internal event Action Changed;
        public event EventHandler Click;
        public BaseItem() { SubItems = new ItemCollection<BaseItem>(OnChanged); }
        public string Name { get; set; }
        public ItemCollection<BaseItem> SubItems { get; private set; }
        public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
        internal void OnChanged() { if (Changed != null) Changed(); }
        internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }

        internal static void ShowMenu(BaseItem item, Control at)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (BaseItem sub in item.SubItems)
            {
                BaseItem s = sub;
                menu.Items.Add(s.Text, null, delegate { s.RaiseClick(); });
            }
            menu.Closed += delegate { at.BeginInvoke(new MethodInvoker(menu.Dispose)); };
            menu.Show(at, new Point(0, at.Height));
        }
    }

    public class ButtonItem : BaseItem { }

    public class Office2007StartButton : ButtonItem { }

    public class RibbonTabItem : BaseItem
    {
        private RibbonPanel panel;
        public RibbonPanel Panel { get { return panel; } set { panel = value; OnChanged(); } }
    }

    public class RibbonPanel : Panel { }

    public class RibbonControl : Control
    {
        private readonly FlowLayoutPanel strip = new FlowLayoutPanel();
        private RibbonTabItem selected;

        public RibbonControl()
        {
            Items = new ItemCollection<BaseItem>(Build);
            strip.Dock = DockStyle.Top;
            strip.Height = 30;
            strip.BackColor = SystemColors.ControlDark;
            Controls.Add(strip);
        }

        public ItemCollection<BaseItem> Items { get; private set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return selected; }
            set { selected = value; Build(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != strip) { strip.SendToBack(); Build(); }
        }

        private void Build()
        {
            if (selected == null || !Items.Contains(selected))
                foreach (BaseItem item in Items)
                    if (item is RibbonTabItem) { selected = (RibbonTabItem)item; break; }
            strip.SuspendLayout();
            foreach (Control c in strip.Controls.Cast()) c.Dispose();
            foreach (BaseItem item in Items)
            {
                BaseItem it = item;
                Button b = new Button();
                b.Text = it.Text;
                b.AutoSize = true;
                b.Height = 26;
                b.Margin = new Padding(2);
                b.BackColor = it == selected ? SystemColors.Window : SystemColors.Control;
                b.Click += delegate
                {
                    if (it is RibbonTabItem) { SelectedRibbonTabItem = (RibbonTabItem)it; it.RaiseClick(); }
                    else if (it.SubItems.Count > 0) BaseItem.ShowMenu(it, b);
                    else it.RaiseClick();
                };
                strip.Controls.Add(b);
            }
            strip.ResumeLayout();
            foreach (BaseItem item in Items)
            {
                RibbonTabItem tab = item as RibbonTabItem;
                if (tab != null && tab.Panel != null) tab.Panel.Visible = tab == selected;
            }
            PerformLayout();
        }
    }

    public class RibbonBar : Control
    {
        private readonly Label caption = new Label();
        private readonly FlowLayoutPanel buttons = new FlowLayoutPanel();

        public RibbonBar()
        {
            Items = new ItemCollection<BaseItem>(Build);
            caption.Dock = DockStyle.Bottom;
            caption.Height = 18;
            caption.TextAlign = ContentAlignment.MiddleCenter;
            buttons.Dock = DockStyle.Fill;
            Controls.Add(buttons);
            Controls.Add(caption);
        }

        public ItemCollection<BaseItem> Items { get; private set; }

        protected override Size DefaultSize { get { return new Size(100, 88); } }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            caption.Text = Text;
        }

        private void Build()
        {
            buttons.SuspendLayout();
            foreach (Control c in buttons.Controls.Cast()) c.Dispose();
            foreach (BaseItem item in Items)
            {
                BaseItem it = item;
                Button b = new Button();
                b.Text = it.Text;
                b.AutoSize = true;
                b.MinimumSize = new Size(60, 48);
                b.Click += delegate { if (it.SubItems.Count > 0) BaseItem.ShowMenu(it, b); else it.RaiseClick(); };
                buttons.Controls.Add(b);
            }
            buttons.ResumeLayout();
        }
    }

    public class TabItem : BaseItem
    {
        private Control attached;
        public Control AttachedControl { get { return attached; } set { attached = value; OnChanged(); } }
    }

    public class TabControlPanel : Panel
    {
        public TabItem TabItem { get; set; }
    }

    public class TabControl : Control
    {
        private readonly FlowLayoutPanel header = new FlowLayoutPanel();
        private TabItem selected;

        public TabControl()
        {
            Tabs = new ItemCollection<TabItem>(Build);
            header.Dock = DockStyle.Top;
            header.Height = 24;
            Controls.Add(header);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();
        }

        public ItemCollection<TabItem> Tabs { get; private set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control != header) { header.SendToBack(); Build(); }
        }

        private void Build()
        {
            if (selected == null || !Tabs.Contains(selected)) selected = Tabs.Count > 0 ? Tabs[0] : null;
            header.SuspendLayout();
            foreach (Control c in header.Controls.Cast()) c.Dispose();
            foreach (TabItem item in Tabs)
            {
                TabItem it = item;
                Button l = new Button();
                l.Text = it.Text;
                l.AutoSize = true;
                l.Height = 24;
                l.Margin = new Padding(0, 0, 1, 0);
                l.BackColor = it == selected ? SystemColors.Window : SystemColors.Control;
                l.Click += delegate { selected = it; Build(); it.RaiseClick(); };
                header.Controls.Add(l);
            }
            header.ResumeLayout();
            foreach (TabItem item in Tabs)
                if (item.AttachedControl != null) item.AttachedControl.Visible = item == selected;
        }
    }

    internal static class ControlsExt
    {
        internal static Control[] Cast(this Control.ControlCollection cc)
        {
            Control[] a = new Control[cc.Count];
            cc.CopyTo(a, 0);
            return a;
        }
    }
}
