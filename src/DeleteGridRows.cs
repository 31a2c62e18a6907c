/*
 * Gets an inclusive From–To step range, capped at main.currentRowCounts, and returns it through
 * MainForm's public fields; gridOperationConfirmed is cleared on each show and set only by a valid
 * OK, so cancelling leaves it false.
 */
using System;
using System.Windows.Forms;

namespace VC3PLUS
{
    /// <summary>
    /// Asks for the inclusive range of steps to delete.
    /// </summary>
    public partial class DeleteGridRows : Form
    {
        private MainForm main;

        public DeleteGridRows(MainForm main)
        {
            this.main = main;
            InitializeComponent();
        }

        private void DeleteGridRows_VisibleChanged(object sender, EventArgs e)
        {
            if (Visible)
            {
                // MainForm shows the same dialog again, so bounds and defaults are taken afresh.
                main.gridOperationConfirmed = false;
                // With 12 rows both pickers run from 1 to 12, so no step past the last row can be
                // picked.
                upDownFrom.Maximum = main.currentRowCounts;
                upDownTo.Maximum = main.currentRowCounts;
                upDownFrom.Value = 1;
                upDownTo.Value = 1;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            // Equal values pass, so From 3 To 3 picks only step 3; a reversed range keeps the
            // dialog open.
            if (upDownFrom.Value > upDownTo.Value)
            {
                MessageBox.Show("The From step must not come after the To step.", "Warning");
                return;
            }
            main.deleteRowFromSequenceNumber = (int)upDownFrom.Value;
            main.deleteRowToSequenceNumber = (int)upDownTo.Value;
            main.gridOperationConfirmed = true;
            // The OK button has no DialogResult of its own, so the dialog closes only here, after
            // a valid range is stored.
            DialogResult = DialogResult.OK;
        }
    }
}
