// Stand-in for DevExpress (Utils, Utils.Layout, Utils.Extensions, Drawing, Data): the small shared types the app's
// forms and reports use, written on plain System.Drawing / System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum GroupStyle { Default, Card }

    public struct PointFloat
    {
        public PointFloat(float x, float y) { X = x; Y = y; }
        public float X { get; set; }
        public float Y { get; set; }
    }

    /// <summary>
    /// The Use flags are only stored, and ApplyTo sets every font or colour that has a value
    /// whatever they say, unlike DevExpress, where each flag decides whether its setting is used.
    /// </summary>
    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class TextOptions
    {
        private HorzAlignment _hAlignment;
        internal Action Changed;
        public HorzAlignment HAlignment { get => _hAlignment; set { _hAlignment = value; Changed?.Invoke(); } }
    }

    /// <summary>Font and colours of a control or item; the owner applies them when they change.</summary>
    public class AppearanceObject
    {
        private Font _font;
        private Color _foreColor = Color.Empty, _backColor = Color.Empty;
        internal event Action Changed;

        public AppearanceObject() { TextOptions.Changed = () => Changed?.Invoke(); }
        public Font Font { get => _font; set { _font = value; Changed?.Invoke(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; Changed?.Invoke(); } }
        public Color BackColor { get => _backColor; set { _backColor = value; Changed?.Invoke(); } }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();

        /// <summary>Applies the set values to a plain control.</summary>
        internal void ApplyTo(Control c)
        {
            if (_font != null) c.Font = _font;
            if (!_foreColor.IsEmpty) c.ForeColor = _foreColor;
            if (!_backColor.IsEmpty) c.BackColor = _backColor;
        }
    }

    public class ImageOptions
    {
        private Image _image, _largeImage;
        internal Action Changed;
        public Image Image { get => _image; set { _image = value; Changed?.Invoke(); } }
        public Image LargeImage { get => _largeImage; set { _largeImage = value; Changed?.Invoke(); } }
    }
}

namespace DevExpress.Utils.Layout
{
    public enum StackPanelLayoutDirection { LeftToRight, RightToLeft, TopDown, BottomUp }

    /// <summary>Lines its children up in one row or column.</summary>
    public class StackPanel : FlowLayoutPanel, ISupportInitialize
    {
        private StackPanelLayoutDirection _direction;
        public StackPanel() { WrapContents = false; }
        public void BeginInit() { }
        public void EndInit() { }
        public StackPanelLayoutDirection LayoutDirection
        {
            get => _direction;
            set
            {
                _direction = value;
                FlowDirection = value == StackPanelLayoutDirection.RightToLeft ? FlowDirection.RightToLeft
                    : value == StackPanelLayoutDirection.TopDown ? FlowDirection.TopDown
                    : value == StackPanelLayoutDirection.BottomUp ? FlowDirection.BottomUp : FlowDirection.LeftToRight;
            }
        }
        public bool UseSkinIndents { get; set; }
    }
}

namespace DevExpress.Utils.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (T item in source) action(item);
        }

        public static int FindIndex<T>(this IEnumerable<T> source, Func<T, bool> predicate)
        {
            int i = 0;
            foreach (T item in source)
            {
                if (predicate(item)) return i;
                i++;
            }
            return -1;
        }
    }
}

namespace DevExpress.XtraPrinting.Native.Extensions
{
    public static class TaskExtensions
    {
        /// <summary>Waits for the task; on a UI thread the messages keep flowing meanwhile (so a loading form paints).</summary>
        public static void Await(this Task task)
        {
            if (Application.MessageLoop)
            {
                while (!task.IsCompleted)
                {
                    Application.DoEvents();
                    task.Wait(10);
                }
            }
            task.GetAwaiter().GetResult();
        }
    }
}

// Targets of `using static` lines in the app; nothing is used through them.
namespace DevExpress.Data.Filtering.Exceptions { public class CriteriaParserDiagnostics { } }
namespace DevExpress.Utils.Drawing.Helpers { public class NativeMethods { } }

namespace DevExpress.Drawing
{
    public enum DXFontStyle { Regular = 0, Bold = 1, Italic = 2, Underline = 4, Strikeout = 8 }
    public enum DXGraphicsUnit { World, Display, Pixel, Point, Inch, Document, Millimeter }

    /// <summary>An image format; made from System.Drawing's by an explicit cast.</summary>
    public class DXImageFormat
    {
        internal System.Drawing.Imaging.ImageFormat Format { get; }
        private DXImageFormat(System.Drawing.Imaging.ImageFormat format) { Format = format; }
        public static DXImageFormat Bmp { get; } = new DXImageFormat(System.Drawing.Imaging.ImageFormat.Bmp);
        public static explicit operator DXImageFormat(System.Drawing.Imaging.ImageFormat format) => new DXImageFormat(format);
    }

    public class DXFontAdditionalProperty
    {
        public DXFontAdditionalProperty(string name, object value) { }
    }

    /// <summary>A font description; reports turn it into a System.Drawing font when they draw.</summary>
    public class DXFont
    {
        private readonly string _family;
        private readonly float _size;
        private readonly DXFontStyle _style;
        public DXFont(string family, float size) : this(family, size, DXFontStyle.Regular) { }
        public DXFont(string family, float size, DXFontStyle style) { _family = family; _size = size; _style = style; }
        /// <summary>
        /// The unit and the additional properties are dropped, and ToFont always builds a
        /// point-sized font, unlike DevExpress, where the font keeps the unit it was given.
        /// </summary>
        public DXFont(string family, float size, DXFontStyle style, DXGraphicsUnit unit, params DXFontAdditionalProperty[] props) : this(family, size, style) { }
        internal Font ToFont() => new Font(_family, _size, (FontStyle)_style, GraphicsUnit.Point);
    }

    /// <summary>Page margins in 1/100 inch.</summary>
    public class DXMargins
    {
        public DXMargins(float left, float right, float top, float bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        internal float Left { get; }
        internal float Right { get; }
        internal float Top { get; }
        internal float Bottom { get; }
    }
}

namespace DevExpress.Data
{
    public class SelectionChangedEventArgs : EventArgs { }
    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
