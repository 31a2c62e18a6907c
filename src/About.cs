/*
 * Builds the program name and assembly version once, in the constructor, and rebuilds the firmware
 * line every time the dialog is shown, using MainForm's VC3HID and firmwareVer.
 */
using System;
using System.Windows.Forms;

namespace VC3PLUS
{
    /// <summary>
    /// Shows the program's name and version and the firmware version of the device.
    /// </summary>
    public partial class About : Form
    {
        private MainForm main;

        public About(MainForm main)
        {
            this.main = main;
            InitializeComponent();
            labelProduct.Text = Application.ProductName + " version " + typeof(About).Assembly.GetName().Version;
        }

        private void About_VisibleChanged(object sender, EventArgs e)
        {
            // VisibleChanged also fires when the dialog hides, so only the show case touches the
            // label; checking on every show reflects a device plugged in or removed since the last
            // time.
            if (Visible)
            {
                if (main.VC3HID.CheckUSB())
                {
                    labelFirmware.Text = "Device firmware version " + main.firmwareVer;
                }
                else
                {
                    labelFirmware.Text = "No device has reported a firmware version.";
                }
            }
        }
    }
}
