/*
 * Fixed-size dialog with two resource-defined buttons; its Load handler currently does nothing.
 */
using System;
using System.Windows.Forms;
using Shared;

namespace Search
{
    public partial class frmSearchWF : Form
    {
        public frmSearchWF()
        {
            InitializeComponent();
        }

        private void frmSearchWF_Load(object sender, EventArgs e)
        {
        }
    }
}
