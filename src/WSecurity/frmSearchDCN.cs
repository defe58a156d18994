// Stands in for the product's WSecurity.frmSearchDCN: the DCN search dialog. It is the library's own
// DCN search (Search._frmSrchDCN: criteria, tree of DCN_MST rows, coDs = the picked rows, null on
// Close) with the choice of one or several rows. Its hidden "DCN" link, which opens this dialog from
// _frmSrchDCN, is switched off here so the dialog never opens itself.
using System.Windows.Forms;
using DevExpress.XtraTreeList;

namespace WSecurity
{
    public class frmSearchDCN : Search._frmSrchDCN
    {
        #region Constructor
        public frmSearchDCN(ref Shared.Tools roTools) : this(ref roTools, true)
        {
        }

        public frmSearchDCN(ref Shared.Tools roTools, bool bMultiple) : base(ref roTools)
        {
            foreach (Control oControl in Controls.Find("xtlDCNSearch", true))
                ((TreeList)oControl).OptionsSelection.MultiSelect = bMultiple;
            foreach (Control oControl in Controls.Find("linkLabel1", true))
                oControl.Enabled = oControl.Visible = false;
        }
        #endregion
    }
}
