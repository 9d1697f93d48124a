/*
 * Drives the loader's Set Warehouse dialog through its real modal loop, feeding it text and button
 * clicks from a timer, and checks what it leaves in the GMARCSBase warehouse.
 */
using ARCSGMLoader.Dialogs;
using ARCSLoaderForPelvoLio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ArcsForGis.Tests.Loader
{
    public class SetWarehouseDialogTests
    {
        /// <summary>
        /// Shows the dialog modally and runs one step per timer tick while it is up; each step is posted
        /// to the message loop, so a step that opens a message box does not hold up the timer.
        /// </summary>
        private static DialogResult ShowWith(Form dialog, params Action[] steps)
        {
            Queue<Action> queue = new Queue<Action>(steps);
            Timer timer = new Timer { Interval = 200 };
            // Ticks arrive on the modal loop's thread; once the queue is empty the timer stops
            // itself, and the finally block also stops it when the dialog closes first.
            timer.Tick += (s, e) => { if (queue.Count > 0) dialog.BeginInvoke(queue.Dequeue()); else timer.Stop(); };
            timer.Start();
            try
            {
                return dialog.ShowDialog();
            }
            finally
            {
                timer.Stop();
            }
        }

        [Fact]
        public void OkKeepsTheChosenWarehouse()
        {
            GMARCSBase baseObj = new GMARCSBase { Warehouse = "old" };
            SetWarehouseDialog dialog = new SetWarehouseDialog(baseObj);

            // The padding around Charts is expected to be trimmed before the value is stored.
            DialogResult result = ShowWith(dialog, () => dialog.txtWarehouse.Text = " Charts ", () => dialog.btnOk.PerformClick());

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("Charts", baseObj.Warehouse);
        }

        [Fact]
        public void CancelAndAnEmptyChoiceLeaveTheWarehouseAsItWas()
        {
            GMARCSBase baseObj = new GMARCSBase { Warehouse = "old" };
            SetWarehouseDialog dialog = new SetWarehouseDialog(baseObj);

            bool refused = false;
            // Whitespace-only text with OK is expected to raise a box rather than close the
            // dialog; the third step closes whichever form was opened last, and refused records
            // that this form was not the dialog itself.
            DialogResult result = ShowWith(dialog,
                () => dialog.txtWarehouse.Text = "  ",
                () => dialog.btnOk.PerformClick(),
                () => { Form box = Application.OpenForms.Cast<Form>().Last(); refused = box != dialog; box.Close(); },
                () => dialog.txtWarehouse.Text = "new",
                () => dialog.btnCancel.PerformClick());

            Assert.True(refused);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("old", baseObj.Warehouse);
        }
    }
}
