/*
 * Drives a USB HID valve controller. Its panel holds manual valve buttons, function buttons and
 * two indicator LEDs, all sharing the one VC3HID connection. A 5 ms timer polls the device, and
 * each changed status report is decoded into LED states, toolbar state and a red highlight on the
 * executing grid row. GridDataList holds the valve sequence: the grid, the add and delete dialogs
 * and the CSV load all change it through GridDataOperation and then call DataBinding to rebind the
 * grid. Download turns the list into 64-byte packets, and the toolbar sends start, pause, resume,
 * stop, loop and spill commands.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;

using CyUSB;
using log4net;
using VC3PLUS.Properties;

namespace VC3PLUS
{
    public partial class MainForm : Form
    {

        /// <summary>
        /// Number of FunctionButton controls created. It is also the count of low bits of status
        /// byte 4 that StatusUpdate maps onto their LEDs.
        /// </summary>
        private const int functionButtonCounts = 4;
        /// <summary>
        /// Cap on sequence steps, applied both when a CSV is loaded and when a row is added.
        /// </summary>
        private const int maximumSequenceCounts = 2000;

        /// <summary>
        /// Read from settings when the field initializer runs, before the constructor body sizes
        /// the channels array from it.
        /// </summary>
        internal int channelCounts = VC3PLUS.Properties.Settings.Default.ValveManifold;
        /// <summary>
        /// The newRow fields and gridOperationConfirmed are read by GridAddRow after the add
        /// dialog, which is given this form, returns from ShowDialog.
        /// </summary>
        public int newRowValveChannel;
        public uint newRowTurnOnTime;
        public int newRowSequenceNumber;
        /// <summary>
        /// Inclusive 1-based step range that GridDeleteRow reads after the delete dialog closes.
        /// </summary>
        public int deleteRowFromSequenceNumber;
        public int deleteRowToSequenceNumber;
        /// <summary>
        /// Set before either dialog opens: the current step count for delete, and count + 1 (the
        /// number an appended row would get) for add.
        /// </summary>
        public int currentRowCounts;
        public bool newRowtrigger;
        public bool gridOperationConfirmed;
        /// <summary>
        /// Lower bound on on-time in ms, used by both the CSV loader and grid cell validation.
        /// </summary>
        public uint minimumTurnOnTime = 20;
        public uint maximumTurnOnTime = uint.MaxValue;
        /// <summary>
        /// Written only by RefreshDevice on attach and remove events. Download refuses to send
        /// while it is false.
        /// </summary>
        private bool deviceConnected = false;

        /// <summary>
        /// Counts files opened. While it is 0, the open dialog starts in an example folder and the
        /// save dialog starts at c:\.
        /// </summary>
        int fileOpenCount = 0;
        /// <summary>
        /// Toggled by the loop button. It decides which kind of first packet Download sends.
        /// </summary>
        bool LoopEnabled = false;
        /// <summary>
        /// Mirrors status byte 3, bit value 4, from the last decoded report. It chooses what the
        /// spill button sends.
        /// </summary>
        bool SpillDisabled = false;
        /// <summary>
        /// Zero-based step index taken from status bytes 6 to 9. The previous-step field holds the
        /// row last painted red, with -1 meaning none.
        /// </summary>
        Int32 SequenceCurrentExecutionStep = 0;
        Int32 SequencePreviousExecutionStep = -1;
        public double cellValue;
        int rowIndex = -1;
        /// <summary>
        /// Copied from status byte 12 on every StatusUpdate.
        /// </summary>
        public Byte spillSensorThreshold = 0;
        /// <summary>
        /// Both version strings are built from status bytes 11 and 10 in that order, so bytes 2 and
        /// 5 give "2.5".
        /// </summary>
        public string firmwareVersion = "";
        public string firmwareVer = "";
        ValveChannel[] channels;
        /// <summary>
        /// One HID connection passed to every ValveChannel and FunctionButton, so all manual
        /// buttons send through it.
        /// </summary>
        public USBHID VC3HID = new USBHID();
        FunctionButton[] functionButtons = new FunctionButton[functionButtonCounts];
        /// <summary>
        /// The code reads the second child control (Controls[1]) of each indicator as its LedBulb.
        /// </summary>
        LEDIndicator LEDDeviceConnected = new LEDIndicator(EnumLEDIndicator.DeviceConnected);
        LEDIndicator LEDSpillSensor = new LEDIndicator(EnumLEDIndicator.Spill);
        Stopwatch sw = new Stopwatch();

        /// <summary>
        /// Last report read. The _pre copy is the last one decoded, and the timer compares against
        /// it to skip unchanged reports. Both one-byte arrays are replaced on the first read.
        /// </summary>
        Byte[] VC3Status = new Byte[1];
        Byte[] VC3Status_pre = new Byte[1];
        /// <summary>
        /// The sequence itself. The grid is bound to a BindingList that wraps this same list.
        /// </summary>
        public List<GridData> GridDataList = new List<GridData>();

        /// <summary>
        /// Each dialog is created on first use and reused after that. FormClosed closes the add,
        /// delete, about and bootloader dialogs if they exist.
        /// </summary>
        bootloader bootloaderForm = null;
        AddGridRow addGridRowForm = null;
        DeleteGridRows deleteGridRowsForm = null;
        About aboutForm = null;
        ValveManifoldSetting valveManifoldSettingForm = null;
        SetSpillSensorThreshold spillSensorThresholdForm = null;

        #region initialize components

        /// <summary>
        /// Constructor
        /// </summary>
        public MainForm()
        {
            // Must be allocated before InitializeCustomComponent fills it and before
            // InitializeUSB, whose RefreshDevice enables or disables every channel.
            channels = new ValveChannel[channelCounts];

            // Designer controls must exist first, because the custom code adds to
            // ManualButtonPanel. USB setup comes last because RefreshDevice touches the channels,
            // function buttons and LED bulbs.
            InitializeComponent();
            InitializeCustomComponent();
            InitializeUSB();

            TooltipDefine();

            // Replaces the designer's title. Later loads and saves replace it again with the file
            // name.
            this.Text = "VCPLUS";

            // Runs after every control is created. Only the form's direct children get the click
            // handler, not controls nested in the panel or container.
            HookEvents();

        }

        private void HookEvents()
        {
            foreach (Control c in this.Controls)
            {
                c.MouseClick += new MouseEventHandler(Form1_MouseClick);
            }
        }

        /// <summary>
        /// Any click on a top-level control is routed to the grid's edit-commit logic.
        /// </summary>
        private void Form1_MouseClick(object sender,MouseEventArgs e)
        {
            grid1_force_finish_editing(sender, e);
        }

        /// <summary>
        /// Initialize all of the UI functions and USB Connection
        /// </summary>
        private void InitializeCustomComponent()
        {
            // The loop From/To/Count container starts disabled because LoopEnabled starts false.
            toolStripLoopContent.Enabled = LoopEnabled;

            // Sizes come from the panel width: at 1584 wide, bulb_height is 132 and valve_width is
            // (int)145.2 = 145.
            Size panelSize = ManualButtonPanel.Size;
            int bulb_height = panelSize.Width / 12;
            int valve_width = (int)(bulb_height * 1.1);
            int function_width;
            // function_width is the x offset before the first valve. With valve_width 145, 4
            // channels give (int)410.35 = 410, 6 give (int)276.95 = 276, and 8 or any other count
            // give 145.
            switch (channelCounts)
            {
                case 4:
                    function_width = (int)(valve_width * 2.83);
                    break;
                case 6:
                    function_width = (int)(valve_width * 1.91);
                    break;
                case 8:
                    function_width = valve_width;
                    break;
                default:
                    function_width = valve_width;
                    break;
            }

            // The LEDs occupy slots 2 and 3 of the top row: 145 + 264 = 409 and 145 + 396 = 541
            // for a 1584-wide panel.
            LEDDeviceConnected.Location = new Point(valve_width + 2 * bulb_height, 0);
            ManualButtonPanel.Controls.Add(LEDDeviceConnected);

            LEDSpillSensor.Location = new Point(valve_width + bulb_height * 3, 0);
            ManualButtonPanel.Controls.Add(LEDSpillSensor);

            for (int i = 0; i < functionButtonCounts; i++)
            {
                // The loop index is cast to EnumFuctionButton, so the enum's first four values map
                // in order to these buttons and to bits 0 to 3 of status byte 4.
                functionButtons[i] = new FunctionButton(VC3HID, (EnumFuctionButton)i);
                // Function buttons fill slots 4 to 7 of the top row, starting at 145 + 4 × 132 =
                // 673.
                functionButtons[i].Location = new Point(valve_width + (i + 4) * bulb_height, 0);
                ManualButtonPanel.Controls.Add(functionButtons[i]);
            }

            for (int i = 0; i < channelCounts; i++)
            {
                channels[i] = new ValveChannel(VC3HID, i);
                // Valves sit on the second row at y = Constants.ButtonSize. With 4 channels they
                // run from 410 + 132 = 542 to 410 + 528 = 938.
                channels[i].Location = new Point(function_width + (i + 1) * bulb_height, Constants.ButtonSize);
                ManualButtonPanel.Controls.Add(channels[i]);
            }
            
        }

        private void TooltipDefine()
        {
            // Sets the timings on a new ToolTip local to this method. It is a separate instance
            // from the designer's toolTip1 field.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.AutoPopDelay = 5000;
            toolTip1.InitialDelay = 500;
            toolTip1.ReshowDelay = 500;
            toolTip1.ShowAlways = true;
        }
        #endregion

        #region USB Functions
        /// <summary>
        /// Attach and remove events both call RefreshDevice, which rechecks presence instead of
        /// assuming the event's meaning.
        /// </summary>
        private void USBDevices_DeviceRemoved(object sender, EventArgs e)
        {
            RefreshDevice();
        }

        private void InitializeUSB()
        {
            // The handlers are subscribed before the first RefreshDevice, so the startup state and
            // any later change go through the same path.
            VC3HID.USBDevices.DeviceAttached += new EventHandler(USBDevices_DeviceAttached);
            VC3HID.USBDevices.DeviceRemoved += new EventHandler(USBDevices_DeviceRemoved);
            RefreshDevice();
        }

        private void USBDevices_DeviceAttached(object sender, EventArgs e)
        {
            RefreshDevice();
        }

        private void RefreshDevice()
        {
            bool devicePresent = VC3HID.CheckUSB();
            // The LED bulb is taken from Controls[1] of the connected-device indicator.
            LedBulb bulb = LEDDeviceConnected.Controls[1] as LedBulb;
            if (devicePresent)
            {
                deviceConnected = true;
                //get current status of valves
                VC3Status = VC3HID.ReadUSB();
                VC3StatusDecode(VC3Status);
                VC3Status_pre = VC3Status.ToArray();

                bulb.On = true;
                for (int i = 0; i < channelCounts; i++)
                {
                    channels[i].Enabled = true;
                }

                for (int i = 0; i < functionButtonCounts; i++)
                {
                    this.functionButtons[i].Enabled = true;
                }
            }
            else
            {
                // A 65-byte all-zero report goes through StatusUpdate. It turns every valve and
                // function LED off, and the clear POWER bit calls functionsDisable. The spill step
                // then runs afterwards and leaves the spill button light green.
                Byte[] state = new Byte[65];
                StatusUpdate(state);
                deviceConnected = false;
                bulb.On = false;
                for (int i = 0; i < channelCounts; i++)
                {
                    channels[i].Enabled = false;
                }

                for (int i = 0; i < functionButtonCounts; i++)
                {
                    functionButtons[i].Enabled = false;
                }
            }
        }

        #endregion

        #region Load and Save Functions

        /// <summary>
        /// The first line of the CSV is a channel count, and each later line is channel, on-time in
        /// ms, and trigger flag. A file made for fewer channels than the manifold is accepted. A
        /// file made for more is rejected without reading its steps, leaving the grid empty.
        /// </summary>
        private void load_form()
        {
            // Counts only three-field lines. It limits the load to maximumSequenceCounts and
            // numbers the failing step in the error message.
            int lineNumber = 0;
            bool validTest = true;
            Stream stream = null;
            StreamReader reader = null;
            OpenFileDialog file_loc = new OpenFileDialog();
            // On the first open only, an 8-channel setting starts in the 8-channel example folder
            // and any other count starts in the 4-channel one.
            if (fileOpenCount == 0)
                if (channelCounts == 8)
                {
                    file_loc.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"8chanl_Examples";
                }
                else
                {
                    file_loc.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + @"4chanl_Examples";
                }
            else
                file_loc.InitialDirectory = "";
            file_loc.Filter = "Comma Seperated Files (*.CSV)|*.csv";
            file_loc.RestoreDirectory = false;
            if (file_loc.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if ((stream = file_loc.OpenFile()) != null)
                    {
                        // The existing sequence is cleared as soon as a file opens, before any
                        // line is parsed, and the grid is bound to the cleared list. A file that
                        // then fails its header check leaves the grid empty.
                        GridDataList.Clear();
                        DataBinding();
                        // Incremented as soon as the file opens, even if its header later rejects
                        // it.
                        fileOpenCount++;
                        this.Text = "VC+   " + file_loc.FileName;

                        try
                        {
                            reader = new StreamReader(stream);
                            // The reader now owns the stream and the using block disposes both.
                            // Setting stream to null keeps the finally block from disposing it a
                            // second time.
                            stream = null;
                            int numberOfChannles;
                            using (StreamReader sr = reader)
                            {
                                string firstLine = reader.ReadLine();
                                // A first line that is not an integer skips all parsing with no
                                // message, leaving the grid already emptied.
                                if (int.TryParse(firstLine, out numberOfChannles))
                                {
                                    if (numberOfChannles > channelCounts)
                                    {
                                        string message =string.Format( @"Current sequence file is made for {0} channel manifold, while application is set to use with {1} channel manifold. Please use correct sequence file.", numberOfChannles, channelCounts);
                                        MessageBox.Show(message,"Error");
                                        return;
                                    }

                                    while (!reader.EndOfStream)
                                    {
                                        // Checked before each read, so at most 2000 steps are
                                        // taken and any lines after that are never read.
                                        if (lineNumber == maximumSequenceCounts)
                                            break;

                                        string line = reader.ReadLine();
                                        string[] values = line.Split(',');
                                        // Lines without exactly three comma fields, such as a
                                        // blank line, are skipped without counting and without
                                        // stopping the load.
                                        if (values.Count() == 3)
                                        {
                                            int itmValveChannel;
                                            uint itmTurnOnTime;
                                            bool itmWaitForTrigger;
                                            if (int.TryParse(values[0], out itmValveChannel) &&
                                                    uint.TryParse(values[1], out itmTurnOnTime) &&
                                                    bool.TryParse(values[2], out itmWaitForTrigger))
                                            {
                                                // Accepts channels 1 to 8 and on-times from
                                                // minimumTurnOnTime up to maximumTurnOnTime.
                                                if (itmValveChannel <= 8 && itmValveChannel > 0 && itmTurnOnTime >= minimumTurnOnTime && (itmTurnOnTime <= maximumTurnOnTime))
                                                {
                                                    // Appends with step number Count + 1, so the third
                                                    // accepted line becomes step 3.
                                                    GridDataOperation(GridDataList.Count() + 1, 1, GridOperation.GridAdd, itmValveChannel, itmTurnOnTime, itmWaitForTrigger);
                                                    validTest = true;
                                                }
                                                else
                                                {
                                                    // The first out-of-range or unparsable line ends the
                                                    // load. Steps accepted before it stay in the list.
                                                    validTest = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                validTest = false;
                                                break;
                                            }
                                            lineNumber++;
                                        }
                                    }
                                    // Also true when the file holds exactly 2000 valid steps, so
                                    // the warning appears in that case too.
                                    if (lineNumber == maximumSequenceCounts)
                                    {
                                        MessageBox.Show(string.Format("Maximum sequence count has reached. Only first {0} sequences are loaded", maximumSequenceCounts.ToString()), "Warning");
                                    }
                                    if (validTest)
                                    {
                                        DataBinding();
                                    }
                                    else
                                    {
                                        DataBinding();
                                        // lineNumber + 1 is the 1-based position of the failing
                                        // line among three-field lines: two good lines then a bad
                                        // one report "Sequence 3".
                                        MessageBox.Show(string.Format("Sequence {0} has error. Only previous sequences are loaded", lineNumber + 1), "Error!");
                                    }
                                }
                            }
                        }
                        finally
                        {
                            // The stream is non-null here only if creating the StreamReader threw.
                            if (stream != null)
                                stream.Dispose();
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Open or read failures are shown and logged with their stack trace. The steps
                    // added before the failure stay in GridDataList.
                    MessageBox.Show(@"Could not read file from disk. Original error: " + ex.Message, "Error");
                    GlobalVar.log.Error(ex.Message + "\n" + ex.StackTrace);
                }
            }
        }


        
        private void loadWaveformToolStripMenuItem_Click(object sender, EventArgs e)
        {
            load_form();
        }

        private void save_form()
        {
            SaveFileDialog save_loc = new SaveFileDialog();
            // Before any file has been opened, the save dialog starts at c:\.
            if (fileOpenCount == 0)
                save_loc.InitialDirectory = @"c:\";
            else
                save_loc.InitialDirectory = "";
            save_loc.Filter = "Comma Seperated Files (*.CSV)|*.csv";
            save_loc.RestoreDirectory = false;
            if (save_loc.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    if (save_loc.FileName != "")
                    {
                        this.Text = "VC+   " + save_loc.FileName;
                        StringBuilder sb = new StringBuilder();
                        // The header is channelCounts, the value load_form compares against. Each
                        // step is written as "channel,time,True" or "False", text that
                        // bool.TryParse reads back.
                        sb.AppendLine(channelCounts.ToString());
                        for (int i = 0; i < this.GridDataList.Count; i++)
                        {
                            string valveChannel = GridDataList[i].ValveChannel.ToString();
                            string turnOnTime = GridDataList[i].TurnOnTime.ToString();
                            string WaitForTrigger = GridDataList[i].WaitForTrigger.ToString();
                            string writeContent = string.Format(@"{0},{1},{2}", valveChannel, turnOnTime, WaitForTrigger);
                            sb.AppendLine(writeContent);
                        }
                        File.WriteAllText(save_loc.FileName, sb.ToString());
                        // Green marks the list as saved. Every later GridDataOperation turns it
                        // light gray again.
                        toolStripSaveForm.BackColor = System.Drawing.Color.LightGreen;

                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(@"Could not write file to disk. Original error: " + ex.Message, "Error");
                    GlobalVar.log.Error(ex.Message + "\n" + ex.StackTrace);

                }

            }
        }

        private void saveWaveformToolStripMenuItem_Click(object sender, EventArgs e)
        {
            save_form();
        }
        #endregion

        #region Data Grid related functions

        private void DataBinding()
        {
            // The rebuilt rows carry no highlight, so no earlier step is left to clear.
            SequencePreviousExecutionStep = -1;
            // A fresh BindingList wraps the same GridDataList on every call, so grid rows are the
            // GridData objects themselves. Edits in a cell change those objects directly.
            BindingList<GridData> MyBindingList = new BindingList<GridData>(this.GridDataList);
            BindingSource MyBindingSource = new BindingSource(MyBindingList, null);
            MyBindingSource.ResetBindings(true);

            // A new BindingContext gives the grid a fresh currency manager for the new source, so
            // stale position state from the old binding is not reused.
            grid1.BindingContext = new BindingContext();
            grid1.DataSource = MyBindingSource.DataSource;

            DataGridViewColumn col = grid1.Columns[0];
            col.HeaderText = "Step Number";
            col.Name = "SequenceNumber";
            col.DefaultCellStyle.ForeColor = Color.Gray;
            // Step numbers are maintained by GridDataOperation's renumbering, so the user cannot
            // edit them.
            col.ReadOnly = true;
            col = grid1.Columns[1];
            col.HeaderText = "Valve Channel";
            col.Name = "ValveChannel";
            col = grid1.Columns[2];
            col.HeaderText = "On Time[ms]";
            col.Name = "TurnOnTime";
            col = grid1.Columns[3];
            col.HeaderText = "Wait for Trigger?";
            col.Name = "WaitForTrigger";

            grid1.Update();
            grid1.Refresh();
        }

        private GridData GenerateTempGridDataObject(int SequenceNumber, int Valve, uint Period, bool Trigger)
        {
            GridData obj = new GridData();
            obj.SequenceNumber = SequenceNumber;
            obj.ValveChannel = Valve;
            obj.TurnOnTime = Period;
            obj.WaitForTrigger = Trigger;
            return obj;
        }

        /// <summary>
        /// sequenceNumber is a 1-based step for Add, Insert and Delete, but a 0-based row index for
        /// the three Edit cases, which get rowIndex from CellEndEdit.
        /// </summary>
        private void GridDataOperation(int sequenceNumber, int count, GridOperation operation, int Valve, uint Period, bool Trigger)
        {
            int list_index = 0;
            // Every operation, edits included, greys Save and Download to show the list differs
            // from the saved file and the device.
            toolStripSaveForm.BackColor = Color.LightGray;
            toolStripDownload.BackColor = Color.LightGray;
            switch (operation)
            {
                case GridOperation.GridAdd:
                    {
                        // Appends count copies that share sequenceNumber. Callers pass Count + 1
                        // and a count of 1, which keeps the numbering consecutive.
                        for (int i = 0; i < count; i++)
                        {
                            list_index = sequenceNumber + i - 1;
                            GridDataList.Add(GenerateTempGridDataObject(sequenceNumber, Valve, Period, Trigger));
                        }
                        GridDataListCountChangedUpdate();
                        break;
                    }
                case GridOperation.GridInsert:
                    {
                        for (int i = 0; i < count; i++)
                        {
                            list_index = sequenceNumber + i - 1;
                            // Inserting at step 3 into 5 rows puts the new row at index 2. The
                            // loop below then renumbers indexes 3 to 5 as steps 4 to 6.
                            GridDataList.Insert(list_index, GenerateTempGridDataObject(sequenceNumber, Valve, Period, Trigger));
                        }

                        for (int i = list_index + 1; i < GridDataList.Count; i++)
                        {
                            GridDataList[i].SequenceNumber = i + 1;
                        }

                        GridDataListCountChangedUpdate();
                        break;
                    }
                case GridOperation.GridEditValve:
                    {
                        GridDataList[sequenceNumber].ValveChannel = Valve;
                        break;
                    }
                case GridOperation.GridEditPeriod:
                    {
                        GridDataList[sequenceNumber].TurnOnTime = Period;
                        break;
                    }
                case GridOperation.GridEditTrigger:
                    {
                        GridDataList[sequenceNumber].WaitForTrigger = Trigger;
                        break;
                    }
                case GridOperation.GridDelete:
                    {
                        // Removes count items at the same index. Steps 2 to 4 give sequenceNumber
                        // 2 and count 3, so RemoveAt(1) runs three times and renumbering starts at
                        // index 1. A count larger than the rows left throws
                        // ArgumentOutOfRangeException.
                        for (int i = count; i > 0; i--)
                        {
                            GridDataList.RemoveAt((sequenceNumber - 1));
                        }
                        for (int i = sequenceNumber - 1; i < GridDataList.Count; i++)
                        {
                            GridDataList[i].SequenceNumber = i + 1;
                        }
                        GridDataListCountChangedUpdate();
                        break;
                    }
            }

        }

        private void GridDataListCountChangedUpdate()
        {
            // The loop From and To limits track the step count, so loop steps cannot be set past
            // the end of the sequence, nor past step 256, the last that the loop packet's bytes
            // carry. They stay at least 1, so an empty sequence does not pull the minimum to 0.
            int loopStepMaximum = Math.Max(1, Math.Min(GridDataList.Count(), byte.MaxValue + 1));
            // If the new Maximum is below the control's current Value, NumericUpDown lowers Value
            // to the new Maximum.
            upDownLoopFrom.Maximum = loopStepMaximum;
            upDownLoopTo.Maximum = loopStepMaximum;
        }

        private void grid1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
        }

        private void grid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            int cellIntValue = -1;
            // FormattedValue is the typed text. Empty or non-integer text leaves canConvert false.
            // Column 3 is not checked at all.
            bool canConvert = Int32.TryParse(Convert.ToString(e.FormattedValue), out cellIntValue);
            if (e.ColumnIndex == 1)//channel number
            {
                if (canConvert)
                {
                    // With a 4-channel manifold, typing 5 cancels the edit. Cancel keeps the cell
                    // in edit mode until a valid value is entered.
                    if (cellIntValue < 1 || cellIntValue > channelCounts)
                    {
                        e.Cancel = true;
                        MessageBox.Show("Please Enter a Valid Valve Channel Number from Valve 1 to Valve " + channelCounts, "Warning");
                    }
                }
                else
                {
                    e.Cancel = true;
                    MessageBox.Show("Please Enter a Valid Valve Channel Number from Valve 1 to Valve " + channelCounts, "Warning");
                }
            }
            else if (e.ColumnIndex == 2)//timing period
            {
                if (canConvert)
                {
                    // The int and uint operands are compared as long, so negative values fail the
                    // minimum. Text above int.MaxValue fails Int32.TryParse and gets the same
                    // message.
                    if (cellIntValue < minimumTurnOnTime || cellIntValue > maximumTurnOnTime)
                    {
                        e.Cancel = true;
                        MessageBox.Show(string.Format("Please Enter a Valid Valve Open Time from {0}ms to {1}ms ", minimumTurnOnTime, maximumTurnOnTime), "Warning");
                    }
                }
                else
                {
                    e.Cancel = true;
                    MessageBox.Show(string.Format("Please Enter a Valid Valve Open Time from {0}ms to {1}ms ", minimumTurnOnTime, maximumTurnOnTime), "Warning");
                }
            }
        }

        private void grid1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            grid1_CellEndEdit_Func(sender, e.RowIndex, e.ColumnIndex);
            
        }
        private void grid1_CellEndEdit_Func(object sender, int rowIndex, int columnIndex)
        {
            DataGridView dgvTemp = sender as DataGridView;
            // The grid rows map one to one onto GridDataList, so the row index is passed as the
            // list index.
            DataGridViewRow row = dgvTemp.Rows[rowIndex];
            switch (columnIndex)
            {
                case 1://channel
                    int valveCell = Convert.ToInt32(row.Cells[1].Value);
                    // Arguments an operation does not use are passed as placeholders (1, 0,
                    // false). This call is what greys Save and Download after a cell edit.
                    GridDataOperation(rowIndex, 1, GridOperation.GridEditValve, valveCell, 0, false);
                    break;

                case 2://on time
                    uint timingCell = Convert.ToUInt32(row.Cells[2].Value);
                    GridDataOperation(rowIndex, 1, GridOperation.GridEditPeriod, 1, timingCell, false);
                    break;

                case 3://wait for trigger
                    bool triggerCell = Convert.ToBoolean(row.Cells[3].Value);
                    GridDataOperation(rowIndex, 1, GridOperation.GridEditTrigger, 1, 0, triggerCell);
                    break;
            }
        }

        private void grid1_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataGridView dgvTemp = sender as DataGridView;
            // A right click on a data cell shows the context menu at the mouse position. Header
            // clicks have index -1 and show nothing. Any other button hides the menu.
            if (e.Button == MouseButtons.Right)
            {
                if (e.ColumnIndex >= 0 && e.RowIndex >= 0)
                {
                    // With one or no cell selected, the clicked cell becomes current. A multi-cell
                    // selection is left as it was.
                    if (dgvTemp.GetCellCount(DataGridViewElementStates.Selected) <= 1)
                        dgvTemp.CurrentCell = dgvTemp.Rows[e.RowIndex].Cells[e.ColumnIndex];
                    cmsGrid1.Show(System.Windows.Forms.Control.MousePosition);
                }
            }
            else
                cmsGrid1.Hide();
        }

        private void GridDeleteRow()
        {
            // The execution highlight is cleared before the dialog opens and the rows change.
            resetGrid1();
            currentRowCounts = GridDataList.Count();

            if (GridDataList.Count() > 0)
            {
                if (deleteGridRowsForm == null)
                {
                    deleteGridRowsForm = new DeleteGridRows(this);
                }
                deleteGridRowsForm.ShowDialog();
                if (gridOperationConfirmed)
                {
                    // The From..To range is inclusive: steps 3 to 5 give a count of 5 - 3 + 1 = 3,
                    // starting at step 3.
                    GridDataOperation(deleteRowFromSequenceNumber, deleteRowToSequenceNumber - deleteRowFromSequenceNumber + 1, GridOperation.GridDelete, 0, 0, false);
                    DataBinding();
                }
            }
            else
            {
                // An empty list shows a warning and never opens the dialog.
                MessageBox.Show("No Sequence to Delete!", "Warning");
                return;
            }
        }
        private void CmsGridDeleteRow_Click(object sender, EventArgs e)
        {
            GridDeleteRow();
        }

        private void GridAddRow()
        {
            resetGrid1();
            currentRowCounts = GridDataList.Count() + 1;
            // At 2000 steps, currentRowCounts is 2001, so the warning appears instead of the
            // dialog.
            if (currentRowCounts <= maximumSequenceCounts)
            {
                if (addGridRowForm == null)
                {
                    addGridRowForm = new AddGridRow(this);
                }
                addGridRowForm.ShowDialog();
                if (gridOperationConfirmed)
                {
                    // Choosing the number one past the last step appends; any lower number inserts
                    // and renumbers the rows after it.
                    if (newRowSequenceNumber == currentRowCounts)
                        GridDataOperation(newRowSequenceNumber, 1, GridOperation.GridAdd, newRowValveChannel, newRowTurnOnTime, newRowtrigger);
                    else
                        GridDataOperation(newRowSequenceNumber, 1, GridOperation.GridInsert, newRowValveChannel, newRowTurnOnTime, newRowtrigger);
                    DataBinding();
                    if (GridDataList.Count() > 0)
                    {
                        // Scrolls to the last row after an append or an insert.
                        grid1.FirstDisplayedScrollingRowIndex = (GridDataList.Count() - 1);
                    }
                }
            }
            else
            {
                MessageBox.Show(string.Format(@"Maximum sequence count {0} has reached!", maximumSequenceCounts.ToString()), "Warning");
                return;
            }

        }
        private void CmsGridAddRow_Click(object sender, EventArgs e)
        {
            GridAddRow();
        }

        private void resetGrid1()
        {
            // Both trackers are set to 0, not -1, so the next highlight first repaints row 0
            // white, a row that exists whenever rows exist.
            SequencePreviousExecutionStep = 0;
            SequenceCurrentExecutionStep = 0;
            for (int i = 0; i < grid1.Rows.Count; i++)
            {
                grid1.Rows[i].DefaultCellStyle.BackColor = Color.White;
            }
        }
        #endregion

        #region Menu Strips

        /// <summary>
        /// "Update Firmware" menu strip
        /// open bootloader, check current firmware version
        /// </summary>
        private void updateFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Created once and shown modally. StatusUpdate writes the version into its
            // FirmwareVersion label while it exists.
            if (bootloaderForm == null)
            {
                bootloaderForm = new bootloader(this);
            }
            bootloaderForm.ShowDialog();
        }

        /// <summary> 
        /// "About" menu strip
        /// open About form, show some device details
        /// </summary>
        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (aboutForm == null)
            {
                aboutForm = new About(this);
            }
            aboutForm.ShowDialog();
        }

        #endregion

        #region Timer Event
        /// <summary>
        /// Main Event which is executed on every timer tick.
        /// If a USB device is connected, read the status from the micro controller
        /// and refresh the UI when the status has changed.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // refresh USB devices
            if (VC3HID.CheckUSB())
            {
                //get current status of valves
                VC3Status = VC3HID.ReadUSB();
                // A report is decoded only when its bytes differ from the last decoded one, so
                // unchanged polls do no UI work at this 5 ms interval.
                if (!VC3Status.SequenceEqual(VC3Status_pre))
                {
                    VC3StatusDecode(VC3Status);
                    // ToArray stores a copy, so the compare is against saved contents rather than
                    // a shared array.
                    VC3Status_pre = VC3Status.ToArray();
                }
            }
          
        }

        private void VC3StatusDecode(Byte[] status)
        {
            Byte VC3Report = status[1];
            // Reports whose byte 1 is not 0xFF are ignored and leave the UI as it was.
            if (VC3Report != 0xFF)
            {
                return;
            }

            StatusUpdate(status);
        }


        private void StatusUpdate(Byte[] status)
        {
            //update valve 
            for (int i = 0; i < channelCounts; i++)
            {
                LedBulb bulb = channels[i].Controls[1] as LedBulb;
                // Status byte 5 bit i drives valve i's LED: a value of 0x05 lights valves 1 and 3.
                if ((status[5] & (1 << i)) != 0) //Update led color
                {
                    bulb.On = true;
                }
                else
                {
                    bulb.On = false;
                }
            }

            //update function buttons
            for (int i = 0; i < functionButtonCounts; i++)
            {
                LedBulb bulb = functionButtons[i].Controls[1] as LedBulb;
                if ((status[4] & (1 << i)) != 0)
                {
                    bulb.On = true;
                    // The POWER function bit also enables or disables the sequence toolbar and the
                    // firmware and threshold menu items on every decoded report.
                    if (i == (int)EnumFuctionButton.POWER)
                        functionsEnable();
                }
                else
                {
                    bulb.On = false;
                    if (i == (int)EnumFuctionButton.POWER)
                        functionsDisable();
                }
            }

            //update LEDSpillSensor
            if (LEDSpillSensor.Controls.Count == 2)
            {
                LedBulb bulb = LEDSpillSensor.Controls[1] as LedBulb;
                // Bit value 16 of status byte 4 lights the spill LED and clears the execution
                // highlight.
                if ((status[4] & 16) != 0)
                {
                    bulb.On = true;
                    resetGrid1();
                }
                else
                {
                    bulb.On = false;
                }
            }

            //update sequence execution status
            if (((status[4] & 128) != 0) && ((status[4] & 32) != 0))
            {
                // The pause button turns yellow only when bit values 128 and 32 of status byte 4
                // are both set.
                toolStripPause.BackColor = Color.Yellow;
            }
            else
            {
                toolStripPause.BackColor = SystemColors.Control;
            }
            
            // Bit value 4 of status byte 3 sets SpillDisabled and the button colour: gray when
            // set, light green when clear.
            if ((status[3] & 4) != 0)
            {
                disableSpill.BackColor = Color.LightGray;
                SpillDisabled = true;
                Console.WriteLine(SpillDisabled);
            }
            else
            {
                disableSpill.BackColor = Color.LightGreen;
                SpillDisabled = false;
            }

            #region Grid update
            //update spill sensor threshold value
            this.spillSensorThreshold = status[12];


            Console.WriteLine(status);
            if ((status[4] & 32) != 0)
            {
                // The four bytes are read big-endian: bytes 6 to 9 of 00 00 01 2C give step 300.
                this.SequenceCurrentExecutionStep = (status[6] << 24) + (status[7] << 16) + (status[8] << 8) + status[9];
                Console.WriteLine(SequenceCurrentExecutionStep);
                if (grid1.Rows.Count > 0)
                {

                    // A step at or past the row count leaves the existing highlight alone.
                    if (SequenceCurrentExecutionStep < grid1.Rows.Count)
                    {
                        //to reset the line of pause
                        if (SequencePreviousExecutionStep >= 0)
                            grid1.Rows[SequencePreviousExecutionStep].DefaultCellStyle.BackColor = Color.White;
                        //seqCrt color red
                        if (SequenceCurrentExecutionStep >= 0)
                        {
                            if (SequenceCurrentExecutionStep < grid1.Rows.Count)
                            {
                                grid1.Rows[SequenceCurrentExecutionStep].DefaultCellStyle.BackColor = Color.Red;
                                SequencePreviousExecutionStep = SequenceCurrentExecutionStep;
                            }
                            else if (SequenceCurrentExecutionStep == grid1.Rows.Count)
                            {
                                grid1.Rows[SequencePreviousExecutionStep].DefaultCellStyle.BackColor = Color.White;
                                SequencePreviousExecutionStep = SequenceCurrentExecutionStep;
                            }
                        }
                    }
                }
            }
            else
            {
                // While bit value 32 of status byte 4 is clear, all rows are painted white.
                resetGrid1();
            }
            // Mono does not repaint the grid when a row's style changes.
            grid1.Invalidate();



            // Rebuilt on every decoded report, so an open bootloader dialog shows the live
            // version.
            firmwareVersion = "Current Firmware Version: " + status[11] + "." + status[10];
            firmwareVer = status[11] + "." + status[10];
            if (bootloaderForm != null)
            {
                bootloaderForm.FirmwareVersion.Text = firmwareVersion;
            }
            #endregion
        }
        #endregion

        #region Menu Strip and APP related function

        private void functionsEnable()
        {
            updateFirmwareToolStripMenuItem.Enabled = true;
            setSpillSensorThresholdToolStripMenuItem.Enabled = true;
            // These are enabled from the POWER status bit, not from deviceConnected.
            toolStripDownload.Enabled = true;
            toolStripStart.Enabled = true;
            toolStripPause.Enabled = true;
            toolStripResume.Enabled = true;
            toolStripStop.Enabled = true;
            toolStripLoop.Enabled = true;
            disableSpill.Enabled = true;
        }

        private void functionsDisable()
        {
            updateFirmwareToolStripMenuItem.Enabled = false;
            setSpillSensorThresholdToolStripMenuItem.Enabled = false;

            toolStripDownload.Enabled = false;
            toolStripStart.Enabled = false;
            toolStripPause.Enabled = false;
            toolStripResume.Enabled = false;
            toolStripStop.Enabled = false;
            toolStripLoop.Enabled = false;
            disableSpill.Enabled = false;
            // Also resets the colours of the spill and download buttons. A spill-status step that
            // runs afterwards can recolour the spill button.
            disableSpill.BackColor = SystemColors.Control;
            toolStripDownload.BackColor = Color.LightGray;
        }



        private void toolStripAddRow_Click(object sender, EventArgs e)
        {
            GridAddRow();
        }

        private void toolStripDeleteRow_Click(object sender, EventArgs e)
        {
            GridDeleteRow();
        }

        private void toolStripLoadForm_Click(object sender, EventArgs e)
        {
            load_form();
        }

        private void toolStripSaveForm_Click(object sender, EventArgs e)
        {
            save_form();
        }

        private void toolStripDownload_Click(object sender, EventArgs e)
        {
            // The highlight is cleared even when the download is refused.
            resetGrid1();
            if (deviceConnected)
            {
                byte[] writeBuffer = new byte[64];
                if (this.GridDataList.Count == 0)
                {
                    MessageBox.Show("No sequence to be downloaded!", "Warning");
                    return;
                }
                writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
                if (LoopEnabled)
                {
                    writeBuffer[1] = 0x05;//loop is enabled. download loop paramter first.
                    // Loop values are sent 0-based: From 2, To 4, Count 3 are sent as 1, 3, 2.
                    // Loop step maximums of 256 keep the first two within one byte.
                    writeBuffer[2] = (byte)(upDownLoopFrom.Value - 1);
                    writeBuffer[3] = (byte)(upDownLoopTo.Value - 1);
                    writeBuffer[4] = (byte)(upDownLoopCount.Value - 1);
                }
                else
                {
                    writeBuffer[1] = 0x06;//loop not enabled.
                }
                // Packet order is the loop packet, the begin packet (byte 2 = 0), one packet per
                // step (byte 2 = 1) and the end packet (byte 2 = 2). The device receives nothing
                // before the loop packet.
                VC3HID.DataTransferOut(writeBuffer);
                writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
                writeBuffer[1] = 0x00;
                writeBuffer[2] = 0x00;//download sequence mode
                VC3HID.DataTransferOut(writeBuffer);
                for (int i = 0; i < GridDataList.Count; i++)
                {
                    writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
                    writeBuffer[1] = 0x00;
                    writeBuffer[2] = 0x01;
                    // The channel is sent 0-based, the trigger flag as 0 or 1, and the on-time
                    // big-endian in bytes 5 to 8: 1500 ms is sent as 00 00 05 DC.
                    writeBuffer[3] = (byte)(GridDataList[i].ValveChannel - 1);
                    writeBuffer[4] = Convert.ToByte(GridDataList[i].WaitForTrigger);
                    writeBuffer[5] = (byte)(GridDataList[i].TurnOnTime >> 24);
                    writeBuffer[6] = (byte)(GridDataList[i].TurnOnTime >> 16);
                    writeBuffer[7] = (byte)(GridDataList[i].TurnOnTime >> 8);
                    writeBuffer[8] = (byte)(GridDataList[i].TurnOnTime);

                    VC3HID.DataTransferOut(writeBuffer);

                }

                writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
                writeBuffer[1] = 0x00;
                writeBuffer[2] = 0x02;//sequence download completes
                VC3HID.DataTransferOut(writeBuffer);
                // Green marks the list as downloaded. The next GridDataOperation turns it gray
                // again.
                toolStripDownload.BackColor = Color.LightGreen;
            }
            else
            {
                MessageBox.Show("Please Connect a Device First!", "Warning");
                return;
            }
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            // The designer sets KeyPreview, so the form sees F1 to F8 before the focused control.
            // Each key sends ValveButtonFalling with the 0-based valve index.
            switch (e.KeyCode)
            {
                case Keys.F1:
                    {
                        VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 0);
                        break;
                    }
                case Keys.F2:
                    {
                        VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 1);
                        break;
                    }
                case Keys.F3:
                    {
                        VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 2);
                        break;
                    }
                case Keys.F4:
                    {
                        VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 3);
                        break;
                    }
                case Keys.F5:
                    {
                        // F5 to F8 are sent only when the manifold has that many channels.
                        // Otherwise a warning is shown and nothing is sent.
                        if (channelCounts >= 5)
                            VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 4);
                        else
                        {
                            MessageBox.Show("Current manifold does not support valve 5", "Warning");
                        }
                        break;
                    }
                case Keys.F6:
                    {
                        if (channelCounts >= 6)
                            VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 5);
                        else
                        {
                            MessageBox.Show("Current manifold does not support valve 6", "Warning");
                        }
                        break;
                    }
                case Keys.F7:
                    {
                        if (channelCounts >= 7)
                            VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 6);
                        else
                        {
                            MessageBox.Show("Current manifold does not support valve 7", "Warning");
                        }
                        break;
                    }
                case Keys.F8:
                    {
                        if (channelCounts >= 8)
                            VC3HID.ButtonPress((byte)EnumFisrtByte.ValveButtonFalling, 7);
                        else
                        {
                            MessageBox.Show("Current manifold does not support valve 8", "Warning");
                        }
                        break;
                    }
            }
        }

        private void toolStripStart_Click(object sender, EventArgs e)
        {
            byte[] writeBuffer = new byte[64];
            resetGrid1();
            writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
            // Byte 1 selects the command: 1 start, 2 pause, 3 resume, 4 stop. Start and stop also
            // clear the row highlight.
            writeBuffer[1] = 0x01;
            VC3HID.DataTransferOut(writeBuffer);
        }

        private void toolStripPause_Click(object sender, EventArgs e)
        {
            byte[] writeBuffer = new byte[64];
            writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
            writeBuffer[1] = 0x02;
            VC3HID.DataTransferOut(writeBuffer);
        }

        private void toolStripResume_Click(object sender, EventArgs e)
        {
            byte[] writeBuffer = new byte[64];
            writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
            writeBuffer[1] = 0x03;
            VC3HID.DataTransferOut(writeBuffer);
        }

        private void toolStripStop_Click(object sender, EventArgs e)
        {
            byte[] writeBuffer = new byte[64];
            resetGrid1();
            writeBuffer[0] = (byte)EnumFisrtByte.Sequence;
            writeBuffer[1] = 0x04;
            VC3HID.DataTransferOut(writeBuffer);
        }

        private void toolStripLoop_Click(object sender, EventArgs e)
        {
            // The flag and the container's Enabled are toggled separately. They stay in step
            // because InitializeCustomComponent set the container from the flag.
            LoopEnabled = !LoopEnabled;
            if (LoopEnabled)
                toolStripLoop.Text = "Disable Loop";
            else
                toolStripLoop.Text = "Enable Loop";
            toolStripLoopContent.Enabled = !toolStripLoopContent.Enabled;
        }

        private void disableSpill_Click(object sender, EventArgs e)
        {
            byte[] writeBuffer = new byte[64];
            // Sends 1 while SpillDisabled is false and 0 while it is true, asking for the opposite
            // of the last reported state. SpillDisabled and the colour change only when a later
            // report flips status byte 3.
            writeBuffer[0] = 0x05;
            if (!SpillDisabled)
            {
                writeBuffer[1] = 0x01;

            }
            else
            {
                writeBuffer[1] = 0x00;
            }
            VC3HID.DataTransferOut(writeBuffer);
        }

        private void deleteSequence_Click(object sender, EventArgs e)
        {
            string message =
                    "Are you sure you want to " + "delete sequence?";
            string title = "Sequence Delete Confirmation";
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result = MessageBox.Show(message, title, buttons);

            if (result == DialogResult.Yes)
            {
                deleteSequenceFunction();
            }
        }



        private void deleteSequenceFunction()
        {
            // Deletes from step 1 across every grid row. The grid does not allow a new-row line,
            // so that count equals the list count. With an empty list nothing is removed, but the
            // buttons still grey and the grid rebinds.
            GridDataOperation(1, grid1.Rows.Count, GridOperation.GridDelete, 0, 0, false);
            DataBinding();
        }



        #endregion

        private void grid1_MouseDown(object sender, MouseEventArgs e)
        {
            grid1_force_finish_editing(sender,e);
            
        }
        /// <summary>
        /// use to force finish the edit of cell so that grid selection work correctly 
        /// </summary>        
        private void grid1_force_finish_editing(object sender,MouseEventArgs e)
        {
            // e.X and e.Y are in the sender's coordinates but are hit-tested against grid1. The
            // check uses a non-short-circuit OR.
            System.Windows.Forms.DataGridView.HitTestInfo hitTestInfo = grid1.HitTest(
                e.X, e.Y);
            if (hitTestInfo.RowIndex < 0 | hitTestInfo.ColumnIndex < 0)
            {
                DataGridViewCell currentCell = grid1.CurrentCell;
                try
                {
                    if (grid1.Rows.Count > 0)
                    {
                        // Clearing and then restoring CurrentCell ends any edit in progress, so
                        // the value is committed before the click acts.
                        grid1.CurrentCell = null;
                        grid1.CurrentCell = currentCell;
                        grid1.CurrentCell.Selected = true;
                    }
                }
                catch
                {
                    // If clearing the cell throws, the original cell is restored and selected.
                    grid1.CurrentCell = currentCell;
                    grid1.CurrentCell.Selected = true;
                }
                
            }
        }

        #region Not sure what these are for.
        /// <summary>
        /// Presses on the panel, the menu strip and toolStrip1 also commit a pending grid edit.
        /// </summary>
        private void ManualButtonPanel_MouseDown(object sender, MouseEventArgs e)
        {
            grid1_force_finish_editing(sender, e);
        }

        private void menuStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            grid1_force_finish_editing(sender, e);
        }

        private void toolStrip1_MouseDown(object sender, MouseEventArgs e)
        {
            grid1_force_finish_editing(sender, e);
        }

        private void valveSelectionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (valveManifoldSettingForm == null)
            {
                valveManifoldSettingForm = new ValveManifoldSetting(this);
            }
            valveManifoldSettingForm.ShowDialog();
        }

        private void setSpillSensorThresholdToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (spillSensorThresholdForm == null)
            {
                spillSensorThresholdForm = new SetSpillSensorThreshold(this);
            }
            spillSensorThresholdForm.ShowDialog();
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The sequence list is cleared and the dialogs created so far are closed, followed by
            // a 5 ms pause.
            GridDataList.Clear();
            if (bootloaderForm != null)
            {
                bootloaderForm.Close();
            }
            if (addGridRowForm != null)
            {
                addGridRowForm.Close();
            }
            if (deleteGridRowsForm != null)
            {
                deleteGridRowsForm.Close();
            }
            if (aboutForm != null)
            {
                aboutForm.Close();
            }
            System.Threading.Thread.Sleep(5);
        }

        #endregion
    }
}
