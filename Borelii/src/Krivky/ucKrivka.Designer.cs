namespace Borelii.Krivky {
    partial class ucKrivka {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            Alvovik.Resources.ResourcesMan.NewTranslationEvent -= new Alvovik.Resources.ResourcesMan.NewTranslationDelegate(ResourcesMan_NewTranslationEvent);
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucKrivka));
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkLog10 = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Cursor = System.Windows.Forms.Cursors.Cross;
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            this.panel1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseClick);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            // 
            // chkLog10
            // 
            resources.ApplyResources(this.chkLog10, "chkLog10");
            this.chkLog10.Checked = true;
            this.chkLog10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkLog10.Name = "chkLog10";
            this.chkLog10.UseVisualStyleBackColor = true;
            this.chkLog10.CheckedChanged += new System.EventHandler(this.chkLog10_CheckedChanged);
            // 
            // ucKrivka
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.chkLog10);
            this.Controls.Add(this.panel1);
            this.Name = "ucKrivka";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.CheckBox chkLog10;
    }
}
