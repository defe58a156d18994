// Stand-in for the UI suite's DevExpress.XtraEditors.Repository namespace: the in-place editors ("repository
// items") that tree and grid columns take as ColumnEdit. Each item tells its host (TreeList, GridView) which
// DataGridView column to show, how to display a raw value and, for check boxes, which value a tick writes.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Base of every in-place editor.</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        readonly AppearanceObject oAppearance = new AppearanceObject();
        public AppearanceObject Appearance { get { return oAppearance; } }
        public bool AutoHeight { get; set; } = true;
        public string Name { get; set; } = "";
        public bool ReadOnly { get; set; }
        public event EventHandler Click;
        public event EventHandler EditValueChanged;
        public event KeyEventHandler KeyDown;
        public event KeyPressEventHandler KeyPress;
        public event CancelEventHandler Validating;
        /// <summary>
        /// Both do nothing in this stub; in DevExpress they delay change notifications until
        /// EndInit.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }

        #region Host side (TreeList, GridView)
        internal virtual DataGridViewColumn CreateColumn() { return new DataGridViewTextBoxColumn(); }
        /// <summary>What the cell shows for a raw value of the bound row.</summary>
        internal virtual object GetDisplayValue(object roValue)
        {
            return (roValue == null || roValue == DBNull.Value) ? "" : Convert.ToString(roValue, CultureInfo.CurrentCulture);
        }
        internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) { KeyDown?.Invoke(sender, e); }
        internal void RaiseKeyPress(object sender, KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); }
        internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); }
        #endregion
    }

    /// <summary>Check box: a tick writes ValueChecked into the bound row, an untick ValueUnchecked.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public StyleIndeterminate NullStyle { get; set; }
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;

        internal override DataGridViewColumn CreateColumn() { return new DataGridViewCheckBoxColumn(); }
        /// <summary>
        /// A null value shows as unchecked whatever NullStyle holds; DevExpress shows it as a
        /// grayed, indeterminate box when NullStyle is Grayed.
        /// </summary>
        internal override object GetDisplayValue(object roValue) { return IsChecked(roValue); }

        /// <summary>True when the raw value equals ValueChecked (1, 1m, true and "1" all match 1); null is unchecked.</summary>
        internal bool IsChecked(object roValue)
        {
            if (roValue == null || roValue == DBNull.Value) return false;
            if (Equals(roValue, ValueChecked)) return true;
            try { return Convert.ToDecimal(roValue, CultureInfo.InvariantCulture) == Convert.ToDecimal(ValueChecked, CultureInfo.InvariantCulture); }
            catch { return string.Equals(Convert.ToString(roValue), Convert.ToString(ValueChecked), StringComparison.OrdinalIgnoreCase); }
        }
        internal object ValueFor(bool bChecked) { return bChecked ? ValueChecked : ValueUnchecked; }
        /// <summary>Raised by the host when the user ticks or unticks a cell.</summary>
        internal void RaiseCheckEvents(object sender)
        {
            CheckedChanged?.Invoke(sender, EventArgs.Empty);
            CheckStateChanged?.Invoke(sender, EventArgs.Empty);
            RaiseEditValueChanged(sender);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        readonly FormatInfo oDisplayFormat = new FormatInfo(), oEditFormat = new FormatInfo();
        readonly MaskProperties oMask = new MaskProperties();
        public FormatInfo DisplayFormat { get { return oDisplayFormat; } }
        public FormatInfo EditFormat { get { return oEditFormat; } }
        public MaskProperties Mask { get { return oMask; } }
        /// <summary>
        /// MaxLength, Mask and EditFormat are stored but ignored here; DevExpress limits typing to
        /// MaxLength and applies the mask while editing.
        /// </summary>
        public int MaxLength { get; set; }
        internal override object GetDisplayValue(object roValue) { return oDisplayFormat.Format(roValue); }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection oButtons = new EditorButtonCollection();
        public EditorButtonCollection Buttons { get { return oButtons; } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, EditorButton roButton) { ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(roButton)); }
        /// <summary>Width of the first button, drawn at the right of the cell of a plain button edit.</summary>
        internal const int ButtonWidth = 20;
        /// <summary>A plain button edit shows its first button; the popup and spin items derived from it show their text only.</summary>
        internal EditorButton ShownButton { get { return GetType() == typeof(RepositoryItemButtonEdit) && oButtons.oList.Count > 0 ? (EditorButton)oButtons.oList[0] : null; } }
        /// <summary>
        /// Only a plain button edit draws a button, and only its first; DevExpress draws every
        /// button in Buttons, including the drop-down buttons of combo and date editors.
        /// </summary>
        internal override DataGridViewColumn CreateColumn() { return ShownButton != null ? new DataGridViewTextBoxColumn { CellTemplate = new ButtonEditCell() } : base.CreateColumn(); }
    }

    /// <summary>A text cell with its editor's button ("...") drawn at its right edge.</summary>
    class ButtonEditCell : DataGridViewTextBoxCell
    {
        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates cellState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            Rectangle oButton = new Rectangle(cellBounds.Right - RepositoryItemButtonEdit.ButtonWidth - 1, cellBounds.Top + 1, RepositoryItemButtonEdit.ButtonWidth, cellBounds.Height - 3);
            ControlPaint.DrawButton(graphics, oButton, ButtonState.Normal);
            // The button always shows "..." whatever its Kind; DevExpress draws a drop-down arrow
            // for ButtonPredefines.Combo.
            TextRenderer.DrawText(graphics, "...", cellStyle.Font, oButton, SystemColors.ControlText);
        }
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        readonly AppearanceObject oAppearanceDropDown = new AppearanceObject();
        public AppearanceObject AppearanceDropDown { get { return oAppearanceDropDown; } }
        public Size PopupFormSize { get; set; }
        public bool PopupSizeable { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public bool AutoComplete { get; set; } = true;
    }

    /// <summary>Shows the Description of the item whose Value matches the raw value.</summary>
    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        readonly ImageComboBoxItemCollection oItems = new ImageComboBoxItemCollection();
        public ImageComboBoxItemCollection Items { get { return oItems; } }
        internal override object GetDisplayValue(object roValue)
        {
            string sValue = Convert.ToString(roValue, CultureInfo.InvariantCulture);
            foreach (ImageComboBoxItem oItem in oItems.oList)
                if (Equals(oItem.Value, roValue) || Convert.ToString(oItem.Value, CultureInfo.InvariantCulture) == sValue)
                    return oItem.Description;
            return base.GetDisplayValue(roValue);
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        readonly RepositoryItemTimeEdit oVistaTimeProperties = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get { return oVistaTimeProperties; } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        public decimal MaxValue { get; set; }
    }

    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        public DefaultBoolean AllowNullInput { get; set; }
        public string DisplayMember { get; set; } = "";
        public string NullText { get; set; } = "";
        public string ValueMember { get; set; } = "";
    }

    /// <summary>
    /// There is no display override, so the cell shows the raw value; DevExpress shows the
    /// DisplayMember field of the matching data-source row, or NullText for null.
    /// </summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        readonly LookUpColumnInfoCollection oColumns = new LookUpColumnInfoCollection();
        public LookUpColumnInfoCollection Columns { get { return oColumns; } }
        public int PopupWidth { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowHeader { get; set; }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; }
    }

    /// <summary>The editors a tree or grid owns.</summary>
    public class RepositoryItemCollection
    {
        internal readonly ArrayList oList = new ArrayList();
        public void AddRange(RepositoryItem[] roItems) { oList.AddRange(roItems); }
    }
}
