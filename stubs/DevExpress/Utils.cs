// Stand-in for DevExpress WinForms (DevExpress.Utils, DevExpress.Data): the enums, appearance and
// display-format settings and the selection event that 001 fenmeLia names, read by the stand-in
// controls when they paint and export.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }

    public enum HorzAlignment { Default, Near, Center, Far }

    public enum FormatType { None, Numeric }

    /// <summary>Text options of an appearance: only the horizontal alignment is named.</summary>
    public class TextOptions
    {
        readonly AppearanceObject _owner;
        HorzAlignment _hAlignment;
        internal TextOptions(AppearanceObject owner) { _owner = owner; }

        public HorzAlignment HAlignment
        {
            get => _hAlignment;
            set { _hAlignment = value; _owner.OnChanged(); }
        }
    }

    /// <summary>Which appearance settings are in force; a setting counts only while its Use flag is on.</summary>
    public class AppearanceOptions
    {
        readonly AppearanceObject _owner;
        bool _useTextOptions, _useBackColor, _useFont;
        internal AppearanceOptions(AppearanceObject owner) { _owner = owner; }

        public bool UseTextOptions { get => _useTextOptions; set { _useTextOptions = value; _owner.OnChanged(); } }
        public bool UseBackColor { get => _useBackColor; set { _useBackColor = value; _owner.OnChanged(); } }
        public bool UseFont { get => _useFont; set { _useFont = value; _owner.OnChanged(); } }
    }

    public class AppearanceObject
    {
        Color _backColor = Color.Empty, _foreColor = Color.Empty;
        Font _font;

        public AppearanceObject()
        {
            Options = new AppearanceOptions(this);
            TextOptions = new TextOptions(this);
        }

        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Color BackColor { get => _backColor; set { _backColor = value; OnChanged(); } }
        public Color ForeColor { get => _foreColor; set { _foreColor = value; OnChanged(); } }
        public Font Font { get => _font; set { _font = value; OnChanged(); } }

        internal event EventHandler Changed;
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);

        /// <summary>The alignment in force, or the given default when text options are not used.</summary>
        internal HorzAlignment GetHAlignment(HorzAlignment fallback) =>
            Options.UseTextOptions && TextOptions.HAlignment != HorzAlignment.Default ? TextOptions.HAlignment : fallback;
    }

    /// <summary>How a column shows its values (FormatString applies to numbers when FormatType is Numeric).</summary>
    public class FormatInfo
    {
        public string FormatString { get; set; } = string.Empty;
        public FormatType FormatType { get; set; }

        internal string Format(object value)
        {
            if (value == null || value == DBNull.Value) return string.Empty;
            if (FormatType == FormatType.Numeric && !string.IsNullOrEmpty(FormatString) && value is IFormattable f && IsNumber(value))
                return f.ToString(FormatString, null);
            if (value is DateTime d) return d.ToString("d");
            return Convert.ToString(value);
        }

        static bool IsNumber(object v) => v is double || v is decimal || v is float || v is int || v is long || v is short;
    }

    /// <summary>Drawing surface handed to custom-draw handlers; what they draw is laid over the cell after it is painted.</summary>
    public class GraphicsCache
    {
        readonly List<Action<Graphics>> _overlays = new List<Action<Graphics>>();

        public void DrawRectangle(Pen pen, Rectangle rect)
        {
            var copy = (Pen)pen.Clone();
            // A cell's bounds end one pixel inside the next cell, as Graphics.DrawRectangle draws its right and bottom edges outside the rectangle.
            _overlays.Add(g => { g.DrawRectangle(copy, rect.X, rect.Y, rect.Width - 1, rect.Height - 1); copy.Dispose(); });
        }

        internal void Flush(Graphics g)
        {
            foreach (var draw in _overlays) draw(g);
            _overlays.Clear();
        }
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);

    public class SelectionChangedEventArgs : EventArgs
    {
    }
}
