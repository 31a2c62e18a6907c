/*
 * Programs a chosen .cyacd file through the native CyBtldr_Program, which carries the bootloader
 * packets through four callbacks tied to MainForm's VC3HID, writing output reports and reading
 * input reports. A reset report goes out first, and the progress bar advances one step for each
 * ProgressUpdate call. A nonzero result is logged and shown in hex.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Bootloader_Utils;

namespace VC3PLUS
{
    /// <summary>
    /// Programs a .cyacd firmware file into the controller through its bootloader.
    /// </summary>
    public partial class bootloader : Form
    {
        /// <summary>
        /// Bytes of one output report after the report ID.
        /// </summary>
        private const uint MaxTransferSize = 64;
        private MainForm main;

        public bootloader(MainForm main)
        {
            this.main = main;
            InitializeComponent();
            FirmwareVersion.Text = main.firmwareVersion;
        }

        private void buttonBrowse_Click(object sender, EventArgs e)
        {
            OpenFileDialog file_loc = new OpenFileDialog();
            file_loc.Filter = "Firmware Files (*.cyacd)|*.cyacd";
            if (file_loc.ShowDialog() == DialogResult.OK)
            {
                textBoxFile.Text = file_loc.FileName;
            }
        }

        private void buttonProgram_Click(object sender, EventArgs e)
        {
            string file = textBoxFile.Text;
            if (file == "")
            {
                MessageBox.Show("Please choose a firmware file (*.cyacd) first!", "Warning");
                return;
            }
            progressBar1.Value = 0;
            // The bar's maximum is the number of lines that begin with ':'; 300 such lines give
            // 300, and a missing file gives 0.
            progressBar1.Maximum = File.Exists(file) ? File.ReadLines(file).Count(line => line.StartsWith(":")) : 0;
            // The reset report starts the device's bootloader.
            main.VC3HID.DataTransferOut(new byte[] { (byte)EnumFisrtByte.Reset });

            CyBtldr_CommunicationsData comm = new CyBtldr_CommunicationsData();
            comm.OpenConnection = OpenConnection;
            comm.CloseConnection = CloseConnection;
            comm.ReadData = ReadData;
            comm.WriteData = WriteData;
            // The library never hands WriteData a packet longer than MaxTransferSize bytes.
            comm.MaxTransferSize = MaxTransferSize;
            int result = NativeMethods.CyBtldr_Program(file, null, 0, ref comm, ProgressUpdate);
            if (result == 0)
            {
                MessageBox.Show("Firmware updated successfully.", "Update Firmware");
            }
            else
            {
                // A result of 3, for example, is shown as 0x03.
                string message = string.Format("Firmware update failed with error code 0x{0:X2}.", result);
                GlobalVar.log.Error(message);
                MessageBox.Show(message, "Error");
            }
        }

        private int OpenConnection()
        {
            // Callbacks return 0 for success and nonzero for failure, the same rule this code
            // applies to the result of CyBtldr_Program.
            return main.VC3HID.CheckUSB() ? 0 : 1;
        }

        private int CloseConnection()
        {
            return 0;
        }

        private int ReadData(IntPtr buffer, int size)
        {
            // Byte 0 of the input report is the report ID; the packet follows it.
            Marshal.Copy(main.VC3HID.ReadUSB(), 1, buffer, size);
            return 0;
        }

        private int WriteData(IntPtr buffer, int size)
        {
            byte[] packet = new byte[size];
            Marshal.Copy(buffer, packet, 0, size);
            main.VC3HID.DataTransferOut(packet);
            return 0;
        }

        private void ProgressUpdate(byte arrayId, ushort rowNumber)
        {
            progressBar1.PerformStep();
            // CyBtldr_Program runs on the UI thread and blocks it, so Refresh is needed to repaint
            // the bar before programming ends.
            progressBar1.Refresh();
        }
    }
}
