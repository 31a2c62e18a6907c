using System;
using System.Windows.Forms;

namespace VC3PLUS
{
    /// <summary>
    /// Shows the spill sensor threshold that the device last reported and sends a new one.
    /// </summary>
    public partial class SetSpillSensorThreshold : Form
    {
        private MainForm main;

        public SetSpillSensorThreshold(MainForm main)
        {
            this.main = main;
            InitializeComponent();
        }

        private void SetSpillSensorThreshold_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                upDownThreshold.Value = main.spillSensorThreshold;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Command 5, 2, value sets the threshold on the device.
            main.VC3HID.DataTransferOut(new byte[] { 0x05, 0x02, (byte)upDownThreshold.Value });
            DialogResult = DialogResult.OK;
        }
    }
}
