/*
 * Checks the main form as a whole: the controls it builds, how it looks with and without a device,
 * loading, saving and deleting sequence files, editing grid cells, and how an error on the UI
 * thread is reported. The tests read steps back as "number:valve/time/trigger" text. Files are
 * written to the temp folder so that each case controls the exact content loaded. The last test
 * starts the program's own Main with a timer inside its message loop, so the error passes through
 * the program's handler.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VC3PLUS.Tests
{
    public class MainFormTests
    {
        static LedBulb Bulb(Control panel)
        {
            // Assumes the LED bulb is the second child of each indicator, after its label at index
            // 0.
            return (LedBulb)panel.Controls[1];
        }

        [Fact]
        public void StartsWithLedsButtonsToolStripsAndAnEmptyGridAndFindsTheDevice()
        {
            using (MainForm form = Ui.Start())
            {
                Panel panel = Ui.Get<Panel>(form, "ManualButtonPanel");
                Assert.Equal(2, panel.Controls.OfType<LEDIndicator>().Count());
                Assert.Equal(new[] { "Power", "Enable TTL", "Latching", "Momentary" }, panel.Controls.OfType<FunctionButton>().Select(b => b.Controls[0].Text));
                // One valve channel is created for each of channelCounts, labelled Valve1 upward.
                Assert.Equal(Enumerable.Range(1, form.channelCounts).Select(i => "Valve" + i), panel.Controls.OfType<ValveChannel>().Select(v => v.Controls[0].Text));
                Assert.True(Ui.Get<ToolStrip>(form, "toolStrip1").Visible && Ui.Get<ToolStrip>(form, "toolStrip2").Visible);
                Assert.Equal(0, Ui.Get<DataGridView>(form, "grid1").Rows.Count);

                // With the device found, the connected LED is lit and every valve and function
                // button is enabled.
                Assert.True(Bulb(Ui.Get<LEDIndicator>(form, "LEDDeviceConnected")).On);
                Assert.All(panel.Controls.OfType<ValveChannel>(), v => Assert.True(v.Enabled));
                Assert.All(panel.Controls.OfType<FunctionButton>(), b => Assert.True(b.Enabled));
            }
        }

        [Fact]
        public void WithoutTheDeviceTheConnectedLedIsOffAndTheButtonsAreDisabled()
        {
            using (MainForm form = Ui.Start(false))
            {
                Panel panel = Ui.Get<Panel>(form, "ManualButtonPanel");
                Assert.False(Bulb(Ui.Get<LEDIndicator>(form, "LEDDeviceConnected")).On);
                Assert.All(panel.Controls.OfType<ValveChannel>(), v => Assert.False(v.Enabled));
                Assert.All(panel.Controls.OfType<FunctionButton>(), b => Assert.False(b.Enabled));
            }
        }

        [Fact]
        public void LoadsTheBundledExampleFirstThenSavesAndLoadsBackTheSameSteps()
        {
            string file = Path.Combine(Path.GetTempPath(), "vc3plus-saved.csv");
            System.IO.File.Delete(file);
            using (MainForm form = Ui.Start())
            {
                List<string> folder = new List<string>();
                Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(Ui.Example, folder));
                // The first load dialog opens in the examples folder under the application's base
                // directory.
                Assert.Equal(AppDomain.CurrentDomain.BaseDirectory + "8chanl_Examples", folder.Single());
                Assert.Equal("1:1/500/False 2:2/500/False 3:3/500/False 4:4/500/False 5:5/500/False 6:6/500/False 7:7/500/False 8:8/500/False", Ui.Steps(form));
                Assert.Equal(8, Ui.Get<DataGridView>(form, "grid1").Rows.Count);

                // Step 2 gets a trigger and step 3 the largest on time, so the save and reload
                // round trip must keep both.
                form.GridDataList[1].WaitForTrigger = true;
                form.GridDataList[2].TurnOnTime = 4294967295;
                string steps = Ui.Steps(form);
                Ui.Answer(() => Ui.Click(form, "toolStripSaveForm"), Ui.FileName(file));
                Assert.Equal(Color.LightGreen, Ui.Get<ToolStripButton>(form, "toolStripSaveForm").BackColor);
                // The saved file starts with the valve count on its own line, then one
                // "valve,time,trigger" line per step, ended with Environment.NewLine.
                Assert.StartsWith("8" + Environment.NewLine + "1,500,False" + Environment.NewLine + "2,500,True", System.IO.File.ReadAllText(file));

                Ui.Answer(() => Ui.Click(form, "deleteSequence"), Ui.Press("Yes"));
                Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(file));
                Assert.Equal(steps, Ui.Steps(form));
                // After a load, the title shows the file's full path after "VC+" and three spaces.
                Assert.Equal("VC+   " + file, form.Text);
            }
        }

        [Fact]
        public void LoadingRefusesAFileForMoreValvesSkipsShortLinesStopsAtABadLineAndCapsAt2000Steps()
        {
            string file = Path.Combine(Path.GetTempPath(), "vc3plus-load.csv");
            using (MainForm form = Ui.Start())
            {
                DataGridView grid = Ui.Get<DataGridView>(form, "grid1");
                Ui.Load(form, "8\n1,500,False\n2,500,False\n");
                System.IO.File.WriteAllText(file, "9\n1,500,False\n");
                List<string> seen = Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(file));
                // A file made for more valves than the manifold is refused. The two steps loaded
                // before are cleared too, not kept.
                Assert.Equal("Error: Current sequence file is made for 9 channel manifold, while application is set to use with 8 channel manifold. Please use correct sequence file.", seen[1]);
                Assert.Empty(form.GridDataList);
                Assert.Equal(0, grid.Rows.Count);

                System.IO.File.WriteAllText(file, "4\n1,500,False\nnot a step\n2,19,False\n3,500,False\n");
                seen = Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(file));
                // The line without commas is skipped. The next line, "2,19,False", is step 2, and
                // its 19 ms is below the 20 ms minimum, so loading stops there with only step 1
                // kept.
                Assert.Equal("Error!: Sequence 2 has error. Only previous sequences are loaded", seen[1]);
                Assert.Equal("1:1/500/False", Ui.Steps(form));
                Assert.Equal(1, grid.Rows.Count);

                System.IO.File.WriteAllText(file, "8\n" + string.Concat(Enumerable.Repeat("8,20,True\n", 2001)));
                seen = Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(file));
                // Of 2001 lines, only the first 2000 are loaded, and they are numbered 1 to 2000
                // without gaps.
                Assert.Equal("Warning: Maximum sequence count has reached. Only first 2000 sequences are loaded", seen[1]);
                Assert.Equal(2000, form.GridDataList.Count);
                Assert.Equal(2000, form.GridDataList.Last().SequenceNumber);
            }
        }

        [Fact]
        public void DeletingTheSequenceEmptiesTheGridOnlyAfterYes()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(Ui.Example));
                Assert.Equal("Sequence Delete Confirmation: Are you sure you want to delete sequence?", Ui.Answer(() => Ui.Click(form, "deleteSequence"), Ui.Press("No")).Single());
                Assert.Equal(8, form.GridDataList.Count);
                Ui.Answer(() => Ui.Click(form, "deleteSequence"), Ui.Press("Yes"));
                Assert.Empty(form.GridDataList);
                Assert.Equal(0, Ui.Get<DataGridView>(form, "grid1").Rows.Count);
            }
        }

        /// <summary>
        /// Types text into a cell of the row, then moves to the next row.
        /// </summary>
        static List<string> Edit(DataGridView grid, int row, int column, string text)
        {
            // Moving the current cell to the next row ends the edit, which is when the value is
            // checked and any warning appears. The row after row must therefore exist.
            return Ui.Answer(() =>
            {
                grid.CurrentCell = grid.Rows[row].Cells[column];
                grid.BeginEdit(true);
                grid.EditingControl.Text = text;
                grid.CurrentCell = grid.Rows[row + 1].Cells[column];
            });
        }

        [Fact]
        public void EditedCellsChangeTheStepAndAChannelOrOnTimeOutOfRangeIsRefused()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Answer(() => Ui.Click(form, "toolStripLoadForm"), Ui.FileName(Ui.Example));
                DataGridView grid = Ui.Get<DataGridView>(form, "grid1");
                // The save button is set green here so the test can see an edit turn it grey
                // again.
                Ui.Get<ToolStripButton>(form, "toolStripSaveForm").BackColor = Color.LightGreen;

                // Column 1 holds the valve and column 2 the on time. Valve 8 and 20 ms are both at
                // the edges of their ranges and are accepted.
                Assert.Empty(Edit(grid, 0, 1, "8"));
                Assert.Empty(Edit(grid, 0, 2, "20"));
                Assert.Equal("1:8/20/False", Ui.Steps(form).Split(' ')[0]);
                Assert.Equal(Color.LightGray, Ui.Get<ToolStripButton>(form, "toolStripSaveForm").BackColor);

                Assert.Equal("Warning: Please Enter a Valid Valve Channel Number from Valve 1 to Valve 8", Edit(grid, 1, 1, "9").Single());
                // The refused text is still in the editor, so the edit is cancelled before the
                // next one. The final check shows that neither refused value reached a step.
                grid.CancelEdit();
                Assert.Equal("Warning: Please Enter a Valid Valve Open Time from 20ms to 4294967295ms ", Edit(grid, 2, 2, "19").Single());
                grid.CancelEdit();
                Assert.Equal("1:8/20/False 2:2/500/False 3:3/500/False 4:4/500/False", string.Join(" ", Ui.Steps(form).Split(' ').Take(4)));
            }
        }

        [Fact]
        public void AnErrorOnTheUiThreadIsShownInAMessageBoxAndWrittenToTheLog()
        {
            Environment.SetEnvironmentVariable("CYUSB_STANDIN", null);
            List<string> seen = null;
            Timer started = new Timer();
            // The timer fires inside the message loop that Main starts. It disposes itself at once
            // so the body runs only once.
            started.Tick += (sender, e) =>
            {
                started.Dispose();
                MainForm form = Application.OpenForms.OfType<MainForm>().Single();
                // F1 reaches the window as a key message; with no device the valve press throws.
                Type xplatUI = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUI");
                // 0x100 is the Win32 WM_KEYDOWN message. Sending it through the window goes past
                // the program's error handling, which a direct OnKeyDown call would not.
                object keyDown = Enum.ToObject(typeof(Form).Assembly.GetType("System.Windows.Forms.Msg"), 0x100);
                seen = Ui.Answer(() => xplatUI.GetMethod("SendMessage", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(IntPtr), keyDown.GetType(), typeof(IntPtr), typeof(IntPtr) }, null).Invoke(null, new object[] { form.Handle, keyDown, (IntPtr)Keys.F1, IntPtr.Zero }));
                form.Close();
            };
            started.Start();
            // Program.Main is non-public, so it is invoked through reflection. It returns once the
            // timer closes the form.
            string logged = Ui.Logged(() => typeof(MainForm).Assembly.GetType("VC3PLUS.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, null));

            // The message box shows the exception text, and the log entry names Program with the
            // stack from USBHID.ButtonPress.
            Assert.Equal("Error! Unhandled Exceptions Found, Please Contact The Developer: Object reference not set to an instance of an object", seen.Single());
            Assert.Contains("ERROR VC3PLUS.Program - Object reference not set to an instance of an object\n  at VC3PLUS.USBHID.ButtonPress", logged);
        }
    }
}
