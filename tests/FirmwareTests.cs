/*
 * Writes firmware files in .cyacd form to the temp folder and runs each through the update dialog
 * opened from the main form's menu. For a good file, it checks the rows programmed, the progress
 * bar, the version shown afterwards and that the device leaves its bootloader. For a missing
 * choice, a corrupted row or a deleted file, it checks the message shown and the log entry.
 * Program holds the steps the dialog needs: browse, choose the file, an optional action, then
 * Program.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace VC3PLUS.Tests
{
    public class FirmwareTests
    {
        /// <summary>
        /// A .cyacd file: a header, then rows of 128 bytes each with its checksum.
        /// </summary>
        static string Firmware(int rows)
        {
            StringBuilder file = new StringBuilder("04A61193000000\n".Substring(2));
            for (int row = 0; row < rows; row++)
            {
                // The third leading byte holds the row index, and the fifth holds 128, the count
                // of data bytes that follow. Data bytes i*row make every row's content differ.
                List<byte> bytes = new List<byte> { 0, 0, (byte)row, 0, 128 };
                bytes.AddRange(Enumerable.Range(0, 128).Select(i => (byte)(i * row)));
                // The checksum is the negated sum cut to a byte, so every byte of the row adds up
                // to 0 mod 256. For example, a sum of 0x1234 gives 0xCC, and 0x34 + 0xCC = 0x100.
                bytes.Add((byte)-bytes.Sum(b => b));
                // BitConverter.ToString joins the bytes with dashes. Removing the dashes leaves
                // one hex line after the colon.
                file.Append(":" + BitConverter.ToString(bytes.ToArray()).Replace("-", "") + "\n");
            }
            return file.ToString();
        }

        static List<string> Program(MainForm form, string path, Action<Form> beforeProgram, Action<Form> atTheEnd)
        {
            // beforeProgram runs after the file is chosen and just before Program is clicked, so a
            // test can change the file at that moment. atTheEnd receives the last form, which it
            // must close.
            return Ui.Answer(() => Ui.Click(form, "updateFirmwareToolStripMenuItem"),
                f => Ui.Click(f, "buttonBrowse"), Ui.FileName(path), f =>
                {
                    beforeProgram(f);
                    Ui.Click(f, "buttonProgram");
                }, f => f.Close(), atTheEnd);
        }

        [Fact]
        public void AGoodFileIsProgrammedRowByRowAndTheDeviceAnswersStatusAgain()
        {
            string path = Path.Combine(Path.GetTempPath(), "vc3plus-good.cyacd");
            File.WriteAllText(path, Firmware(5));
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                ProgressBar bar = null;
                string version = null;
                List<string> seen = Program(form, path, f => { }, f =>
                {
                    bar = Ui.Get<ProgressBar>(f, "progressBar1");
                    version = ((bootloader)f).FirmwareVersion.Text;
                    f.Close();
                });
                // Index 3 of the captured texts is the result message of the update.
                Assert.Equal("Update Firmware: Firmware updated successfully.", seen[3]);
                Assert.Equal(5, bar.Maximum);
                Assert.Equal(5, bar.Value);
                Assert.Equal("Current Firmware Version: 1.4", version);

                List<string> sent = Ui.Sent(form);
                Assert.Equal("04", sent[0]);
                // Each of the 5 rows accounts for three packets. The other two are the opening 04
                // and the final packet that starts 01 3B 00 00.
                Assert.Equal(5 * 3 + 2, sent.Count);
                // Each byte takes three characters, so offset 15 is the sixth byte, the one after
                // the five-byte prefix. It counts rows 00 to 04 in order.
                Assert.Equal(new[] { "00", "01", "02", "03", "04" }, sent.Where(packet => packet.StartsWith("01 39 11 00 00")).Select(packet => packet.Substring(15, 2)));
                Assert.StartsWith("01 3B 00 00", sent.Last());
                Assert.False(Ui.Device(form).InBootloader);
            }
        }

        [Fact]
        public void NoFileABadChecksumAndAMissingFileAreToldToTheUserAndLogged()
        {
            string path = Path.Combine(Path.GetTempPath(), "vc3plus-bad.cyacd");
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                Assert.Equal("Warning: Please choose a firmware file (*.cyacd) first!", Ui.Answer(() => Ui.Click(form, "updateFirmwareToolStripMenuItem"), f => Ui.Click(f, "buttonProgram"))[1]);

                // This changes the first data byte of row 2 from 00 to 01 without updating its
                // checksum, so that row no longer adds up to zero.
                File.WriteAllText(path, Firmware(3).Replace(":000002008000", ":000002008001"));
                List<string> seen = null;
                Assert.Contains("ERROR VC3PLUS.GlobalVar - Firmware update failed with error code 0x08.", Ui.Logged(() => seen = Program(form, path, f => { }, f => f.Close())));
                Assert.Equal("Error: Firmware update failed with error code 0x08.", seen[3]);

                // The file is deleted between choosing it and clicking Program. Across both
                // failures only 04 packets appear, so no row data is sent for either one.
                Assert.Equal("Error: Firmware update failed with error code 0x01.", Program(form, path, f => File.Delete(path), f => f.Close())[3]);
                Assert.Equal(new[] { "04", "04" }, Ui.Sent(form));
            }
        }
    }
}
