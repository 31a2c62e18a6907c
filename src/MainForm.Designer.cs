namespace VC3PLUS
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ContextMenuStrip cmsGrid1;
        private System.Windows.Forms.ToolStripMenuItem CmsGridAddRow;
        private System.Windows.Forms.ToolStripMenuItem CmsGridDeleteRow;
        private System.Windows.Forms.ToolStripMenuItem grid2AddRow;
        private System.Windows.Forms.ToolStripMenuItem grid2DeleteRow;
        private System.Windows.Forms.ToolStripMenuItem grid2InsertRow;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadWaveformToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveWaveformToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateFirmwareToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.DataGridView grid1;
        private System.Windows.Forms.Panel ManualButtonPanel;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripAddRow;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripButton toolStripDeleteRow;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripSaveForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripContainer toolStripLoopContent;
        private System.Windows.Forms.NumericUpDown upDownLoopCount;
        private System.Windows.Forms.NumericUpDown upDownLoopTo;
        private System.Windows.Forms.NumericUpDown upDownLoopFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ToolStripButton toolStripLoadForm;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton disableSpill;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripButton deleteSequence;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripDownload;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton toolStripStart;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton toolStripPause;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton toolStripResume;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripButton toolStripStop;
        private System.Windows.Forms.ToolStripButton toolStripLoop;
        private System.Windows.Forms.ToolStripMenuItem valveManifoldSetting;
        private System.Windows.Forms.ToolStripMenuItem setSpillSensorThresholdToolStripMenuItem;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.OpenFileDialog openFileDialog1;
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.cmsGrid1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.CmsGridAddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.CmsGridDeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.grid2AddRow = new System.Windows.Forms.ToolStripMenuItem();
            this.grid2DeleteRow = new System.Windows.Forms.ToolStripMenuItem();
            this.grid2InsertRow = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadWaveformToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveWaveformToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.valveManifoldSetting = new System.Windows.Forms.ToolStripMenuItem();
            this.setSpillSensorThresholdToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.grid1 = new System.Windows.Forms.DataGridView();
            this.ManualButtonPanel = new System.Windows.Forms.Panel();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripLoadForm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSaveForm = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.deleteSequence = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripAddRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDeleteRow = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.disableSpill = new System.Windows.Forms.ToolStripButton();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripLoopContent = new System.Windows.Forms.ToolStripContainer();
            this.upDownLoopCount = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.upDownLoopTo = new System.Windows.Forms.NumericUpDown();
            this.upDownLoopFrom = new System.Windows.Forms.NumericUpDown();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripDownload = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStart = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripPause = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripResume = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripStop = new System.Windows.Forms.ToolStripButton();
            this.toolStripLoop = new System.Windows.Forms.ToolStripButton();
            openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.cmsGrid1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.toolStripLoopContent.ContentPanel.SuspendLayout();
            this.toolStripLoopContent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLoopCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLoopTo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLoopFrom)).BeginInit();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            openFileDialog1.FileName = "OFD";
            // 
            // cmsGrid1
            // 
            this.cmsGrid1.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmsGrid1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CmsGridAddRow,
            this.CmsGridDeleteRow});
            this.cmsGrid1.Name = "cmsGrid1";
            this.cmsGrid1.Size = new System.Drawing.Size(157, 48);
            // 
            // CmsGridAddRow
            // 
            this.CmsGridAddRow.Name = "CmsGridAddRow";
            this.CmsGridAddRow.Size = new System.Drawing.Size(156, 22);
            this.CmsGridAddRow.Text = "Add/Insert Row";
            this.CmsGridAddRow.Click += new System.EventHandler(this.CmsGridAddRow_Click);
            // 
            // CmsGridDeleteRow
            // 
            this.CmsGridDeleteRow.Name = "CmsGridDeleteRow";
            this.CmsGridDeleteRow.Size = new System.Drawing.Size(156, 22);
            this.CmsGridDeleteRow.Text = "Delete Row(s)";
            this.CmsGridDeleteRow.Click += new System.EventHandler(this.CmsGridDeleteRow_Click);
            // 
            // grid2AddRow
            // 
            this.grid2AddRow.Name = "grid2AddRow";
            this.grid2AddRow.Size = new System.Drawing.Size(32, 19);
            // 
            // grid2DeleteRow
            // 
            this.grid2DeleteRow.Name = "grid2DeleteRow";
            this.grid2DeleteRow.Size = new System.Drawing.Size(32, 19);
            // 
            // grid2InsertRow
            // 
            this.grid2InsertRow.Name = "grid2InsertRow";
            this.grid2InsertRow.Size = new System.Drawing.Size(32, 19);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.settingToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1264, 29);
            this.menuStrip1.TabIndex = 139;
            this.menuStrip1.Text = "menuStrip1";
            this.menuStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuStrip1_MouseDown);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadWaveformToolStripMenuItem,
            this.saveWaveformToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(46, 25);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadWaveformToolStripMenuItem
            // 
            this.loadWaveformToolStripMenuItem.Name = "loadWaveformToolStripMenuItem";
            this.loadWaveformToolStripMenuItem.Size = new System.Drawing.Size(185, 26);
            this.loadWaveformToolStripMenuItem.Text = "Load Sequence";
            this.loadWaveformToolStripMenuItem.Click += new System.EventHandler(this.loadWaveformToolStripMenuItem_Click);
            // 
            // saveWaveformToolStripMenuItem
            // 
            this.saveWaveformToolStripMenuItem.Name = "saveWaveformToolStripMenuItem";
            this.saveWaveformToolStripMenuItem.Size = new System.Drawing.Size(185, 26);
            this.saveWaveformToolStripMenuItem.Text = "Save Sequence";
            this.saveWaveformToolStripMenuItem.Click += new System.EventHandler(this.saveWaveformToolStripMenuItem_Click);
            // 
            // settingToolStripMenuItem
            // 
            this.settingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.updateFirmwareToolStripMenuItem,
            this.valveManifoldSetting,
            this.setSpillSensorThresholdToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.settingToolStripMenuItem.Name = "settingToolStripMenuItem";
            this.settingToolStripMenuItem.Size = new System.Drawing.Size(78, 25);
            this.settingToolStripMenuItem.Text = "Settings";
            // 
            // updateFirmwareToolStripMenuItem
            // 
            this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
            this.updateFirmwareToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
            this.updateFirmwareToolStripMenuItem.Text = "Update Firmware";
            this.updateFirmwareToolStripMenuItem.Click += new System.EventHandler(this.updateFirmwareToolStripMenuItem_Click);
            // 
            // valveManifoldSetting
            // 
            this.valveManifoldSetting.Name = "valveManifoldSetting";
            this.valveManifoldSetting.Size = new System.Drawing.Size(261, 26);
            this.valveManifoldSetting.Text = "Valve Manifold Setting";
            this.valveManifoldSetting.Click += new System.EventHandler(this.valveSelectionToolStripMenuItem_Click);
            // 
            // setSpillSensorThresholdToolStripMenuItem
            // 
            this.setSpillSensorThresholdToolStripMenuItem.Name = "setSpillSensorThresholdToolStripMenuItem";
            this.setSpillSensorThresholdToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
            this.setSpillSensorThresholdToolStripMenuItem.Text = "Set Spill Sensor Threshold";
            this.setSpillSensorThresholdToolStripMenuItem.Click += new System.EventHandler(this.setSpillSensorThresholdToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(261, 26);
            this.aboutToolStripMenuItem.Text = "About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // grid1
            // 
            this.grid1.AllowUserToAddRows = false;
            this.grid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.grid1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.grid1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.grid1.DefaultCellStyle = dataGridViewCellStyle2;
            this.grid1.Location = new System.Drawing.Point(0, 399);
            this.grid1.Margin = new System.Windows.Forms.Padding(2);
            this.grid1.Name = "grid1";
            this.grid1.RowTemplate.Height = 28;
            this.grid1.Size = new System.Drawing.Size(1264, 338);
            this.grid1.TabIndex = 141;
            this.grid1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.grid1_CellEndEdit);
            this.grid1.CellMouseUp += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grid1_CellMouseUp);
            this.grid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.grid1_CellValidating);
            this.grid1.CurrentCellDirtyStateChanged += new System.EventHandler(this.grid1_CurrentCellDirtyStateChanged);
            this.grid1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.grid1_MouseDown);
            // 
            // ManualButtonPanel
            // 
            this.ManualButtonPanel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.ManualButtonPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ManualButtonPanel.Location = new System.Drawing.Point(-160, 133);
            this.ManualButtonPanel.Name = "ManualButtonPanel";
            this.ManualButtonPanel.Size = new System.Drawing.Size(1584, 261);
            this.ManualButtonPanel.TabIndex = 142;
            this.ManualButtonPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ManualButtonPanel_MouseDown);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip1.Font = new System.Drawing.Font("Segoe UI", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripLoadForm,
            this.toolStripSeparator3,
            this.toolStripSaveForm,
            this.toolStripSeparator2,
            this.deleteSequence,
            this.toolStripSeparator9,
            this.toolStripAddRow,
            this.toolStripSeparator1,
            this.toolStripDeleteRow,
            this.toolStripSeparator4,
            this.disableSpill});
            this.toolStrip1.Location = new System.Drawing.Point(0, 28);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(751, 50);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.toolStrip1_MouseDown);
            // 
            // toolStripLoadForm
            // 
            this.toolStripLoadForm.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLoadForm.Image")));
            this.toolStripLoadForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLoadForm.Name = "toolStripLoadForm";
            this.toolStripLoadForm.Size = new System.Drawing.Size(117, 47);
            this.toolStripLoadForm.Text = "Load Sequence";
            this.toolStripLoadForm.Click += new System.EventHandler(this.toolStripLoadForm_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripSaveForm
            // 
            this.toolStripSaveForm.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSaveForm.Image")));
            this.toolStripSaveForm.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripSaveForm.Name = "toolStripSaveForm";
            this.toolStripSaveForm.Size = new System.Drawing.Size(115, 47);
            this.toolStripSaveForm.Text = "Save Sequence";
            this.toolStripSaveForm.Click += new System.EventHandler(this.toolStripSaveForm_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 50);
            // 
            // deleteSequence
            // 
            this.deleteSequence.Image = ((System.Drawing.Image)(resources.GetObject("deleteSequence.Image")));
            this.deleteSequence.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteSequence.Name = "deleteSequence";
            this.deleteSequence.Size = new System.Drawing.Size(125, 47);
            this.deleteSequence.Text = "Delete Sequence";
            this.deleteSequence.Click += new System.EventHandler(this.deleteSequence_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            this.toolStripSeparator9.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripAddRow
            // 
            this.toolStripAddRow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripAddRow.Image")));
            this.toolStripAddRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripAddRow.Name = "toolStripAddRow";
            this.toolStripAddRow.Size = new System.Drawing.Size(122, 47);
            this.toolStripAddRow.Text = " Add/Insert Row";
            this.toolStripAddRow.Click += new System.EventHandler(this.toolStripAddRow_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripDeleteRow
            // 
            this.toolStripDeleteRow.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDeleteRow.Image")));
            this.toolStripDeleteRow.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDeleteRow.Name = "toolStripDeleteRow";
            this.toolStripDeleteRow.Size = new System.Drawing.Size(108, 47);
            this.toolStripDeleteRow.Text = "Delete Row(s)";
            this.toolStripDeleteRow.Click += new System.EventHandler(this.toolStripDeleteRow_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(6, 50);
            // 
            // disableSpill
            // 
            this.disableSpill.BackColor = System.Drawing.SystemColors.Control;
            this.disableSpill.Image = ((System.Drawing.Image)(resources.GetObject("disableSpill.Image")));
            this.disableSpill.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disableSpill.Name = "disableSpill";
            this.disableSpill.Size = new System.Drawing.Size(96, 47);
            this.disableSpill.Text = "Spill Sensor";
            this.disableSpill.Click += new System.EventHandler(this.disableSpill_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // toolStripLoopContent
            // 
            this.toolStripLoopContent.BottomToolStripPanel.BackColor = System.Drawing.SystemColors.ControlDark;
            this.toolStripLoopContent.BottomToolStripPanelVisible = false;
            this.toolStripLoopContent.ContentPanel.Controls.Add(this.upDownLoopCount);
            this.toolStripLoopContent.ContentPanel.Controls.Add(this.label3);
            this.toolStripLoopContent.ContentPanel.Controls.Add(this.label2);
            this.toolStripLoopContent.ContentPanel.Controls.Add(this.label1);
            this.toolStripLoopContent.ContentPanel.Controls.Add(this.upDownLoopTo);
            this.toolStripLoopContent.ContentPanel.Controls.Add(this.upDownLoopFrom);
            this.toolStripLoopContent.ContentPanel.Size = new System.Drawing.Size(418, 25);
            this.toolStripLoopContent.Enabled = false;
            this.toolStripLoopContent.LeftToolStripPanelVisible = false;
            this.toolStripLoopContent.Location = new System.Drawing.Point(482, 91);
            this.toolStripLoopContent.Name = "toolStripLoopContent";
            this.toolStripLoopContent.RightToolStripPanelVisible = false;
            this.toolStripLoopContent.Size = new System.Drawing.Size(418, 25);
            this.toolStripLoopContent.TabIndex = 143;
            this.toolStripLoopContent.Text = "toolStripContainer1";
            this.toolStripLoopContent.TopToolStripPanelVisible = false;
            // 
            // upDownLoopCount
            // 
            this.upDownLoopCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.upDownLoopCount.Location = new System.Drawing.Point(358, 3);
            this.upDownLoopCount.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownLoopCount.Name = "upDownLoopCount";
            this.upDownLoopCount.Size = new System.Drawing.Size(60, 22);
            this.upDownLoopCount.TabIndex = 2;
            this.upDownLoopCount.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label3.Location = new System.Drawing.Point(269, 5);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(83, 16);
            this.label3.TabIndex = 5;
            this.label3.Text = "Loop Counts";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.label2.Location = new System.Drawing.Point(141, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 16);
            this.label2.TabIndex = 4;
            this.label2.Text = "To Step";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 16);
            this.label1.TabIndex = 3;
            this.label1.Text = "From Step";
            // 
            // upDownLoopTo
            // 
            this.upDownLoopTo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.upDownLoopTo.Location = new System.Drawing.Point(203, 3);
            this.upDownLoopTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownLoopTo.Name = "upDownLoopTo";
            this.upDownLoopTo.Size = new System.Drawing.Size(60, 22);
            this.upDownLoopTo.TabIndex = 1;
            this.upDownLoopTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // upDownLoopFrom
            // 
            this.upDownLoopFrom.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F);
            this.upDownLoopFrom.Location = new System.Drawing.Point(79, 3);
            this.upDownLoopFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.upDownLoopFrom.Name = "upDownLoopFrom";
            this.upDownLoopFrom.Size = new System.Drawing.Size(60, 22);
            this.upDownLoopFrom.TabIndex = 0;
            this.upDownLoopFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // toolStrip2
            // 
            this.toolStrip2.AutoSize = false;
            this.toolStrip2.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDownload,
            this.toolStripSeparator7,
            this.toolStripStart,
            this.toolStripSeparator8,
            this.toolStripPause,
            this.toolStripSeparator5,
            this.toolStripResume,
            this.toolStripSeparator6,
            this.toolStripStop,
            this.toolStripLoop});
            this.toolStrip2.Location = new System.Drawing.Point(0, 80);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(900, 50);
            this.toolStrip2.TabIndex = 144;
            this.toolStrip2.Text = "toolStrip2";
            // 
            // toolStripDownload
            // 
            this.toolStripDownload.BackColor = System.Drawing.Color.LightGray;
            this.toolStripDownload.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolStripDownload.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDownload.Image")));
            this.toolStripDownload.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDownload.Name = "toolStripDownload";
            this.toolStripDownload.Size = new System.Drawing.Size(87, 47);
            this.toolStripDownload.Text = "Download";
            this.toolStripDownload.Click += new System.EventHandler(this.toolStripDownload_Click);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            this.toolStripSeparator7.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripStart
            // 
            this.toolStripStart.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolStripStart.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStart.Image")));
            this.toolStripStart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripStart.Name = "toolStripStart";
            this.toolStripStart.Size = new System.Drawing.Size(59, 47);
            this.toolStripStart.Text = "Start ";
            this.toolStripStart.Click += new System.EventHandler(this.toolStripStart_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            this.toolStripSeparator8.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripPause
            // 
            this.toolStripPause.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolStripPause.Image = ((System.Drawing.Image)(resources.GetObject("toolStripPause.Image")));
            this.toolStripPause.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripPause.Name = "toolStripPause";
            this.toolStripPause.Size = new System.Drawing.Size(62, 47);
            this.toolStripPause.Text = "Pause";
            this.toolStripPause.Click += new System.EventHandler(this.toolStripPause_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripResume
            // 
            this.toolStripResume.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolStripResume.Image = ((System.Drawing.Image)(resources.GetObject("toolStripResume.Image")));
            this.toolStripResume.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripResume.Name = "toolStripResume";
            this.toolStripResume.Size = new System.Drawing.Size(74, 47);
            this.toolStripResume.Text = "Resume";
            this.toolStripResume.Click += new System.EventHandler(this.toolStripResume_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(6, 50);
            // 
            // toolStripStop
            // 
            this.toolStripStop.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolStripStop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStop.Image")));
            this.toolStripStop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripStop.Name = "toolStripStop";
            this.toolStripStop.Size = new System.Drawing.Size(55, 47);
            this.toolStripStop.Text = "Stop";
            this.toolStripStop.Click += new System.EventHandler(this.toolStripStop_Click);
            // 
            // toolStripLoop
            // 
            this.toolStripLoop.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripLoop.Font = new System.Drawing.Font("Segoe UI", 9.75F);
            this.toolStripLoop.Image = ((System.Drawing.Image)(resources.GetObject("toolStripLoop.Image")));
            this.toolStripLoop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripLoop.Name = "toolStripLoop";
            this.toolStripLoop.Size = new System.Drawing.Size(101, 47);
            this.toolStripLoop.Text = "Enable Loop";
            this.toolStripLoop.Click += new System.EventHandler(this.toolStripLoop_Click);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1264, 729);
            this.Controls.Add(this.toolStripLoopContent);
            this.Controls.Add(this.toolStrip2);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.ManualButtonPanel);
            this.Controls.Add(this.grid1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "MainForm";
            this.Text = "VC3PLUS";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.cmsGrid1.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid1)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.toolStripLoopContent.ContentPanel.ResumeLayout(false);
            this.toolStripLoopContent.ContentPanel.PerformLayout();
            this.toolStripLoopContent.ResumeLayout(false);
            this.toolStripLoopContent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLoopCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLoopTo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownLoopFrom)).EndInit();
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
