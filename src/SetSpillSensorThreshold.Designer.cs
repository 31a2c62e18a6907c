namespace VC3PLUS
{
    partial class SetSpillSensorThreshold
    {
        private System.Windows.Forms.Label labelThreshold;
        private System.Windows.Forms.NumericUpDown upDownThreshold;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelThreshold = new System.Windows.Forms.Label();
            this.upDownThreshold = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.upDownThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // labelThreshold
            // 
            this.labelThreshold.AutoSize = true;
            this.labelThreshold.Location = new System.Drawing.Point(12, 16);
            this.labelThreshold.Name = "labelThreshold";
            this.labelThreshold.Text = "Threshold (0 to 255)";
            // 
            // upDownThreshold
            // 
            this.upDownThreshold.Location = new System.Drawing.Point(150, 14);
            this.upDownThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.upDownThreshold.Name = "upDownThreshold";
            this.upDownThreshold.Size = new System.Drawing.Size(90, 20);
            this.upDownThreshold.TabIndex = 0;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(84, 50);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(165, 50);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Cancel";
            // 
            // SetSpillSensorThreshold
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(256, 86);
            this.Controls.Add(this.labelThreshold);
            this.Controls.Add(this.upDownThreshold);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetSpillSensorThreshold";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Set Spill Sensor Threshold";
            this.VisibleChanged += new System.EventHandler(this.SetSpillSensorThreshold_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.upDownThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
