// Stand-in for the UI suite's DevExpress.Utils and DevExpress.Data namespaces: appearance, format and
// mouse-argument types shared by the tree, the grid and the repository items, written from their callers.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum WordWrap { Default, Wrap, NoWrap }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseTextOptions { get; set; }
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
    }

    /// <summary>Colours of one painted element; the colour counts only when its Options.Use* flag is set.</summary>
    public class AppearanceObject
    {
        readonly AppearanceOptions oOptions = new AppearanceOptions();
        readonly TextOptions oTextOptions = new TextOptions();
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public AppearanceOptions Options { get { return oOptions; } }
        public TextOptions TextOptions { get { return oTextOptions; } }

        internal void ApplyTo(DataGridViewCellStyle roStyle, bool rbSelection)
        {
            if (oOptions.UseBackColor && !BackColor.IsEmpty) { if (rbSelection) roStyle.SelectionBackColor = BackColor; else roStyle.BackColor = BackColor; }
            // A light selection colour without its own text colour keeps the normal text colour.
            if (rbSelection && oOptions.UseBackColor && !oOptions.UseForeColor) roStyle.SelectionForeColor = roStyle.ForeColor.IsEmpty ? SystemColors.WindowText : roStyle.ForeColor;
            if (oOptions.UseForeColor && !ForeColor.IsEmpty) { if (rbSelection) roStyle.SelectionForeColor = ForeColor; else roStyle.ForeColor = ForeColor; }
            if (oOptions.UseTextOptions && oTextOptions.WordWrap == WordWrap.Wrap) roStyle.WrapMode = DataGridViewTriState.True;
        }
    }

    /// <summary>Display format of a column or editor value.</summary>
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>The value as text under this format (dates and numbers only; other values as they are).</summary>
        internal string Format(object roValue)
        {
            if (roValue == null || roValue == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && roValue is IFormattable)
                return ((IFormattable)roValue).ToString(FormatString, CultureInfo.CurrentCulture);
            return Convert.ToString(roValue, CultureInfo.CurrentCulture);
        }
    }

    /// <summary>Mouse arguments the views hand to their Click handlers (callers cast EventArgs to it).</summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons eButtons, int iClicks, int iX, int iY, int iDelta)
            : base(eButtons, iClicks, iX, iY, iDelta) { }
    }
}

namespace DevExpress.Utils.Menu { internal static class NamespaceAnchor { } }

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { None, Count }
}

namespace DevExpress.Data.Printing { internal static class NamespaceAnchor { } }
