/*
 * Declares two enums nested in the transmittal search form: a private search mode with Normal and
 * Advanced values, and a public four-value status type.
 */
using System.Windows.Forms;




using System.Data.SqlClient;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

using DevExpress.XtraGrid.Views.Grid;

using DevExpress.XtraGrid.Views.Layout;

using DevExpress.XtraGrid.Columns;

using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Card;

using DevExpress.XtraGrid.Repository;

namespace Search
{
	public partial class frmSearchTransmittal : System.Windows.Forms.Form
	{
		#region Enumerators

        private enum SearchType { Normal, Advanced}
        public enum Status { NotReleased, Released, Acknowledged, Deleted }

		#endregion
	}
}
