// frmSearchServer: the file-server picker that CommomSearch.Get_Servers opens (SERVER_MST: SERVER_ID,
// SERVER_DESC); SelectedServerID, when set, is focused on open. Select hands the server back in coDs.
using System;
using System.Collections.Generic;

namespace Search
{
    public class frmSearchServer : frmSelectMaster
    {
        #region Variables Declaration
        public int SelectedServerID = -1;
        #endregion

        #region Constructors
        public frmSearchServer(ref Shared.Tools roTools) : base(ref roTools)
        {
            Setup("Select server", "SERVER_ID", "SERVER_ID", "Server ID", "SERVER_DESC", "Description");
        }
        #endregion

        protected override void OnLoad(EventArgs e)
        {
            if (SelectedServerID > 0) sPreselect = SelectedServerID.ToString();
            base.OnLoad(e);
        }

        protected override string GetSQL(List<object> lValues)
        {
            return "SELECT SERVER_ID, SERVER_DESC FROM SERVER_MST WHERE 1 = 1" + Like(lValues, "CAST(SERVER_ID AS nvarchar)", txtCode.Text)
                + Like(lValues, "SERVER_DESC", txtDesc.Text) + " ORDER BY SERVER_ID";
        }
    }
}
