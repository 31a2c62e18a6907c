/*
 * xUnit tests that drive MainForm through the Ui helper. Each test starts the form and clicks a
 * menu item, then answers the modal dialog that opens with a callback that reads a control and
 * then fills it, cancels it or closes it. Afterwards it checks what went to the device and what
 * the form or the saved settings hold. The manifold test writes persisted settings and restores
 * them in finally.
 */
using System.Linq;
using System.Windows.Forms;
using VC3PLUS.Properties;
using Xunit;

namespace VC3PLUS.Tests
{
    public class SettingsDialogTests
    {
        [Fact]
        public void TheThresholdDialogShowsTheDevicesThresholdAndSendsANewOne()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.PowerOn(form);
                // -1 stays if the callback never runs, so the later assertion fails.
                decimal shown = -1;
                Ui.Answer(() => Ui.Click(form, "setSpillSensorThresholdToolStripMenuItem"), f =>
                {
                    shown = Ui.Get<NumericUpDown>(f, "upDownThreshold").Value;
                    Ui.Fill("upDownThreshold", 37)(f);
                });
                Assert.Equal(100, shown);
                Assert.Equal(new[] { "05 02 25" }, Ui.Sent(form));
                // The threshold is asserted through Until, which waits on the condition rather
                // than reading the field once.
                Assert.True(Ui.Until(form, () => form.spillSensorThreshold == 37));
                Ui.Answer(() => Ui.Click(form, "setSpillSensorThresholdToolStripMenuItem"), f =>
                {
                    shown = Ui.Get<NumericUpDown>(f, "upDownThreshold").Value;
                    Ui.Press("Cancel")(f);
                });
                Assert.Equal(37, shown);
                // Empty although a command went out earlier, so Sent reports only what was sent
                // since its previous call.
                Assert.Empty(Ui.Sent(form));
            }
        }

        [Fact]
        public void TheManifoldSizeIsSavedAndTheNextStartShowsThatManyValves()
        {
            try
            {
                using (MainForm form = Ui.Start())
                {
                    object shown = null;
                    Ui.Answer(() => Ui.Click(form, "valveManifoldSetting"), f =>
                    {
                        shown = Ui.Get<ComboBox>(f, "comboValves").SelectedItem;
                        Ui.Fill("comboValves", "4")(f);
                    });
                    Assert.Equal("8", shown);
                    // Still 8 after choosing 4: the new size is not applied to the running form,
                    // only on the next start.
                    Assert.Equal(8, form.channelCounts);
                }
                // Reload makes the assertion read the persisted value rather than the in-memory
                // one.
                Settings.Default.Reload();
                Assert.Equal(4, Settings.Default.ValveManifold);
                using (MainForm form = Ui.Start())
                {
                    Assert.Equal(4, Ui.Get<Panel>(form, "ManualButtonPanel").Controls.OfType<ValveChannel>().Count());
                }
            }
            finally
            {
                // Puts back 8 even when an assertion fails, so later tests start with eight
                // valves.
                Settings.Default.ValveManifold = 8;
                Settings.Default.Save();
            }
        }

        [Fact]
        public void AboutShowsTheProgramAndTheDevicesFirmwareVersion()
        {
            using (MainForm form = Ui.Start())
            {
                string[] labels = null;
                Ui.Answer(() => Ui.Click(form, "aboutToolStripMenuItem"), f =>
                {
                    labels = f.Controls.OfType<Label>().Select(label => label.Text).ToArray();
                    f.Close();
                });
                Assert.Equal(new[] { "VC3PLUS version 1.0.0.0", "Device firmware version 1.4" }, labels);
            }
            // The form started with false is expected to report no firmware version.
            using (MainForm form = Ui.Start(false))
            {
                string[] labels = null;
                Ui.Answer(() => Ui.Click(form, "aboutToolStripMenuItem"), f =>
                {
                    labels = f.Controls.OfType<Label>().Select(label => label.Text).ToArray();
                    f.Close();
                });
                Assert.Equal("No device has reported a firmware version.", labels[1]);
            }
        }
    }
}
