// Stand-in for the UI suite's DevExpress.XtraEditors.Controls and .Mask namespaces (editor buttons, image
// combo items, lookup columns, enums), and the empty editor namespaces the callers name in using lines.
using System;
using System.Collections;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Combo, Ellipsis }
    public enum ShowDropDown { Never }
    /// <summary>How a null value shows in a check box; both show as unchecked here.</summary>
    public enum StyleIndeterminate { Grayed, Unchecked }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines eKind) { Kind = eKind; }
        internal ButtonPredefines Kind;
    }

    public class EditorButtonCollection
    {
        internal readonly ArrayList oList = new ArrayList();
        public void AddRange(EditorButton[] roButtons) { oList.AddRange(roButtons); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton roButton) { Button = roButton; }
        internal EditorButton Button;
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>One code→text pair of an image combo box: Value in the data shows as Description.</summary>
    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string sDescription, object oValue, int iImageIndex)
        { Description = sDescription; Value = oValue; }
        internal string Description;
        internal object Value;
    }

    public class ImageComboBoxItemCollection
    {
        internal readonly ArrayList oList = new ArrayList();
        public void AddRange(ImageComboBoxItem[] roItems) { oList.AddRange(roItems); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string sFieldName, string sCaption) { FieldName = sFieldName; Caption = sCaption; }
        internal string FieldName, Caption;
    }

    public class LookUpColumnInfoCollection
    {
        internal readonly ArrayList oList = new ArrayList();
        public void AddRange(LookUpColumnInfo[] roColumns) { oList.AddRange(roColumns); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
    }
}

namespace DevExpress.XtraEditors { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.Container { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraEditors.ViewInfo { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraPrinting { internal static class NamespaceAnchor { } }
