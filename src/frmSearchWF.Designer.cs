using System.Windows.Forms;

namespace Search
{
    partial class frmSearchWF
    {
        private System.ComponentModel.IContainer components = null;

        private Button button1;
        private Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSearchWF));
            button1 = new Button();
            button2 = new Button();
            SuspendLayout();
            // 
            // button1
            // 
            resources.ApplyResources(button1, "button1");
            button1.Name = "button1";
            // 
            // button2
            // 
            resources.ApplyResources(button2, "button2");
            button2.Name = "button2";
            // 
            // frmSearchWF
            // 
            resources.ApplyResources(this, "$this");
            Controls.Add(button1);
            Controls.Add(button2);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmSearchWF";
            ShowInTaskbar = false;
            Load += frmSearchWF_Load;
            ResumeLayout(false);
        }
    }
}
