/*
 * Lists the values for one class and characteristic pair in a tree list and hands the row the user
 * picks back through coDs. On load and on Clear, LoadLov queries CUSTOM_LOV_MSTR through
 * oTools.GetData into oDs and binds its first table to the tree. Select copies the chosen row into
 * an empty copy of that schema and hides the form so the caller can read coDs.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Shared;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList;
using DevExpress.XtraEditors.Repository;
namespace Search
{
    public partial class _frmSearchLOV : Form
    {
        #region Varlist

        private int irch;
        
        public string LovValue
        {
            get { return sLovValue; }
            set { sLovValue = value; }
        }
        string sLovValue = string.Empty;
        /// <summary>
        /// Rebuilt on every Select press; it holds at most one row afterwards, or none if nothing
        /// was selected.
        /// </summary>
        public DataSet coDs = new DataSet();
        Tools oTools;

        int? iClassId = null;
        int? iCharId = null;
        DataSet oDs = new DataSet();
        int? iLovType = null;
        #endregion

        #region Constructor
        public _frmSearchLOV(ref Tools roTools)
        {
            InitializeComponent();
            oTools = roTools;
        }

        public _frmSearchLOV(ref Tools roTools, int? viClassID, int? viCharId)
        {
            InitializeComponent();
            oTools = roTools;
            iClassId = viClassID;
            iCharId = viCharId;
        }

        public _frmSearchLOV(ref Tools roTools, int? viClassID, int? viCharId, int? viLovType)
        {
            InitializeComponent();
            oTools = roTools;
            iClassId = viClassID;
            iCharId = viCharId;
            iLovType = viLovType;

        }
        #endregion

        #region Methods
        private int LoadLov(int iClassId, int iChatId, ref string sErr)
        {
            int ir = -1;
            string sQuery = string.Empty;
            string[] asQuery = new string[1] { "*, SELECT * FROM CUSTOM_LOV_MSTR " + " WHERE CLASS_ID = " + iClassId.ToString()+ " And CHAR_ID = " + iCharId.ToString()};
            ir = oTools.GetData(oTools.Native, asQuery, ref oDs, ref sErr);
            // Only -1 is treated as failure, leaving the tree unbound; any other result binds the
            // data and returns 1.
            if (ir != -1)
            {
                oDs.Tables[0].PrimaryKey = new DataColumn[1] { oDs.Tables[0].Columns["LOV_ID"] };                
                xtlLOVSelect.DataSource = oDs.Tables[0].DefaultView;
                xtlLOVSelect.KeyFieldName = "LOV_Id";
                if (xtlLOVSelect.Nodes.Count > 0)
                {
                    // Preselecting the first node lets Select work without the user clicking a row
                    // first.
                    xtlLOVSelect.Nodes.FirstNode.Selected = true;
                }
                return 1;
            }
            else
                return -1;
        }

        private void SelectLOV()
        {
            try
            {
                // Clone copies the schema only, so coDs starts with no rows.
                coDs = oDs.Clone();
                if ((xtlLOVSelect.Selection).Count == 0)
                    return;
                // The row is looked up again by description, with single quotes doubled so a value
                // like O'Neil stays a valid filter; if descriptions repeat, the first match wins.
                DataRow[] dr = oDs.Tables[0].Select("LOV_DESCRIPTION ='" + xtlLOVSelect.Selection[0]["LOV_DESCRIPTION"].ToString().Replace("'", "''") + "'");
                if (dr.Length != 0)
                {
                    DataRow drData = coDs.Tables[0].NewRow();
                    // Source columns 0, 3 and 4 are read by position, so the query's column order
                    // must keep these positions.
                    drData[0] = dr[0].ItemArray[0].ToString();
                    drData["LOV_VALUE"] = dr[0].ItemArray[3].ToString();
                    drData["LOV_DESCRIPTION"] = dr[0].ItemArray[4].ToString();


                    coDs.Tables[0].Rows.Add(drData);
                    coDs.AcceptChanges();
                }

                // Hiding instead of closing keeps the form alive for the caller to read coDs.
                this.Hide();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, oTools.ApplicationName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                try
                {
                    // Logging sits in its own try so a logging failure cannot escape the handler.
                    oTools.ErrorLog(ex.ToString(), ex.Message, "", this.Name, "Search");
                }
                catch
                {
                }
            }
        }
        #endregion

        private void frmSearchLOV_Load(object sender, EventArgs e)
        {
            string serr = string.Empty;
            try
            {
                // With the one-argument constructor both ids are null, so .Value throws here and
                // the catch leaves the tree empty.
                LoadLov(iClassId.Value,iCharId.Value, ref serr);
            }
            catch
            {
            }

        }

        private void tslSelect_Click(object sender, EventArgs e)
        {
            SelectLOV();
        }

        private void tslClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void tslClear_Click(object sender, EventArgs e)
        {
            string serr = string.Empty;
            try
            {
                // Clear re-queries the database and rebinds the tree, which moves the selection
                // back to the first node.
                LoadLov(iClassId.Value,iCharId.Value, ref serr);
            }
            catch
            {
            }
        }





    }
}
