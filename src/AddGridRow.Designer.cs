namespace VC3PLUS
{
    partial class AddGridRow
    {
        private System.Windows.Forms.Label labelStep;
        private System.Windows.Forms.Label labelChannel;
        private System.Windows.Forms.Label labelOnTime;
        private System.Windows.Forms.NumericUpDown upDownStep;
        private System.Windows.Forms.NumericUpDown upDownChannel;
        private System.Windows.Forms.NumericUpDown upDownOnTime;
        private System.Windows.Forms.CheckBox checkTrigger;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCancel;

        private void InitializeComponent()
        {
            this.labelStep = new System.Windows.Forms.Label();
            this.labelChannel = new System.Windows.Forms.Label();
            this.labelOnTime = new System.Windows.Forms.Label();
            this.upDownStep = new System.Windows.Forms.NumericUpDown();
            this.upDownChannel = new System.Windows.Forms.NumericUpDown();
            this.upDownOnTime = new System.Windows.Forms.NumericUpDown();
            this.checkTrigger = new System.Windows.Forms.CheckBox();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.upDownStep)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownChannel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownOnTime)).BeginInit();
            this.SuspendLayout();
            // 
            // labelStep
            // 
            this.labelStep.AutoSize = true;
            this.labelStep.Location = new System.Drawing.Point(12, 16);
            this.labelStep.Name = "labelStep";
            this.labelStep.Text = "Step Number";
            // 
            // labelChannel
            // 
            this.labelChannel.AutoSize = true;
            this.labelChannel.Location = new System.Drawing.Point(12, 48);
            this.labelChannel.Name = "labelChannel";
            this.labelChannel.Text = "Valve Channel";
            // 
            // labelOnTime
            // 
            this.labelOnTime.AutoSize = true;
            this.labelOnTime.Location = new System.Drawing.Point(12, 80);
            this.labelOnTime.Name = "labelOnTime";
            this.labelOnTime.Text = "On Time[ms]";
            // 
            // upDownStep
            // 
            this.upDownStep.Location = new System.Drawing.Point(120, 14);
            this.upDownStep.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownStep.Name = "upDownStep";
            this.upDownStep.Size = new System.Drawing.Size(120, 20);
            this.upDownStep.TabIndex = 0;
            // 
            // upDownChannel
            // 
            this.upDownChannel.Location = new System.Drawing.Point(120, 46);
            this.upDownChannel.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownChannel.Name = "upDownChannel";
            this.upDownChannel.Size = new System.Drawing.Size(120, 20);
            this.upDownChannel.TabIndex = 1;
            // 
            // upDownOnTime
            // 
            this.upDownOnTime.Location = new System.Drawing.Point(120, 78);
            this.upDownOnTime.Name = "upDownOnTime";
            this.upDownOnTime.Size = new System.Drawing.Size(120, 20);
            this.upDownOnTime.TabIndex = 2;
            // 
            // checkTrigger
            // 
            this.checkTrigger.AutoSize = true;
            this.checkTrigger.Location = new System.Drawing.Point(120, 108);
            this.checkTrigger.Name = "checkTrigger";
            this.checkTrigger.TabIndex = 3;
            this.checkTrigger.Text = "Wait for Trigger?";
            // 
            // buttonOK
            // 
            this.buttonOK.Location = new System.Drawing.Point(84, 140);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(165, 140);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 5;
            this.buttonCancel.Text = "Cancel";
            // 
            // AddGridRow
            // 
            this.AcceptButton = this.buttonOK;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(256, 176);
            this.Controls.Add(this.labelStep);
            this.Controls.Add(this.labelChannel);
            this.Controls.Add(this.labelOnTime);
            this.Controls.Add(this.upDownStep);
            this.Controls.Add(this.upDownChannel);
            this.Controls.Add(this.upDownOnTime);
            this.Controls.Add(this.checkTrigger);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddGridRow";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Add/Insert Row";
            this.VisibleChanged += new System.EventHandler(this.AddGridRow_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.upDownStep)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownChannel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownOnTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
