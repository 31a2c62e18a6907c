/*
 * Checks the dialogs that add and delete sequence rows, opened from the tool strip and from the
 * grid's right-click menu. Each dialog is filled by the names of its numeric fields, and the
 * result is read back as "number:valve/time/trigger" text. The tests cover inserting at a
 * position, renumbering after it, refused or clamped inputs, the 2000-step limit, and leaving the
 * steps untouched on Cancel or close.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace VC3PLUS.Tests
{
    public class RowDialogTests
    {
        [Fact]
        public void RowsAreAppendedOrInsertedAndRenumberedAndCancelChangesNothing()
        {
            using (MainForm form = Ui.Start())
            {
                for (int valve = 1; valve <= 3; valve++)
                {
                    // This appends valves 1 to 3 with on times of 100, 200 and 300 ms.
                    Ui.Answer(() => Ui.Click(form, "toolStripAddRow"), Ui.Fill("upDownChannel", valve, "upDownOnTime", valve * 100));
                }
                // Step 2 inserts the new row before the old step 2, which moves the old rows down
                // to steps 3 and 4.
                Ui.Answer(() => Ui.Click(form, "toolStripAddRow"), Ui.Fill("upDownStep", 2, "upDownChannel", 8, "upDownOnTime", 20, "checkTrigger", true));
                Assert.Equal("1:1/100/False 2:8/20/True 3:2/200/False 4:3/300/False", Ui.Steps(form));
                Assert.Equal(4, Ui.Get<DataGridView>(form, "grid1").Rows.Count);
                // The loop-to field's maximum follows the row count.
                Assert.Equal(4, Ui.Get<NumericUpDown>(form, "upDownLoopTo").Maximum);

                Ui.Answer(() => Ui.Click(form, "toolStripAddRow"), Ui.Press("Cancel"));
                Ui.Answer(() => Ui.Click(form, "toolStripAddRow"), f => f.Close());
                Assert.Equal("1:1/100/False 2:8/20/True 3:2/200/False 4:3/300/False", Ui.Steps(form));
            }
        }

        [Fact]
        public void TheAddDialogOffersStepsUpToTheNextOneAndValvesOfTheManifold()
        {
            using (MainForm form = Ui.Start())
            {
                // Out-of-range values are clamped to the field limits. Step 99 becomes 1 on an
                // empty list, valve 99 becomes 8 and 1 ms becomes 20, which gives "1:8/20/False".
                Ui.Answer(() => Ui.Click(form, "toolStripAddRow"), Ui.Fill("upDownStep", 99, "upDownChannel", 99, "upDownOnTime", 1));
                // Step 99 now becomes 2, the next free step. 4294967296 is clamped to 4294967295,
                // and the valve keeps its default of 1.
                Ui.Answer(() => Ui.Click(form, "toolStripAddRow"), Ui.Fill("upDownStep", 99, "upDownOnTime", 4294967296));
                Assert.Equal("1:8/20/False 2:1/4294967295/False", Ui.Steps(form));

                Ui.Load(form, "8\n" + string.Concat(Enumerable.Repeat("1,20,False\n", 2000)));
                // At 2000 steps no dialog opens. Only the warning appears, and the count stays at
                // 2000.
                Assert.Equal(new[] { "Warning: Maximum sequence count 2000 has reached!" }, Ui.Answer(() => Ui.Click(form, "toolStripAddRow")));
                Assert.Equal(2000, form.GridDataList.Count);
            }
        }

        [Fact]
        public void ARangeOfRowsIsDeletedAndTheRestRenumbered()
        {
            using (MainForm form = Ui.Start())
            {
                Assert.Equal(new[] { "Warning: No Sequence to Delete!" }, Ui.Answer(() => Ui.Click(form, "toolStripDeleteRow")));
                Ui.Load(form, "8\n1,100,False\n2,200,False\n3,300,False\n4,400,False\n");

                Ui.Answer(() => Ui.Click(form, "toolStripDeleteRow"), Ui.Press("Cancel"));
                Assert.Equal(4, form.GridDataList.Count);
                Assert.Equal(new[] { "Delete Row(s)", "Warning: The From step must not come after the To step.", "Delete Row(s)" },
                    Ui.Answer(() => Ui.Click(form, "toolStripDeleteRow"), Ui.Fill("upDownFrom", 3, "upDownTo", 2), Ui.Press("OK"), Ui.Fill("upDownFrom", 2, "upDownTo", 3)));
                Assert.Equal("1:1/100/False 2:4/400/False", Ui.Steps(form));
                Assert.Equal(2, Ui.Get<DataGridView>(form, "grid1").Rows.Count);

                // Raising only To past the row count removes every step.
                Ui.Answer(() => Ui.Click(form, "toolStripDeleteRow"), Ui.Fill("upDownTo", 9));
                Assert.Empty(form.GridDataList);
            }
        }

        [Fact]
        public void RightClickOnACellOpensTheAddAndDeleteMenu()
        {
            using (MainForm form = Ui.Start())
            {
                Ui.Load(form, "8\n1,100,False\n2,200,False\n");
                DataGridView grid = Ui.Get<DataGridView>(form, "grid1");
                ContextMenuStrip menu = Ui.Get<ContextMenuStrip>(form, "cmsGrid1");
                MethodInfo mouseUp = typeof(DataGridView).GetMethod("OnCellMouseUp", BindingFlags.Instance | BindingFlags.NonPublic);
                // A right button-up on column 2, row 1 opens the menu and moves the current cell
                // to that cell.
                mouseUp.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(2, 1, 5, 5, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)) });
                Assert.True(menu.Visible);
                Assert.Equal(grid.Rows[1].Cells[2], grid.CurrentCell);

                Ui.Answer(() => menu.Items[0].PerformClick(), Ui.Fill("upDownChannel", 3));
                Ui.Answer(() => menu.Items[1].PerformClick(), Ui.Fill("upDownFrom", 1));
                // Item 0 adds a step with valve 3 at the default 20 ms after the last step. Item 1
                // with From 1 then removes only the first step.
                Assert.Equal("1:2/200/False 2:3/20/False", Ui.Steps(form));

                mouseUp.Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(2, 1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                // A left button-up on the same cell leaves the menu closed.
                Assert.False(menu.Visible);
            }
        }
    }
}
