// Stand-in for DevExpress XtraBars.Docking: dock panels are plain panels docked to the form's sides by their
// DockingStyle; a panel holding other dock panels splits its area between them; a leaf panel has a caption with
// a close box, and setting Visibility shows or hides it and raises VisibilityChanged.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class VisibilityChangedEventArgs : EventArgs
    {
        public VisibilityChangedEventArgs(DockPanel panel, DockVisibility visibility) { Panel = panel; Visibility = visibility; }
        public DockVisibility Visibility { get; }
        public DockPanel Panel { get; }
    }

    public delegate void VisibilityChangedEventHandler(object sender, VisibilityChangedEventArgs e);

    public class DockManager : Component, ISupportInitialize
    {
        public DockManager() { }
        public DockManager(IContainer container) { container?.Add(this); }
        public void BeginInit() { }

        /// <summary>Puts any root panel not yet on the form onto it.</summary>
        public void EndInit()
        {
            foreach (DockPanel panel in RootPanels.Where(p => p.Parent == null)) Form?.Controls.Add(panel);
        }

        public ContainerControl Form { get; set; }
        public object MenuManager { get; set; }
        public RootPanelCollection RootPanels { get; } = new RootPanelCollection();
        public StringItems TopZIndexControls { get; } = new StringItems();
    }

    public class RootPanelCollection : List<DockPanel> { }
    public class StringItems : List<string> { }

    public class DockPanel : Panel
    {
        private const int CaptionHeight = 22;
        private DockingStyle _dock;
        private DockVisibility _visibility = DockVisibility.Visible;

        public DockPanel() { SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true); }

        /// <summary>The side of the form the panel docks to (inside a container panel the container places it).</summary>
        public new DockingStyle Dock
        {
            get => _dock;
            set
            {
                _dock = value;
                // Float leaves the panel undocked where it stands in its parent in this stub.
                // DevExpress instead moves a floating panel into its own floating window.
                base.Dock = Parent is DockPanel ? DockStyle.None
                    : value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom
                    : value == DockingStyle.Left ? DockStyle.Left : value == DockingStyle.Right ? DockStyle.Right
                    : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
            }
        }

        public Guid ID { get; set; }
        public Size OriginalSize { get; set; }
        public event VisibilityChangedEventHandler VisibilityChanged;

        public DockVisibility Visibility
        {
            get => _visibility;
            set
            {
                if (_visibility == value) return;
                _visibility = value;
                // In this stub AutoHide hides the panel outright, just as Hidden does. DevExpress
                // instead collapses an auto-hidden panel to a tab on the form's edge, from which
                // it slides out.
                base.Visible = value == DockVisibility.Visible;
                if (Parent is DockPanel container) container.ChildVisibilityChanged();
                VisibilityChanged?.Invoke(this, new VisibilityChangedEventArgs(this, value));
            }
        }

        private bool IsLeaf => Controls.OfType<ControlContainer>().Any();
        private Rectangle CloseBox => new Rectangle(Width - CaptionHeight, 0, CaptionHeight, CaptionHeight);

        private void ChildVisibilityChanged()
        {
            base.Visible = Controls.OfType<DockPanel>().Any(p => p._visibility == DockVisibility.Visible);
            PerformLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is ControlContainer)
            {
                e.Control.Dock = DockStyle.Fill;
                Padding = new Padding(1, CaptionHeight, 1, 1);
            }
            else if (e.Control is DockPanel) ((Control)e.Control).Dock = DockStyle.None;
        }

        /// <summary>A container panel stacks its visible child panels (side by side when the designer placed them so),
        /// sharing its area in proportion to their original sizes.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            var children = Controls.OfType<DockPanel>().Where(p => p._visibility == DockVisibility.Visible).ToList();
            if (children.Count == 0) return;
            bool sideBySide = children.Select(p => p.Left).Distinct().Count() > 1 && children.Select(p => p.Top).Distinct().Count() == 1;
            Size area = ClientSize;
            double[] weights = children.Select(p => (double)Math.Max(1, sideBySide
                ? (p.OriginalSize.Width > 0 ? p.OriginalSize.Width : p.Width)
                : (p.OriginalSize.Height > 0 ? p.OriginalSize.Height : p.Height))).ToArray();
            double total = weights.Sum(), start = 0;
            for (int i = 0; i < children.Count; i++)
            {
                int from = (int)Math.Round(start), to = (int)Math.Round(start += weights[i] / total * (sideBySide ? area.Width : area.Height));
                if (sideBySide) children[i].SetBounds(from, 0, to - from, area.Height);
                else children[i].SetBounds(0, from, area.Width, to - from);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!IsLeaf) return;
            var caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (var brush = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(brush, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - CaptionHeight - 6, CaptionHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            TextRenderer.DrawText(e.Graphics, "×", Font, CloseBox, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (IsLeaf && e.Button == MouseButtons.Left && CloseBox.Contains(e.Location)) Visibility = DockVisibility.Hidden;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class ControlContainer : Panel { }
}
