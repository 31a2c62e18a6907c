namespace VC3PLUS
{
    partial class DeleteGridRows
    {
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.NumericUpDown upDownFrom;
        private System.Windows.Forms.NumericUpDown upDownTo;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelFrom = new System.Windows.Forms.Label();
            this.labelTo = new System.Windows.Forms.Label();
            this.upDownFrom = new System.Windows.Forms.NumericUpDown();
            this.upDownTo = new System.Windows.Forms.NumericUpDown();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.upDownFrom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownTo)).BeginInit();
            this.SuspendLayout();
            // 
            // labelFrom
            // 
            this.labelFrom.AutoSize = true;
            this.labelFrom.Location = new System.Drawing.Point(12, 16);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Text = "From Step";
            // 
            // labelTo
            // 
            this.labelTo.AutoSize = true;
            this.labelTo.Location = new System.Drawing.Point(12, 48);
            this.labelTo.Name = "labelTo";
            this.labelTo.Text = "To Step";
            // 
            // upDownFrom
            // 
            this.upDownFrom.Location = new System.Drawing.Point(120, 14);
            this.upDownFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownFrom.Name = "upDownFrom";
            this.upDownFrom.Size = new System.Drawing.Size(120, 20);
            this.upDownFrom.TabIndex = 0;
            // 
            // upDownTo
            // 
            this.upDownTo.Location = new System.Drawing.Point(120, 46);
            this.upDownTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownTo.Name = "upDownTo";
            this.upDownTo.Size = new System.Drawing.Size(120, 20);
            this.upDownTo.TabIndex = 1;
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(84, 80);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 2;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(165, 80);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 3;
            this.buttonCancel.Text = "Cancel";
            // 
            // DeleteGridRows
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(256, 116);
            this.Controls.Add(this.labelFrom);
            this.Controls.Add(this.labelTo);
            this.Controls.Add(this.upDownFrom);
            this.Controls.Add(this.upDownTo);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteGridRows";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete Row(s)";
            this.VisibleChanged += new System.EventHandler(this.DeleteGridRows_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.upDownFrom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownTo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
