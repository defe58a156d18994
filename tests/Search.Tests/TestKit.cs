using System;
using System.Data;
using System.Data.Common;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Search.Tests
{
    /// <summary>The test database (the SQL Server stand-in's factory and setting) and its rows.</summary>
    public static class Db
    {
        public static Shared.Tools NewTools(string sLogin = "admin")
        {
            return new Shared.Tools(SqlServer.SqlServerFactory.Instance, SqlServer.SqlServerFactory.ConnectionString, sLogin);
        }

        /// <summary>Runs one statement with @p0, @p1 … bound to the values.</summary>
        public static void Exec(string sSQL, params object[] aoValues)
        {
            using (DbConnection oCon = SqlServer.SqlServerFactory.Instance.CreateConnection())
            {
                oCon.ConnectionString = SqlServer.SqlServerFactory.ConnectionString;
                oCon.Open();
                using (DbCommand oCmd = oCon.CreateCommand())
                {
                    oCmd.CommandText = sSQL;
                    for (int i = 0; i < aoValues.Length; i++)
                    {
                        DbParameter oPar = oCmd.CreateParameter();
                        oPar.ParameterName = "@p" + i;
                        oPar.Value = aoValues[i] ?? DBNull.Value;
                        oCmd.Parameters.Add(oPar);
                    }
                    oCmd.ExecuteNonQuery();
                }
            }
        }
    }

    /// <summary>What the tests read from the rows handed back.</summary>
    public static class Result
    {
        /// <summary>The field of the table's current rows (those meeting the filter), sorted and comma-joined; "" for no table.</summary>
        public static string Col(DataSet oDs, string sField, string sFilter = null, int iTable = 0)
        {
            if (oDs == null || oDs.Tables.Count <= iTable) return "";
            return string.Join(",", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.OrderBy(
                System.Linq.Enumerable.Select(oDs.Tables[iTable].Select(sFilter), r => Convert.ToString(r[sField])), x => x, StringComparer.Ordinal)));
        }
    }

    /// <summary>Drives a modal dialog: waits on Application.Idle for the form, then runs the test's steps on it.</summary>
    public static class Dialog
    {
        /// <summary>Runs drive on the first visible form of type T once the UI is idle; the job's call then returns.
        /// A form still open after the steps (or after 30 s) is closed, and an exception in the steps is rethrown by Check.</summary>
        public static void When<T>(Action<T> drive) where T : Form
        {
            EventHandler oIdle = null;
            DateTime dtStart = DateTime.Now;
            oIdle = delegate
            {
                T oForm = null;
                foreach (Form f in Application.OpenForms)
                    if (f is T && f.Visible) { oForm = (T)f; break; }
                if (oForm == null)
                {
                    if ((DateTime.Now - dtStart).TotalSeconds > 30) Application.Idle -= oIdle;
                    return;
                }
                Application.Idle -= oIdle;
                try { drive(oForm); }
                catch (Exception ex) { oError = ex; }
                if (oForm.Visible && oForm.Modal) oForm.Hide();
            };
            oError = null;
            Application.Idle += oIdle;
            if (!bWatching) { bWatching = true; Application.Idle += CloseMessageBoxes; }
        }

        private static bool bWatching;

        /// <summary>When a test sets this list, message boxes are expected: their texts are kept here instead of reported.</summary>
        public static System.Collections.Generic.List<string> Messages;

        /// <summary>A message box shown while a dialog is driven is closed and reported by Check (its text as the error).</summary>
        private static void CloseMessageBoxes(object sender, EventArgs e)
        {
            foreach (Form f in Application.OpenForms)
                if (f.GetType().Name == "MessageBoxForm" && f.Visible)
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    string sText = fi != null ? Convert.ToString(fi.GetValue(f)) : f.Text;
                    if (Messages != null) Messages.Add(sText);
                    else if (oError == null) oError = new Exception("message box: " + sText);
                    f.Close();
                    return;
                }
        }

        private static Exception oError;

        /// <summary>Rethrows what went wrong while driving the dialog.</summary>
        public static void Check()
        {
            Exception ex = oError;
            oError = null;
            if (ex != null) throw new Exception("while driving the dialog: " + ex.Message, ex);
        }

        /// <summary>A field of the form (its controls are private), by name.</summary>
        public static TField Field<TField>(object oForm, string sName)
        {
            for (Type t = oForm.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(sName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (fi != null) return (TField)fi.GetValue(oForm);
            }
            throw new MissingFieldException(oForm.GetType().Name, sName);
        }

        /// <summary>Types into a text box or a tool strip box (combo, text).</summary>
        public static void Type(object oForm, string sControl, string sText)
        {
            object o = Field<object>(oForm, sControl);
            if (o is ToolStripItem) ((ToolStripItem)o).Text = sText;
            else ((Control)o).Text = sText;
            Application.DoEvents();
        }

        /// <summary>Focuses and selects the tree node / grid row whose field holds the value, as a click on it does;
        /// bAdd adds it to the selection as a Ctrl+click does.</summary>
        public static void Pick(object oForm, string sTree, string sField, object oValue, bool bAdd = false)
        {
            object oHost = Field<object>(oForm, sTree);
            if (oHost is DevExpress.XtraGrid.GridControl)
            {
                DataGridView oDgv = Field<DataGridView>(oHost, "oDgv");
                DataGridViewRow oRow = GridRow(oDgv, sField, oValue);
                if (!bAdd) oDgv.ClearSelection();
                oDgv.CurrentCell = oRow.Cells[FirstShown(oDgv)];
                oRow.Selected = true;
                Application.DoEvents();
                return;
            }
            DevExpress.XtraTreeList.TreeList oTree = (DevExpress.XtraTreeList.TreeList)oHost;
            DevExpress.XtraTreeList.Nodes.TreeListNode oNode = Node(oTree, sField, oValue);
            if (!bAdd || !oTree.OptionsSelection.MultiSelect) oTree.FocusedNode = oNode;
            oNode.Selected = true;
            Application.DoEvents();
        }

        /// <summary>Clicks the check-box cell (column of sCheckField) of the node / row whose sField holds the value.</summary>
        public static void Tick(object oForm, string sTree, string sField, object oValue, string sCheckField)
        {
            ClickCell(oForm, sTree, sField, oValue, sCheckField, false);
        }

        /// <summary>Clicks the button drawn at the right of the tree's button-edit cell (column of sButtonField).</summary>
        public static void ClickButton(object oForm, string sTree, string sField, object oValue, string sButtonField)
        {
            ClickCell(oForm, sTree, sField, oValue, sButtonField, true);
        }

        /// <summary>Clicks the middle of the cell (column of sColumnField) of the node / row whose sField holds the value, or its right edge.</summary>
        public static void ClickCell(object oForm, string sTree, string sField, object oValue, string sColumnField, bool bAtRight = false)
        {
            object oHost = Field<object>(oForm, sTree);
            DataGridView oDgv;
            int iRow;
            if (oHost is DevExpress.XtraGrid.GridControl)
            {
                oDgv = Field<DataGridView>(oHost, "oDgv");
                iRow = GridRow(oDgv, sField, oValue).Index;
            }
            else
            {
                DevExpress.XtraTreeList.TreeList oTree = (DevExpress.XtraTreeList.TreeList)oHost;
                oDgv = Field<DataGridView>(oTree, "oGrid");
                iRow = Field<System.Collections.IList>(oTree, "lShown").IndexOf(Node(oTree, sField, oValue));
            }
            int iCol = ColumnIndex(oDgv, sColumnField);
            System.Drawing.Rectangle oCell = oDgv.GetCellDisplayRectangle(iCol, iRow, false);
            IntPtr ipAt = (IntPtr)(((oCell.Top + oCell.Height / 2) << 16) | (bAtRight ? oCell.Right - 8 : oCell.Left + oCell.Width / 2));
            oDgv.Focus(); // as the window system does on a click
            Mouse(oDgv, 0x201, ipAt);
            Mouse(oDgv, 0x202, ipAt);
            Application.DoEvents();
        }

        /// <summary>Whether the grid's check-box cell of the row whose sField holds the value is drawn ticked (Mono paints the state its cell's GetCurrentValue gives).</summary>
        public static bool DrawnTicked(object oForm, string sGrid, string sField, object oValue, string sCheckField)
        {
            DataGridView oDgv = Field<DataGridView>(Field<object>(oForm, sGrid), "oDgv");
            DataGridViewCell oCell = GridRow(oDgv, sField, oValue).Cells[ColumnIndex(oDgv, sCheckField)];
            return Equals(typeof(DataGridViewCheckBoxCell).GetMethod("GetCurrentValue", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oCell, null), CheckState.Checked);
        }

        /// <summary>Types the digits, then presses Enter, into the control that has the keyboard focus: each key goes down and up
        /// (WM_KEYDOWN 0x100, WM_KEYUP 0x101) as the message loop takes a key from the window system: pre-processed by the
        /// control (input and dialog keys), then, unless that used it up, posted to be translated (WM_CHAR) and dispatched.</summary>
        public static void TypeEnter(string sDigits)
        {
            foreach (char c in sDigits + "\r") { Key(0x100, c); Key(0x101, c); }
        }

        private static void Key(int iMsg, int iKey)
        {
            Type tXplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI"), tMsg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            IntPtr ipFocus = (IntPtr)tXplat.GetMethod("GetFocus", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null);
            Message oMsg = Message.Create(ipFocus, iMsg, (IntPtr)iKey, (IntPtr)1);
            if (Control.FromHandle(ipFocus).PreProcessControlMessage(ref oMsg) != PreProcessControlState.MessageProcessed)
                tXplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), tMsg, typeof(IntPtr), typeof(IntPtr) }, null)
                    .Invoke(null, new object[] { ipFocus, Enum.ToObject(tMsg, iMsg), (IntPtr)iKey, (IntPtr)1 });
            Application.DoEvents();
        }

        /// <summary>A mouse button message as the window system sends it (WM_LBUTTONDOWN 0x201 / WM_LBUTTONUP 0x202 at client x, y).</summary>
        private static void Mouse(Control oControl, int iMsg, IntPtr ipAt)
        {
            object oMsg = Message.Create(oControl.Handle, iMsg, (IntPtr)(iMsg == 0x201 ? 1 : 0), ipAt);
            typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(oControl, new object[] { oMsg });
        }

        /// <summary>Answers the form's file dialog, once it shows, with the path typed into its file name box, then Open
        /// (half a second after the call, so that Mono's dialog has finished filling its file view).</summary>
        public static void PickFile(object oForm, string sDialog, string sPath)
        {
            FileDialog oDialog = Field<FileDialog>(oForm, sDialog);
            ComboBox oName = Field<ComboBox>(oDialog, "fileNameComboBox");
            Timer oTimer = new Timer { Interval = 500 };
            oTimer.Tick += delegate
            {
                if (!oName.Visible) return;
                oTimer.Dispose();
                oName.Text = sPath;
                Field<Button>(oDialog, "openSaveButton").PerformClick();
            };
            oTimer.Start();
        }

        /// <summary>Clicks the header of the grid's column of that field (sorts by it, then the other way).</summary>
        public static void ClickHeader(object oForm, string sGrid, string sField)
        {
            DataGridView oDgv = Field<DataGridView>(Field<object>(oForm, sGrid), "oDgv");
            MouseClick(oDgv, "OnColumnHeaderMouseClick", ColumnIndex(oDgv, sField), -1);
        }

        private static void MouseClick(DataGridView oDgv, string sHandler, int iCol, int iRow)
        {
            typeof(DataGridView).GetMethod(sHandler, BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(oDgv, new object[] { new DataGridViewCellMouseEventArgs(iCol, iRow, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
            Application.DoEvents();
        }

        private static int ColumnIndex(DataGridView oDgv, string sField)
        {
            foreach (DataGridViewColumn oCol in oDgv.Columns)
            {
                object oTag = oCol.Tag;
                string sColField = oTag is DevExpress.XtraGrid.Columns.GridColumn ? ((DevExpress.XtraGrid.Columns.GridColumn)oTag).FieldName
                                 : oTag is DevExpress.XtraTreeList.Columns.TreeListColumn ? ((DevExpress.XtraTreeList.Columns.TreeListColumn)oTag).FieldName : null;
                if (oCol.Visible && string.Equals(sColField, sField, StringComparison.OrdinalIgnoreCase)) return oCol.Index;
            }
            throw new ArgumentException("no shown column " + sField);
        }

        private static DevExpress.XtraTreeList.Nodes.TreeListNode Node(DevExpress.XtraTreeList.TreeList oTree, string sField, object oValue)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oNode in Nodes(oTree.Nodes))
                if (string.Equals(Convert.ToString(oNode[sField]), Convert.ToString(oValue), StringComparison.OrdinalIgnoreCase)) return oNode;
            throw new ArgumentException("no node with " + sField + " = " + oValue);
        }

        private static DataGridViewRow GridRow(DataGridView oDgv, string sField, object oValue)
        {
            foreach (DataGridViewRow oRow in oDgv.Rows)
            {
                DataRow oDr = oRow.Tag as DataRow;
                if (oDr != null && string.Equals(Convert.ToString(oDr[sField]), Convert.ToString(oValue), StringComparison.OrdinalIgnoreCase)) return oRow;
            }
            throw new ArgumentException("no row with " + sField + " = " + oValue);
        }

        private static int FirstShown(DataGridView oDgv)
        {
            foreach (DataGridViewColumn oCol in oDgv.Columns) if (oCol.Visible) return oCol.Index;
            return 0;
        }

        /// <summary>The rows a grid (GridControl) or tree shows, in display order (group rows left out).</summary>
        public static int Shown(object oForm, string sTree)
        {
            object oHost = Field<object>(oForm, sTree);
            if (oHost is DevExpress.XtraTreeList.TreeList) return Field<System.Collections.IList>(oHost, "lShown").Count;
            int iCount = 0;
            foreach (DataGridViewRow oRow in Field<DataGridView>(oHost, "oDgv").Rows) if (oRow.Tag is DataRow) iCount++;
            return iCount;
        }

        private static System.Collections.Generic.IEnumerable<DevExpress.XtraTreeList.Nodes.TreeListNode> Nodes(DevExpress.XtraTreeList.Nodes.TreeListNodes oNodes)
        {
            foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oNode in oNodes)
            {
                yield return oNode;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode oChild in Nodes(Field<DevExpress.XtraTreeList.Nodes.TreeListNodes>(oNode, "oChildren"))) yield return oChild;
            }
        }

        /// <summary>Presses a button or tool strip button of the form (as a user can: not on a disabled form).</summary>
        public static void Click(object oForm, string sButton)
        {
            if (!((Control)oForm).Enabled) throw new InvalidOperationException(sButton + " pressed on a disabled form");
            object o = Field<object>(oForm, sButton);
            if (o is ToolStripItem) ((ToolStripItem)o).PerformClick();
            else ((Button)o).PerformClick();
            Application.DoEvents();
        }
    }
}
