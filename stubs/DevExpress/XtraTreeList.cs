// Stand-in for the UI suite's DevExpress.XtraTreeList namespace (and .Data, .ViewInfo): the event, option,
// hit-test and selection types around TreeList. The TreeList control itself is in TreeList.cs.
using System;
using System.Collections;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode roNode) { Node = roNode; }
        public TreeListNode Node { get; }
    }
    /// <summary>
    /// These args carry only Node, while DevExpress's own add members such as CanFocus on
    /// BeforeFocusNodeEventArgs and Column and Value on CellValueChangedEventArgs, so a handler
    /// here cannot cancel focusing.
    /// </summary>
    public class BeforeFocusNodeEventArgs : NodeEventArgs { public BeforeFocusNodeEventArgs(TreeListNode roNode) : base(roNode) { } }
    public class CellValueChangedEventArgs : NodeEventArgs { public CellValueChangedEventArgs(TreeListNode roNode) : base(roNode) { } }
    public class FocusedNodeChangedEventArgs : NodeEventArgs { public FocusedNodeChangedEventArgs(TreeListNode roNode) : base(roNode) { } }
    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs { public GetCustomNodeCellStyleEventArgs(TreeListNode roNode) : base(roNode) { } }
    public class FocusedColumnChangedEventArgs : EventArgs { }

    public delegate void NodeEventHandler(object sender, NodeEventArgs e);
    public delegate void BeforeFocusNodeEventHandler(object sender, BeforeFocusNodeEventArgs e);
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);
    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>What lies under a point of the tree.</summary>
    public enum HitInfoType { None, Column, Cell }

    /// <summary>
    /// Holds only the hit kind, while DevExpress's TreeListHitInfo also gives the Node and Column
    /// under the point.
    /// </summary>
    public class TreeListHitInfo
    {
        internal TreeListHitInfo(HitInfoType eType) { HitInfoType = eType; }
        public HitInfoType HitInfoType { get; }
    }

    /// <summary>The selected nodes. Selection[i] throws when i is out of range; Clear() empties it and tells the tree.</summary>
    public class TreeListMultiSelection : CollectionBase
    {
        readonly TreeList oTree;
        int iCountBeforeClear;
        internal TreeListMultiSelection(TreeList roTree) { oTree = roTree; }
        public TreeListNode this[int iIndex] { get { return (TreeListNode)InnerList[iIndex]; } }
        internal bool Contains(TreeListNode roNode) { return InnerList.Contains(roNode); }
        internal ArrayList Items { get { return InnerList; } }
        protected override void OnClear() { iCountBeforeClear = InnerList.Count; }
        protected override void OnClearComplete() { if (iCountBeforeClear > 0) oTree.SelectionChangedByCode(); }
    }

    public class TreeListOptionsBehavior
    {
        internal TreeList oTree;
        bool bEditable = true;
        public bool Editable { get { return bEditable; } set { bEditable = value; oTree.LayoutChanged(); } }
    }

    public class TreeListOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        internal TreeList oTree;
        bool bMultiSelect;
        public bool MultiSelect { get { return bMultiSelect; } set { bMultiSelect = value; oTree.LayoutChanged(); } }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        internal TreeList oTree;
        bool bAutoWidth = true, bShowIndicator = true, bShowRoot = true;
        public bool AutoWidth { get { return bAutoWidth; } set { bAutoWidth = value; oTree.LayoutChanged(); } }
        public bool ShowIndicator { get { return bShowIndicator; } set { bShowIndicator = value; oTree.LayoutChanged(); } }
        public bool ShowRoot { get { return bShowRoot; } set { bShowRoot = value; oTree.LayoutChanged(); } }
        public bool ShowFocusedFrame { get; set; } = true;
    }

    public class TreeListAppearanceCollection
    {
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraTreeList.Data
{
    /// <summary>
    /// DevExpress's UnboundColumnType also has Decimal, DateTime, Boolean and Object.
    /// </summary>
    public enum UnboundColumnType { Bound, Integer, String }
}

namespace DevExpress.XtraTreeList.ViewInfo { internal static class NamespaceAnchor { } }
