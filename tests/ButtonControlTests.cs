using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AxMicrosoft.Office.Interop.VisOcx;
using PD2015.Helpers;
using PD2015.Models;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// The Buttons tab of a Queue task: names typed into the grid's new row reach the model in
    /// DataStore, which OK stores in the shape; a row removed with the Delete key leaves it there too,
    /// and neither opening nor closing the tab changes the stored names.
    /// </summary>
    public class ButtonControlTests
    {
        [Fact]
        public void NamesTypedOrDeletedInTheGridReachTheQueueModel()
        {
            DataStore.Instance.SetTaskShapeObject(new AxDrawingControl().Document.Pages[1].Drop("Queue", 2, 2));
            var queue = (Queue)DataStore.Instance.CurrentModel;
            queue.Buttons.Add("Hold");
            using (var form = new Form { Controls = { ControlFactory.CreateButtonControl(queue.Buttons) } })
            {
                form.Show();
                Assert.Equal(new[] { "Hold" }, queue.Buttons);
                var grid = (DataGridView)form.Controls.Find("ButtonDataGridView", true).Single();
                foreach (var name in new[] { "Approve", "Reject" })
                {
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = name;
                    grid.EndEdit();
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                }
                Assert.Equal(new[] { "Hold", "Approve", "Reject" }, queue.Buttons);

                grid.Focus();
                grid.Rows[0].Selected = true;
                typeof(DataGridView).GetMethod("ProcessDataGridViewKey", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new KeyEventArgs(Keys.Delete) });
                Assert.Equal(new[] { "Approve", "Reject" }, queue.Buttons);
            }
            Assert.Equal(new[] { "Approve", "Reject" }, queue.Buttons);
        }
    }
}
