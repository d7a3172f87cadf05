// Stand-in for DevExpress XtraEditors: forms, buttons, labels, panels and editors the app uses, each one a plain
// System.Windows.Forms control (editors host one inner WinForms control and keep their settings in Properties).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraForm : Form
    {
        public XtraForm() { IconOptions.Changed = ApplyIcon; }
        public XtraFormIconOptions IconOptions { get; } = new XtraFormIconOptions();

        private void ApplyIcon()
        {
            if (IconOptions.Image == null) return;
            try
            {
                using (var bmp = new Bitmap(IconOptions.Image, 32, 32)) Icon = Icon.FromHandle(bmp.GetHicon());
            }
            catch (Exception e) when (e is NotImplementedException || e is ArgumentException || e is ExternalException) { }
        }
    }

    public class XtraFormIconOptions
    {
        private Image _image;
        internal Action Changed;
        public Image Image { get => _image; set { _image = value; Changed?.Invoke(); } }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode _autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += () =>
            {
                Appearance.ApplyTo(this);
                if (Appearance.TextOptions.HAlignment == HorzAlignment.Far) TextAlign = ContentAlignment.TopRight;
                else if (Appearance.TextOptions.HAlignment == HorzAlignment.Center) TextAlign = ContentAlignment.TopCenter;
            };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>Default/Horizontal: the label takes its text's size; None: fixed; Vertical: fixed width, height fits the wrapped text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get => _autoSizeMode;
            set { _autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }

        private void FitHeight()
        {
            if (_autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            int h = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak).Height;
            if (h > 0 && h != Height) Height = h + Padding.Vertical;
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    public class HyperlinkLabelControl : LabelControl
    {
        public HyperlinkLabelControl() { ForeColor = Color.RoyalBlue; Cursor = Cursors.Hand; }
    }

    /// <summary>An editor: hosts one inner WinForms control that fills it.</summary>
    public class BaseEdit : Control
    {
        internal readonly Control Inner;

        internal BaseEdit(Control inner)
        {
            Inner = inner;
            Controls.Add(inner);
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(100, 20);
        }

        public event EventHandler EditValueChanged;
        protected void OnEditValueChanged() => EditValueChanged?.Invoke(this, EventArgs.Empty);
        public virtual object EditValue { get => Text; set => Text = value?.ToString() ?? ""; }
        public override string Text { get => Inner.Text; set => Inner.Text = value; }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Inner.Focus(); }

        // Sized by hand: under Mono a docked multi-line TextBox in a plain Control keeps its first height.
        protected override void OnResize(EventArgs e) { base.OnResize(e); Inner.Size = ClientSize; }
    }

    public class TextEdit : BaseEdit
    {
        private readonly RepositoryItemTextEdit _properties;

        public TextEdit() : this(new TextBox(), new RepositoryItemTextEdit()) { }

        internal TextEdit(Control inner, RepositoryItemTextEdit properties) : base(inner)
        {
            _properties = properties;
            properties.Changed += ApplyProperties;
            inner.TextChanged += (s, e) => { OnTextChanged(e); OnEditValueChanged(); };
        }

        public RepositoryItemTextEdit Properties => _properties;

        internal virtual void ApplyProperties()
        {
            _properties.Appearance.ApplyTo(Inner);
            if (Inner is TextBox box)
            {
                box.PasswordChar = _properties.PasswordChar;
                box.UseSystemPasswordChar = _properties.UseSystemPasswordChar;
                box.ReadOnly = _properties.ReadOnly;
                if (_properties.Appearance.TextOptions.HAlignment == HorzAlignment.Far) box.TextAlign = HorizontalAlignment.Right;
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical }, new RepositoryItemTextEdit()) { }
    }

    /// <summary>A drop-down list over Properties.Items.</summary>
    public class ComboBoxEdit : TextEdit
    {
        public ComboBoxEdit() : base(new ComboBox(), new RepositoryItemComboBox())
        {
            Properties.Items.Changed = () =>
            {
                Combo.Items.Clear();
                Combo.Items.AddRange(Properties.Items.ToArray());
            };
            Combo.SelectedIndexChanged += (s, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private ComboBox Combo => (ComboBox)Inner;
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;
        public event EventHandler SelectedValueChanged;
        public int SelectedIndex { get => Combo.SelectedIndex; set => Combo.SelectedIndex = value; }
        public object SelectedItem { get => Combo.SelectedItem; set => Combo.SelectedItem = value; }

        public override object EditValue
        {
            get => Combo.SelectedItem ?? Combo.Text;
            set
            {
                if (value != null && Combo.Items.Contains(value)) Combo.SelectedItem = value;
                else base.EditValue = value;
            }
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            Combo.DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
        }
    }

    /// <summary>A numeric editor; ValueChanged is the same event as Properties.ValueChanged.</summary>
    public class SpinEdit : TextEdit
    {
        public SpinEdit() : base(new NumericUpDown { Minimum = -1000000000m, Maximum = 1000000000m }, new RepositoryItemSpinEdit())
        {
            Spin.ValueChanged += (s, e) => { Properties.RaiseValueChanged(this); OnEditValueChanged(); };
        }

        private NumericUpDown Spin => (NumericUpDown)Inner;
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public event EventHandler ValueChanged
        {
            add => Properties.ValueChanged += value;
            remove => Properties.ValueChanged -= value;
        }

        public decimal Value
        {
            get => Spin.Value;
            set
            {
                string s = value.ToString(CultureInfo.InvariantCulture);
                int places = s.Contains(".") ? s.TrimEnd('0').Length - s.IndexOf('.') - 1 : 0;
                Spin.DecimalPlaces = Math.Min(3, Math.Max(Spin.DecimalPlaces, places));
                Spin.Value = Math.Max(Spin.Minimum, Math.Min(Spin.Maximum, value));
            }
        }

        public override object EditValue
        {
            get => Value;
            set => Value = Convert.ToDecimal(value ?? 0m, CultureInfo.InvariantCulture);
        }

        internal override void ApplyProperties()
        {
            base.ApplyProperties();
            bool limited = Properties.MaxValue > Properties.MinValue;
            Spin.Maximum = limited ? Properties.MaxValue : 1000000000m;
            Spin.Minimum = limited ? Properties.MinValue : -1000000000m;
        }
    }

    /// <summary>Edits a TimeSpan as text (d.hh:mm:ss), not below Properties.MinValue.</summary>
    public class TimeSpanEdit : TextEdit
    {
        private TimeSpan _value;

        public TimeSpanEdit() : base(new TextBox(), new RepositoryItemTimeSpanEdit())
        {
            Inner.Validated += (s, e) => EditValue = TimeSpan.TryParse(Inner.Text, CultureInfo.InvariantCulture, out TimeSpan t) ? t : _value;
        }

        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;

        public override object EditValue
        {
            get => _value;
            set
            {
                _value = value is TimeSpan t ? (t < Properties.MinValue ? Properties.MinValue : t) : TimeSpan.Zero;
                Inner.Text = _value.ToString("c", CultureInfo.InvariantCulture);
            }
        }
    }

    /// <summary>Edits a date and time; DateTimeOffset is in local time.</summary>
    public class DateTimeOffsetEdit : TextEdit
    {
        public DateTimeOffsetEdit() : base(new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "yyyy-MM-dd HH:mm:ss" }, new RepositoryItemDateTimeOffsetEdit()) { }

        private DateTimePicker Picker => (DateTimePicker)Inner;
        public new RepositoryItemDateTimeOffsetEdit Properties => (RepositoryItemDateTimeOffsetEdit)base.Properties;

        public DateTimeOffset DateTimeOffset
        {
            get => new DateTimeOffset(Picker.Value);
            set
            {
                DateTime local = value.LocalDateTime;
                Picker.Value = local < Picker.MinDate ? Picker.MinDate : local > Picker.MaxDate ? Picker.MaxDate : local;
            }
        }

        public override object EditValue
        {
            get => DateTimeOffset;
            set { if (value is DateTimeOffset d) DateTimeOffset = d; else if (value is DateTime t) DateTimeOffset = t; }
        }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl() { BorderStyle = BorderStyle.FixedSingle; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel with its Text as a caption bar on top.</summary>
    public class GroupControl : PanelControl
    {
        private const int CaptionHeight = 22;

        public GroupControl()
        {
            BorderStyle = BorderStyle.None;
            Padding = new Padding(2, CaptionHeight + 1, 2, 2);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public GroupStyle GroupStyle { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var caption = new Rectangle(0, 0, Width - 1, CaptionHeight);
            using (var brush = new SolidBrush(SystemColors.ControlLight)) e.Graphics.FillRectangle(brush, caption);
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(6, 0, Width - 12, CaptionHeight), ForeColor,
                TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
    }

    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel() { BorderStyle = BorderStyle.None; }
    }

    /// <summary>Two panels side by side (Horizontal) or one above the other, with a draggable gap between them.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private const int Gap = 6;
        private bool _horizontal = true, _dragging;
        private int _position = 100;

        public SplitContainerControl()
        {
            Controls.Add(Panel1);
            Controls.Add(Panel2);
        }

        public void BeginInit() { }
        public void EndInit() { }
        public SplitGroupPanel Panel1 { get; } = new SplitGroupPanel();
        public SplitGroupPanel Panel2 { get; } = new SplitGroupPanel();
        /// <summary>
        /// ShowSplitGlyph is only stored, and no glyph is drawn on the gap. DevExpress draws a grip
        /// glyph on the splitter when this is enabled.
        /// </summary>
        public DefaultBoolean ShowSplitGlyph { get; set; }
        public bool Horizontal { get => _horizontal; set { _horizontal = value; Arrange(); } }
        public int SplitterPosition { get => _position; set { _position = value; Arrange(); } }

        // Arranged directly rather than through the layout engine, so a size set inside SuspendLayout still counts.
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); Arrange(); }

        private void Arrange()
        {
            Size s = ClientSize;
            int p = Math.Max(0, Math.Min(_position, (_horizontal ? s.Width : s.Height) - Gap));
            if (_horizontal)
            {
                Panel1.SetBounds(0, 0, p, s.Height);
                Panel2.SetBounds(p + Gap, 0, Math.Max(0, s.Width - p - Gap), s.Height);
            }
            else
            {
                Panel1.SetBounds(0, 0, s.Width, p);
                Panel2.SetBounds(0, p + Gap, s.Width, Math.Max(0, s.Height - p - Gap));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) { base.OnMouseDown(e); _dragging = e.Button == MouseButtons.Left; }
        protected override void OnMouseUp(MouseEventArgs e) { base.OnMouseUp(e); _dragging = false; }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = _horizontal ? Cursors.VSplit : Cursors.HSplit;
            if (_dragging) SplitterPosition = _horizontal ? e.X : e.Y;
        }
    }

    public static class XtraInputBox
    {
        public enum Buttons { OK, OKCancel }

        /// <summary>Asks for one line of text; returns it, or null when the box is closed without OK.</summary>
        public static string Show(string prompt, string title, string defaultResponse, Buttons buttons)
        {
            using (var form = new Form { Text = title, FormBorderStyle = FormBorderStyle.FixedDialog, MinimizeBox = false, MaximizeBox = false,
                StartPosition = FormStartPosition.CenterParent, ClientSize = new Size(360, 110), KeyPreview = true })
            {
                var label = new Label { Text = prompt, Location = new Point(12, 10), AutoSize = true };
                var box = new TextBox { Text = defaultResponse, Location = new Point(12, 34), Width = 336 };
                // Only an OK button is shown here, whatever the buttons argument asks for; Escape
                // is the only way to cancel. DevExpress shows both OK and Cancel buttons for
                // Buttons.OKCancel.
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(273, 72) };
                form.Controls.AddRange(new Control[] { label, box, ok });
                form.AcceptButton = ok;
                form.KeyDown += (s, e) => { if (e.KeyCode == Keys.Escape) form.DialogResult = DialogResult.Cancel; };
                return form.ShowDialog() == DialogResult.OK ? box.Text : null;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo }
    public enum BorderStyles { Default, NoBorder }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public class EditorButton
    {
        /// <summary>
        /// The kind is ignored, and no button is drawn in the editor for it. DevExpress shows a
        /// predefined editor button such as the combo drop-down arrow.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : List<EditorButton> { }

    public class ComboBoxItemCollection
    {
        private readonly List<object> _items = new List<object>();
        internal Action Changed;
        public void Clear() { _items.Clear(); Changed?.Invoke(); }
        public void AddRange(object[] items) { _items.AddRange(items); Changed?.Invoke(); }
        internal object[] ToArray() => _items.ToArray();
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskSettings
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>
        /// Mask settings are only stored in this stub, and nothing reads them, so no editor
        /// restricts or formats input by a mask. DevExpress applies the mask to what can be typed.
        /// </summary>
        public void Set(string key, object value) { _values[key] = value; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>An editor's settings; the editor re-applies them whenever one changes.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event Action Changed;
        public RepositoryItem() { Appearance.Changed += OnChanged; }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        protected void OnChanged() => Changed?.Invoke();
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char _passwordChar;
        private bool _readOnly, _useSystemPasswordChar;
        private TextEditStyles _textEditStyle;
        public DevExpress.XtraEditors.Mask.MaskSettings MaskSettings { get; } = new DevExpress.XtraEditors.Mask.MaskSettings();
        public char PasswordChar { get => _passwordChar; set { _passwordChar = value; OnChanged(); } }
        public bool ReadOnly { get => _readOnly; set { _readOnly = value; OnChanged(); } }
        public bool UseSystemPasswordChar { get => _useSystemPasswordChar; set { _useSystemPasswordChar = value; OnChanged(); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public TextEditStyles TextEditStyle { get => _textEditStyle; set { _textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
    }

    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        public TimeSpan MinValue { get; set; }
    }

    public class RepositoryItemDateTimeOffsetEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _maxValue, _minValue;
        public decimal MaxValue { get => _maxValue; set { _maxValue = value; OnChanged(); } }
        public decimal MinValue { get => _minValue; set { _minValue = value; OnChanged(); } }
        public event EventHandler ValueChanged;
        internal void RaiseValueChanged(object editor) => ValueChanged?.Invoke(editor, EventArgs.Empty);
    }
}
