namespace VC3PLUS
{
    partial class ValveManifoldSetting
    {
        private System.Windows.Forms.Label labelValves;
        private System.Windows.Forms.ComboBox comboValves;
        private System.Windows.Forms.Label labelRestart;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelValves = new System.Windows.Forms.Label();
            this.comboValves = new System.Windows.Forms.ComboBox();
            this.labelRestart = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelValves
            // 
            this.labelValves.AutoSize = true;
            this.labelValves.Location = new System.Drawing.Point(12, 16);
            this.labelValves.Name = "labelValves";
            this.labelValves.Text = "Valves on the manifold";
            // 
            // comboValves
            // 
            this.comboValves.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboValves.Items.AddRange(new object[] {
            "4",
            "6",
            "8"});
            this.comboValves.Location = new System.Drawing.Point(150, 13);
            this.comboValves.Name = "comboValves";
            this.comboValves.Size = new System.Drawing.Size(90, 21);
            this.comboValves.TabIndex = 0;
            // 
            // labelRestart
            // 
            this.labelRestart.Location = new System.Drawing.Point(12, 44);
            this.labelRestart.Name = "labelRestart";
            this.labelRestart.Size = new System.Drawing.Size(232, 30);
            this.labelRestart.Text = "The new valve count shows at the next start of the program.";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(84, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(165, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // ValveManifoldSetting
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(256, 116);
            this.Controls.Add(this.labelValves);
            this.Controls.Add(this.comboValves);
            this.Controls.Add(this.labelRestart);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ValveManifoldSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Valve Manifold Setting";
            this.VisibleChanged += new System.EventHandler(this.ValveManifoldSetting_VisibleChanged);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
