using System.Linq;
using System.Windows.Forms;
using AxMicrosoft.Office.Interop.VisOcx;
using PD2015.Helpers;
using PD2015.Models;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// The Buttons tab of a Queue task: names typed into the grid's new row reach the model in
    /// DataStore, which OK stores in the shape.
    /// </summary>
    public class ButtonControlTests
    {
        [Fact]
        public void NamesTypedIntoTheNewRowReachTheQueueModel()
        {
            DataStore.Instance.SetTaskShapeObject(new AxDrawingControl().Document.Pages[1].Drop("Queue", 2, 2));
            using (var form = new Form { Controls = { ControlFactory.CreateButtonControl(((Queue)DataStore.Instance.CurrentModel).Buttons) } })
            {
                form.Show();
                var grid = (DataGridView)form.Controls.Find("ButtonDataGridView", true).Single();
                foreach (var name in new[] { "Approve", "Reject" })
                {
                    grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = name;
                    grid.EndEdit();
                    grid.CurrentCell = grid.Rows[0].Cells[0];
                }
                Assert.Equal(new[] { "Approve", "Reject" }, ((Queue)DataStore.Instance.CurrentModel).Buttons);
            }
        }
    }
}
