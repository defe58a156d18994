// Stand-in for the UI suite's grid control (DevExpress.XtraGrid), written from the callers in src/: a
// plain Control hosting a DataGridView that its MainView (a GridView) fills; DataSource, MainView,
// FocusedView/DefaultView, the designer collections, and the mouse events raised on the control and view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    #region GridControl
    public class GridControl : Control, ISupportInitialize
    {
        internal readonly DataGridView oDgv;
        internal int iInit;
        private object oDataSource;
        private BaseView oMainView;

        public GridControl()
        {
            oDgv = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToResizeRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersWidth = 22, BackgroundColor = SystemColors.Window,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, StandardTab = true
            };
            Controls.Add(oDgv);
            oDgv.CurrentCellChanged += (s, e) => { if (View != null) View.Dgv_CurrentCellChanged(); };
            oDgv.CellValueChanged += (s, e) => { if (View != null) View.Dgv_CellValueChanged(e); };
            oDgv.CellBeginEdit += (s, e) => { if (View != null) View.Dgv_CellBeginEdit(e); };
            oDgv.CellMouseClick += (s, e) => { if (View != null) View.Dgv_CellMouseClick(e); };
            oDgv.EditingControlShowing += (s, e) => { if (View != null) View.Dgv_EditingControlShowing(e); };
            oDgv.CellMouseDoubleClick += (s, e) => { if (View != null) View.Dgv_CellMouseDoubleClick(e); };
            oDgv.ColumnHeaderMouseClick += (s, e) => { if (View != null) View.Dgv_ColumnHeaderMouseClick(e); };
            oDgv.ColumnWidthChanged += (s, e) => { if (View != null) View.Dgv_ColumnLayoutChanged(); };
            oDgv.ColumnDisplayIndexChanged += (s, e) => { if (View != null) View.Dgv_ColumnLayoutChanged(); };
            oDgv.CellPainting += (s, e) => { if (View != null) View.Dgv_CellPainting(e); };
            oDgv.RowPostPaint += (s, e) => { if (View != null) View.Dgv_RowPostPaint(e); };
            oDgv.HandleCreated += (s, e) => { if (View != null) View.Dgv_HandleCreated(); };
            oDgv.DataError += (s, e) => { e.ThrowException = false; };
            oDgv.MouseDown += (s, e) => OnMouseDown(e);
            oDgv.MouseUp += (s, e) => OnMouseUp(e);
            oDgv.MouseClick += (s, e) => { if (oMainView != null) oMainView.RaiseClick(e); OnMouseClick(e); };
            oDgv.MouseDoubleClick += (s, e) => { if (oMainView != null) oMainView.RaiseDoubleClick(e); OnMouseDoubleClick(e); };
            oDgv.Click += (s, e) => OnClick(e);
            oDgv.DoubleClick += (s, e) => OnDoubleClick(e);
            oDgv.KeyDown += (s, e) => { if (View != null) View.Dgv_KeyDown(e); OnKeyDown(e); };
        }

        private GridView View { get { return oMainView as GridView; } }

        /// <summary>DataView, DataTable or null; read back as assigned. The same object again changes nothing.</summary>
        public object DataSource
        {
            get { return oDataSource; }
            set
            {
                if (ReferenceEquals(value, oDataSource)) return;
                oDataSource = value;
                if (oMainView != null) oMainView.SetDataSource(value);
            }
        }

        public BaseView MainView
        {
            get { return oMainView; }
            set
            {
                oMainView = value;
                if (value == null) return;
                value.oGrid = this;
                if (oDataSource != null) value.SetDataSource(oDataSource);
            }
        }

        public BaseView DefaultView { get { return oMainView; } }
        /// <summary>
        /// Always the main view in this stub; in DevExpress, a master-detail grid gives the detail
        /// view that has focus.
        /// </summary>
        public BaseView FocusedView { get { return oMainView; } }
        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelNode LevelTree { get; } = new GridLevelNode();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public void BeginInit() { iInit++; }

        public void EndInit()
        {
            if (iInit > 0) iInit--;
            if (iInit == 0 && oMainView != null) oMainView.RefreshDisplay();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (oMainView != null) oMainView.RefreshDisplay();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            oDgv.Font = Font;
        }
    }
    #endregion

    #region Designer collections
    /// <summary>The grid's navigator bar (never shown; only its Margin is set).</summary>
    public class ControlNavigator : Control { }

    public class ViewRepositoryCollection
    {
        private readonly List<BaseView> lstViews = new List<BaseView>();
        public void AddRange(BaseView[] aViews) { lstViews.AddRange(aViews); }
    }

    /// <summary>Master-detail level declaration; the stand-in shows the main level only.</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection
    {
        private readonly List<GridLevelNode> lstNodes = new List<GridLevelNode>();
        public void AddRange(GridLevelNode[] aNodes) { lstNodes.AddRange(aNodes); }
    }

    public class GridSummaryItem
    {
        internal SummaryItemType SummaryType;
        internal string FieldName, DisplayFormat;
    }

    /// <summary>A summary shown in each group row ({2} of GroupFormat); Count gives the rows of the group.</summary>
    public class GridGroupSummaryItem : GridSummaryItem
    {
        /// <summary>
        /// The column argument is dropped here, while DevExpress keeps it as the column under which
        /// the summary shows in the group row.
        /// </summary>
        public GridGroupSummaryItem(SummaryItemType eSummaryType, string sFieldName, GridColumn oShowInColumn, string sDisplayFormat)
        {
            SummaryType = eSummaryType; FieldName = sFieldName; DisplayFormat = sDisplayFormat;
        }
    }

    public class GridGroupSummaryItemCollection
    {
        internal readonly List<GridGroupSummaryItem> lstItems = new List<GridGroupSummaryItem>();
        public void AddRange(GridSummaryItem[] aItems) { foreach (GridSummaryItem oItem in aItems) if (oItem is GridGroupSummaryItem) lstItems.Add((GridGroupSummaryItem)oItem); }
    }
    #endregion
}

// Namespaces the callers import without using a type from them.
namespace DevExpress.XtraGrid.Blending { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Menu { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Repository { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.BandedGrid { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Card { internal static class NamespaceAnchor { } }
namespace DevExpress.XtraGrid.Views.Layout { internal static class NamespaceAnchor { } }
