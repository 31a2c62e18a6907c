using System;
using System.Windows.Forms;

namespace VC3PLUS
{
    /// <summary>
    /// Asks for the step number, valve channel, on-time and trigger of a row to add or insert.
    /// </summary>
    public partial class AddGridRow : Form
    {
        private MainForm main;

        public AddGridRow(MainForm main)
        {
            this.main = main;
            InitializeComponent();
        }

        private void AddGridRow_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // MainForm shows the same dialog again, so bounds and defaults are taken afresh.
                main.gridOperationConfirmed = false;
                upDownStep.Maximum = main.currentRowCounts;
                upDownStep.Value = main.currentRowCounts;
                upDownChannel.Maximum = main.channelCounts;
                upDownChannel.Value = 1;
                upDownOnTime.Maximum = main.maximumTurnOnTime;
                upDownOnTime.Minimum = main.minimumTurnOnTime;
                upDownOnTime.Value = main.minimumTurnOnTime;
                checkTrigger.Checked = false;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            main.newRowSequenceNumber = (int)upDownStep.Value;
            main.newRowValveChannel = (int)upDownChannel.Value;
            main.newRowTurnOnTime = (uint)upDownOnTime.Value;
            main.newRowtrigger = checkTrigger.Checked;
            main.gridOperationConfirmed = true;
            DialogResult = DialogResult.OK;
        }
    }
}
