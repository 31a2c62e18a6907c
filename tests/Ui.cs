using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CyUSB;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VC3PLUS.Tests
{
    /// <summary>
    /// Drives the program's forms as a user would: builds MainForm against the stand-in
    /// controller, presses its controls and answers the modal windows they open.
    /// </summary>
    static class Ui
    {
        const BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static readonly string Example = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "8chanl_Examples", "Example.csv");

        static readonly string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VC3PLUS.log");

        /// <summary>
        /// What the program logs while action runs.
        /// </summary>
        public static string Logged(Action action)
        {
            int before = System.IO.File.Exists(log) ? System.IO.File.ReadAllText(log).Length : 0;
            action();
            return System.IO.File.ReadAllText(log).Substring(before);
        }

        /// <summary>
        /// The sequence as step:valve/on-time/trigger, one item a row.
        /// </summary>
        public static string Steps(MainForm form)
        {
            return string.Join(" ", form.GridDataList.Select(row => string.Format("{0}:{1}/{2}/{3}", row.SequenceNumber, row.ValveChannel, row.TurnOnTime, row.WaitForTrigger)));
        }

        public static MainForm Start(bool device = true)
        {
            Environment.SetEnvironmentVariable("CYUSB_STANDIN", device ? "1" : null);
            MainForm form = new MainForm();
            // MainForm leaves its timer and dialogs alive when disposed; the program ends with it.
            form.Disposed += (sender, e) =>
            {
                Get<Timer>(form, "timer1").Dispose();
                foreach (FieldInfo dialog in typeof(MainForm).GetFields(Members).Where(f => typeof(Form).IsAssignableFrom(f.FieldType)))
                {
                    ((Form)dialog.GetValue(form))?.Dispose();
                }
            };
            form.Show();
            return form;
        }

        /// <summary>
        /// Loads a sequence file with these lines through the Load Sequence button.
        /// </summary>
        public static void Load(MainForm form, string lines)
        {
            string file = Path.Combine(Path.GetTempPath(), "vc3plus-sequence.csv");
            System.IO.File.WriteAllText(file, lines);
            Answer(() => Click(form, "toolStripLoadForm"), FileName(file));
        }

        /// <summary>
        /// Presses Power and waits for the device to report it on.
        /// </summary>
        public static void PowerOn(MainForm form)
        {
            Get<FunctionButton[]>(form, "functionButtons")[0].Controls.OfType<Button>().Single().PerformClick();
            Assert.True(Until(form, () => Get<ToolStripButton>(form, "toolStripDownload").Enabled));
            Device(form).Received.Clear();
        }

        public static ValveController Device(MainForm form)
        {
            return form.VC3HID.myDevice.Controller;
        }

        /// <summary>
        /// The reports the device received since the last call, from byte 1 on, trailing zeros left out.
        /// </summary>
        public static List<string> Sent(MainForm form)
        {
            List<string> sent = Device(form).Received.Select(report => Regex.Replace(BitConverter.ToString(report, 1).Replace('-', ' '), "( 00)+$", "")).ToList();
            Device(form).Received.Clear();
            return sent;
        }

        public static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, Members).GetValue(owner);
        }

        public static object Call(object owner, string name, params object[] args)
        {
            return owner.GetType().GetMethod(name, Members).Invoke(owner, args);
        }

        public static void Click(object owner, string name)
        {
            ToolStripItem item = Get<object>(owner, name) as ToolStripItem;
            if (item != null)
            {
                item.PerformClick();
            }
            else
            {
                Get<Button>(owner, name).PerformClick();
            }
        }

        /// <summary>
        /// Reads the device's status as the form's timer does, until test holds or a second passes.
        /// </summary>
        public static bool Until(MainForm form, Func<bool> test)
        {
            DateTime end = DateTime.Now.AddSeconds(1);
            while (!test() && DateTime.Now < end)
            {
                Call(form, "timer1_Tick", form, EventArgs.Empty);
                Application.DoEvents();
            }
            return test();
        }

        /// <summary>
        /// Runs action, answering each modal window it opens with the next reply; a window with no
        /// reply left is closed. Gives each window's title and, for a message box, its text.
        /// </summary>
        public static List<string> Answer(Action action, params Action<Form>[] replies)
        {
            List<string> seen = new List<string>();
            int next = 0;
            Form current = null;
            Exception failure = null;
            DateTime answered = DateTime.Now;
            Timer timer = new Timer();
            timer.Interval = 20;
            timer.Tick += (sender, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
                if (modal != null && modal == current && DateTime.Now > answered.AddSeconds(10))
                {
                    failure = new TimeoutException(modal.Text + " stayed open after its reply");
                    modal.Close();
                }
                if (modal == null || modal == current)
                {
                    return;
                }
                answered = DateTime.Now;
                current = modal;
                FieldInfo text = modal.GetType().GetField("msgbox_text", Members);
                seen.Add(text == null ? modal.Text : modal.Text + ": " + text.GetValue(modal));
                // Answered after the tick returns, so a window the reply opens gets its tick too.
                Action<Form> reply = next < replies.Length ? replies[next++] : f => f.Close();
                modal.BeginInvoke((Action)(() =>
                {
                    try
                    {
                        reply(modal);
                    }
                    catch (Exception ex)
                    {
                        failure = ex;
                        modal.Close();
                    }
                }));
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new InvalidOperationException("A reply failed", failure);
            }
            return seen;
        }

        public static Action<Form> Press(string button)
        {
            return form => form.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
        }

        /// <summary>
        /// Sets the named numeric boxes of a dialog in turn, then presses OK.
        /// </summary>
        public static Action<Form> Fill(params object[] namesAndValues)
        {
            return form =>
            {
                for (int i = 0; i < namesAndValues.Length; i += 2)
                {
                    object control = Get<object>(form, (string)namesAndValues[i]);
                    if (control is NumericUpDown)
                    {
                        // As typed: the box holds the value within its bounds.
                        NumericUpDown box = (NumericUpDown)control;
                        box.Value = Math.Max(box.Minimum, Math.Min(box.Maximum, Convert.ToDecimal(namesAndValues[i + 1])));
                    }
                    else if (control is CheckBox)
                    {
                        ((CheckBox)control).Checked = (bool)namesAndValues[i + 1];
                    }
                    else
                    {
                        ((ComboBox)control).SelectedItem = namesAndValues[i + 1];
                    }
                }
                Press("OK")(form);
            };
        }

        /// <summary>
        /// Answers a file dialog with the path typed in its file name box; gives the folder it opened in.
        /// </summary>
        public static Action<Form> FileName(string path, List<string> openedIn = null)
        {
            return form =>
            {
                List<ComboBox> boxes = form.Controls.OfType<ComboBox>().ToList();
                if (openedIn != null)
                {
                    openedIn.Add(Get<FileDialog>(form, "owner").InitialDirectory);
                }
                boxes.Last(b => b.GetType() == typeof(ComboBox)).Text = path;
                form.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
            };
        }
    }
}
