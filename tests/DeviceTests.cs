/*
 * Drives the main form's device controls, such as valve buttons, function buttons, function keys,
 * status decoding, sequence download, loop, run commands and the spill sensor, and checks the hex
 * packets expected for each action. Protected handlers are reached through reflection rather than
 * real input, so each test acts on one known method. LEDs and button colours follow what the
 * device reports rather than the click itself, so those checks poll with a timeout instead of
 * asserting at once. Each form sits in a using block so it is disposed even when an assertion
 * throws. The manifold test changes a process-wide setting and puts it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VC3PLUS.Tests
{
    public class DeviceTests
    {
        /// <summary>
        /// Single throws when the panel holds no ManualButton or more than one, so each lookup also
        /// checks that a channel panel has exactly one button.
        /// </summary>
        static ManualButton Button(Panel panel)
        {
            return panel.Controls.OfType<ManualButton>().Single();
        }

        static LedBulb Bulb(Panel panel)
        {
            return panel.Controls.OfType<LedBulb>().Single();
        }

        /// <summary>
        /// OnMouseDown and OnMouseUp are protected on Control, so they are found by name through
        /// reflection. The event is one left click at (5, 5). A name that matches no non-public
        /// instance method makes GetMethod return null, and Invoke then throws.
        /// </summary>
        static void Mouse(Control button, string name)
        {
            typeof(Control).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(button, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        [Fact]
        public void AValveOpensWhileItsButtonIsHeldAndItsLedFollowsTheDevice()
        {
            using (MainForm form = Ui.Start())
            {
                // Index 2 is the third valve. Both expected packets end in 02, so the channel
                // index goes out zero-based, and only the first byte differs between press (02)
                // and release (01).
                ValveChannel valve3 = Ui.Get<ValveChannel[]>(form, "channels")[2];
                Mouse(Button(valve3), "OnMouseDown");
                Assert.Equal(new[] { "02 02" }, Ui.Sent(form));
                // The bulb lights only once the device reports the open valve, so this waits for
                // it rather than reading it right after the press.
                Assert.True(Ui.Until(form, () => Bulb(valve3).On));
                Mouse(Button(valve3), "OnMouseUp");
                Assert.Equal(new[] { "01 02" }, Ui.Sent(form));
                Assert.True(Ui.Until(form, () => !Bulb(valve3).On));
            }
        }

        [Fact]
        public void FunctionButtonsToggleTheirLedsAndPowerEnablesTheSequenceTools()
        {
            using (MainForm form = Ui.Start())
            {
                // Download, run, loop and spill tools stay disabled until Power is on. The
                // assertions before and after the clicks check both sides of that rule.
                string[] tools = { "toolStripDownload", "toolStripStart", "toolStripPause", "toolStripResume", "toolStripStop", "toolStripLoop", "disableSpill" };
                Assert.All(tools, tool => Assert.False(Ui.Get<ToolStripButton>(form, tool).Enabled));
                FunctionButton[] buttons = Ui.Get<FunctionButton[]>(form, "functionButtons");
                foreach (FunctionButton button in buttons)
                {
                    Button(button).PerformClick();
                }
                // The buttons are clicked in panel order. The first one sends a bare 00, and each
                // later one sends 00 followed by its index, which gives 00 01, 00 02 and 00 03.
                Assert.Equal(new[] { "00", "00 01", "00 02", "00 03" }, Ui.Sent(form));
                Assert.True(Ui.Until(form, () => buttons.All(b => Bulb(b).On)));
                Assert.All(tools, tool => Assert.True(Ui.Get<ToolStripButton>(form, tool).Enabled));
                Assert.True(Ui.Get<ToolStripMenuItem>(form, "updateFirmwareToolStripMenuItem").Enabled);

                // A second Power click turns only the Power LED off, and the last function LED
                // stays lit. The tools still go back to disabled, so power alone gates them.
                Button(buttons[0]).PerformClick();
                Assert.True(Ui.Until(form, () => !Bulb(buttons[0]).On));
                Assert.True(Bulb(buttons[3]).On);
                Assert.All(tools, tool => Assert.False(Ui.Get<ToolStripButton>(form, tool).Enabled));
            }
        }

        static void Key(MainForm form, Keys key)
        {
            // Calls the form's OnKeyDown directly, which skips the window's message loop. The last
            // test in MainFormTests needs that loop and sends a real key message instead.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new KeyEventArgs(key) });
        }

        [Fact]
        public void FunctionKeysPressTheirValvesAndAKeyPastTheManifoldWarns()
        {
            // With a 4-valve manifold, F1 to F4 are accepted, with F1 sending 02 and F4 sending 02
            // 03. F5 and F8 only warn and send nothing, which is why just two packets are
            // expected.
            Properties.Settings.Default.ValveManifold = 4;
            try
            {
                using (MainForm form = Ui.Start())
                {
                    Assert.Empty(Ui.Answer(() => Key(form, Keys.F1)));
                    Assert.Empty(Ui.Answer(() => Key(form, Keys.F4)));
                    Assert.Equal(new[] { "Warning: Current manifold does not support valve 5" }, Ui.Answer(() => Key(form, Keys.F5)));
                    Assert.Equal(new[] { "Warning: Current manifold does not support valve 8" }, Ui.Answer(() => Key(form, Keys.F8)));
                    Assert.Equal(new[] { "02", "02 03" }, Ui.Sent(form));
                }
            }
            finally
            {
                // Restoring 8 in finally keeps the shared setting right for later tests even when
                // an assertion above throws.
                Properties.Settings.Default.ValveManifold = 8;
            }
            using (MainForm form = Ui.Start())
            {
                // Back on an 8-valve manifold, F8 is accepted and goes out as zero-based channel
                // 07.
                Key(form, Keys.F8);
                Assert.Equal(new[] { "02 07" }, Ui.Sent(form));
            }
        }

        [Fact]
        public void StatusReportsLightTheSpillLedAndBringTheFirmwareVersionAndThreshold()
        {
            using (MainForm form = Ui.Start())
            {
                // These values are present without any action by the test, so they come from the
                // reports the device answers while the form starts.
                Assert.Equal("1.4", form.firmwareVer);
                Assert.Equal("Current Firmware Version: 1.4", form.firmwareVersion);
                Assert.Equal(100, form.spillSensorThreshold);
                LedBulb spill = Bulb(Ui.Get<LEDIndicator>(form, "LEDSpillSensor"));
                Assert.False(spill.On);
                Ui.Device(form).Spill = true;
                Assert.True(Ui.Until(form, () => spill.On));
                Ui.Device(form).Spill = false;
                Assert.True(Ui.Until(form, () => !spill.On));

                // A report of a running step after a shorter sequence was loaded marks that step.
                DataGridView grid = Ui.Get<DataGridView>(form, "grid1");
                // The first report is decoded while three steps are loaded. The sequence is then
                // cut to two steps before a second report, and that report must still mark row 1
                // red.
                Ui.Load(form, "8\n1,100,False\n2,100,False\n3,100,False\n");
                byte[] report = new byte[65];
                report[1] = 0xFF;
                report[4] = 32;
                report[9] = 2;
                Ui.Call(form, "VC3StatusDecode", report);
                Ui.Load(form, "8\n1,100,False\n2,100,False\n");
                report[9] = 1;
                Ui.Call(form, "VC3StatusDecode", report);
                Assert.Equal(Color.Red, grid.Rows[1].DefaultCellStyle.BackColor);
            }
        }

        [Fact]
        public void DownloadSendsTheStepsInOrderAndWarnsOnAnEmptySequenceOrWithoutADevice()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                Assert.Equal(new[] { "Warning: No sequence to be downloaded!" }, Ui.Answer(() => Ui.Click(form, "toolStripDownload")));
                Assert.Empty(Ui.Sent(form));

                // Step 1 has valve 1, 1000 ms and no trigger, so it goes out as 00, 00, 00 00 03
                // E8, because 1000 is 0x3E8 sent high byte first. Step 2 has valve 8 and a trigger
                // at the largest on time, so it goes out as 07, 01, FF FF FF FF.
                Ui.Load(form, "8\n1,1000,False\n8,4294967295,True\n");
                Ui.Click(form, "toolStripDownload");
                List<string> sent = Ui.Sent(form);
                // The first packet carries the loop setting. It is 03 06 while the loop is off, as
                // the loop test shows. The bare 03 follows, then one 03 00 01 packet per step, and
                // a single closing packet that starts 03 00 02.
                Assert.Equal(new[] { "03 06", "03", "03 00 01 00 00 00 00 03 E8", "03 00 01 07 01 FF FF FF FF" }, sent.Take(4));
                Assert.StartsWith("03 00 02", sent[4]);
                Assert.Equal(5, sent.Count);
                // A successful download turns its button light green.
                Assert.Equal(Color.LightGreen, Ui.Get<ToolStripButton>(form, "toolStripDownload").BackColor);
            }
            using (MainForm form = Ui.Start(false))
            {
                // The form here is started the same way as in the test where the connected LED
                // stays off. The click handler is called directly, and it must refuse with the
                // connect warning.
                Assert.Equal(new[] { "Warning: Please Connect a Device First!" }, Ui.Answer(() => Ui.Call(form, "toolStripDownload_Click", form, EventArgs.Empty)));
            }
        }

        [Fact]
        public void TheLoopIsSentWithItsStepsAndCountLessOneUntilItIsDisabled()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                Ui.Load(form, "8\n1,100,False\n2,100,False\n3,100,False\n");
                Ui.Click(form, "toolStripLoop");
                Assert.Equal("Disable Loop", Ui.Get<ToolStripButton>(form, "toolStripLoop").Text);
                Assert.True(Ui.Get<ToolStripContainer>(form, "toolStripLoopContent").Enabled);
                Ui.Get<NumericUpDown>(form, "upDownLoopFrom").Value = 2;
                Ui.Get<NumericUpDown>(form, "upDownLoopTo").Value = 3;
                Ui.Get<NumericUpDown>(form, "upDownLoopCount").Value = 5;
                Ui.Click(form, "toolStripDownload");
                // Loop 2 to 3 with count 5 goes out as 01 02 04. Both steps are zero-based, and
                // the count is one less than shown.
                Assert.Equal("03 05 01 02 04", Ui.Sent(form)[0]);

                // The one-byte loop fields carry steps up to 256, also after the sequence was emptied.
                Ui.Answer(() => Ui.Click(form, "deleteSequence"), Ui.Press("Yes"));
                Ui.Load(form, "8\n1,100,False\n");
                Ui.Click(form, "toolStripDownload");
                // After the sequence is emptied and one step is loaded, both loop steps fall back
                // to step 1 and go out as 00 00. The count of 5 is kept, so it still sends 04.
                Assert.Equal("03 05 00 00 04", Ui.Sent(form)[0]);
                Ui.Load(form, "8\n" + string.Concat(Enumerable.Repeat("1,20,False\n", 257)));
                Ui.Get<NumericUpDown>(form, "upDownLoopFrom").Value = Ui.Get<NumericUpDown>(form, "upDownLoopFrom").Maximum;
                Ui.Get<NumericUpDown>(form, "upDownLoopTo").Value = Ui.Get<NumericUpDown>(form, "upDownLoopTo").Maximum;
                Ui.Click(form, "toolStripDownload");
                // With 257 steps loaded, the loop fields at their maximum still go out as FF. That
                // is step 256 less one, so the value fits the single byte.
                Assert.Equal("03 05 FF FF 04", Ui.Sent(form)[0]);

                Ui.Click(form, "toolStripLoop");
                Assert.Equal("Enable Loop", Ui.Get<ToolStripButton>(form, "toolStripLoop").Text);
                Assert.False(Ui.Get<ToolStripContainer>(form, "toolStripLoopContent").Enabled);
                Ui.Click(form, "toolStripDownload");
                // Once the loop is turned off again, the download opens with 03 06 in place of the
                // loop packet.
                Assert.Equal("03 06", Ui.Sent(form)[0]);
            }
        }

        [Fact]
        public void StartPauseResumeAndStopRunTheSequenceAndTheGridMarksTheRunningStep()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                // The third step runs for 5000 ms, which leaves time to pause and resume while it
                // is still running.
                Ui.Load(form, "8\n1,500,False\n2,500,False\n3,5000,False\n");
                Ui.Click(form, "toolStripDownload");
                Ui.Sent(form);
                DataGridView grid = Ui.Get<DataGridView>(form, "grid1");
                ToolStripButton pause = Ui.Get<ToolStripButton>(form, "toolStripPause");
                ValveChannel[] valves = Ui.Get<ValveChannel[]>(form, "channels");

                Ui.Click(form, "toolStripStart");
                Assert.True(Ui.Until(form, () => grid.Rows[0].DefaultCellStyle.BackColor == Color.Red));
                Assert.True(Bulb(valves[0]).On);
                Assert.True(Ui.Until(form, () => grid.Rows[1].DefaultCellStyle.BackColor == Color.Red));
                // Only the running row is red. The previous row goes back to white as soon as the
                // next step is marked.
                Assert.Equal(Color.White, grid.Rows[0].DefaultCellStyle.BackColor);
                Assert.True(Ui.Until(form, () => grid.Rows[2].DefaultCellStyle.BackColor == Color.Red));

                Ui.Click(form, "toolStripPause");
                Assert.True(Ui.Until(form, () => pause.BackColor == Color.Yellow));
                Ui.Click(form, "toolStripResume");
                // Pause shows yellow, and Resume restores SystemColors.Control. The running row
                // stays red across both.
                Assert.True(Ui.Until(form, () => pause.BackColor == SystemColors.Control));
                Assert.Equal(Color.Red, grid.Rows[2].DefaultCellStyle.BackColor);

                Ui.Click(form, "toolStripStop");
                Assert.True(Ui.Until(form, () => !Bulb(valves[2]).On));
                Assert.True(grid.Rows.Cast<DataGridViewRow>().All(row => row.DefaultCellStyle.BackColor == Color.White));
                // Start, pause, resume and stop go out as 03 01 to 03 04, in the order they were
                // clicked.
                Assert.Equal(new[] { "03 01", "03 02", "03 03", "03 04" }, Ui.Sent(form));
            }
        }

        [Fact]
        public void TheSpillSensorButtonTurnsTheSensorOffAndOnAsTheDeviceReports()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                ToolStripButton spill = Ui.Get<ToolStripButton>(form, "disableSpill");
                // After power on, the sensor starts enabled and shown light green. The first click
                // sends 05 01 and greys the button, and the second click sends 05 and turns it
                // green again.
                Assert.Equal(Color.LightGreen, spill.BackColor);
                Ui.Click(form, "disableSpill");
                Assert.True(Ui.Until(form, () => spill.BackColor == Color.LightGray));
                Ui.Click(form, "disableSpill");
                Assert.True(Ui.Until(form, () => spill.BackColor == Color.LightGreen));
                Assert.Equal(new[] { "05 01", "05" }, Ui.Sent(form));
            }
        }
    }
}
