// frmOtherunit: the other-unit (third-party origin) picker that CommomSearch.Get_OtherUnit opens. It is
// frmSelectOrigin (the origin picker over customers, vendors, other units and disciplines) showing the other
// units (OTHUNIT_HDR_MSTR, ORIGIN 2) only, under the names the facade uses; with origin administration on
// (iEnableOriginAdministration > 0, login not ADMIN) only the units USER_ORIGIN_MAP gives the login are listed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Search
{
    public class frmOtherunit : frmSelectOrigin
    {
        #region Variables Declaration
        private Shared.Tools oToolsUnit;
        public int iEnableOriginAdministration = -1;
        #endregion

        #region Constructors
        public frmOtherunit(ref Shared.Tools roTools) : base(ref roTools)
        {
            oToolsUnit = roTools;
            this.Name = "frmOtherunit";
            this.Text = "Select other unit";
        }
        #endregion

        /// <summary>The picked unit (ORIGIN_ID, ORIGIN_CODE, ORIGIN_NAME, ORIGIN 2, …); empty (no table) until Select.</summary>
        public DataSet coDs
        {
            get { return oDsSelected; }
        }

        #region Events
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            string sErr = string.Empty;
            DataSet oDs = null;
            try
            {
                Control[] aoGrid = this.Controls.Find("grdOrigin", true);
                DataTable oDt = aoGrid.Length > 0 ? ((DevExpress.XtraGrid.GridControl)aoGrid[0]).DataSource as DataTable : null;
                if (oDt == null) return;
                List<DataRow> lDrop = new List<DataRow>(oDt.Select("ORIGIN <> 2"));
                if (iEnableOriginAdministration > 0 && oToolsUnit.LoginName.ToUpper() != "ADMIN")
                {
                    if (oToolsUnit.GetData("SELECT ORIGIN_ID FROM USER_ORIGIN_MAP WHERE LOGIN_NAME = @p0", new object[] { oToolsUnit.LoginName }, ref oDs, ref sErr) != 1)
                        throw new Exception(sErr);
                    List<string> lIds = new List<string>();
                    foreach (DataRow oDr in oDs.Tables[0].Rows) lIds.Add(Convert.ToInt32(oDr[0]).ToString());
                    lDrop.AddRange(oDt.Select("ORIGIN = 2" + (lIds.Count > 0 ? " AND ORIGIN_ID NOT IN (" + string.Join(",", lIds) + ")" : "")));
                }
                foreach (DataRow oDr in lDrop) oDt.Rows.Remove(oDr);
                oDt.AcceptChanges();
                // One type is left, so its group is shown open.
                DevExpress.XtraGrid.Views.Grid.GridView oGv = ((DevExpress.XtraGrid.GridControl)aoGrid[0]).MainView as DevExpress.XtraGrid.Views.Grid.GridView;
                if (oGv != null) oGv.ExpandAllGroups();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oToolsUnit.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                try { oToolsUnit.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search"); }
                catch { }
            }
        }
        #endregion
    }
}
