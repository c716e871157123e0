/*
 * Drives FormFields on the process fields held in the DataStore singleton, which outlives each
 * form and so carries state from one Open to the next within a test. Open seeds that list when
 * given names and shows a new form. The helpers find controls by name anywhere in the form, select
 * one grid row and press Update to move it. StoredNames reads DataStore back in Index order,
 * telling what was stored apart from what the grid shows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PD2015.Enums;
using PD2015.Helpers;
using PD2015.Models;
using Xunit;

namespace PD2015.Tests
{
    /// <summary>
    /// The process's Fields dialog (FormFields), opened on the fields held in DataStore and driven
    /// through its boxes, grid and buttons.
    /// </summary>
    public class FieldsFormTests : IDisposable
    {
        private readonly TestDatabase database = new TestDatabase();

        public void Dispose() => database.Dispose();

        private static T Box<T>(Control parent, string name) where T : Control =>
            (T)parent.Controls.Find(name, true).Single();

        private static FormFields Open(params string[] names)
        {
            // With no names, the fields already in DataStore are kept, so a second Open shows what
            // the previous form left; Id and Index count from 1, so A, B and C get 1, 2 and 3.
            if (names.Length > 0)
                DataStore.Instance.SetCurrentProcessFields(names.Select((name, i) =>
                    new ProcessField { Id = i + 1, Index = i + 1, Name = name, Alias = name }).ToList());
            var form = new FormFields();
            form.Show();
            return form;
        }

        private static DataGridView Grid(FormFields form) => Box<DataGridView>(form, "FieldsDataGridView");

        private static void Select(FormFields form, int row)
        {
            // Clearing first leaves exactly one row selected, the one that Update acts on.
            Grid(form).ClearSelection();
            Grid(form).Rows[row].Selected = true;
        }

        /// <summary>Selects the row, sets its index and presses Update.</summary>
        private static void Move(FormFields form, int row, int index)
        {
            Select(form, row);
            Box<NumericUpDown>(form, "IndexNumericUpDown").Value = index;
            Box<Button>(form, "AddOrUpdateProcessFieldButton").PerformClick();
        }

        private static string[] StoredNames() =>
            DataStore.Instance.CurrentProcessFields.OrderBy(f => f.Index).Select(f => f.Name).ToArray();

        [Fact]
        public void AFieldMovesToTheIndexChosenAndCancelKeepsWhatWasLastAppliedOrStored()
        {
            using (var form = Open("A", "B", "C"))
            {
                // Moving A to index 3 shifts B and C up, so the grid reads B, C, A while DataStore
                // still holds A, B, C.
                Move(form, 0, 3);
                Assert.Equal(new object[] { "B", "C", "A" }, Grid(form).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["FieldName"].Value));
                Box<Button>(form, "CancelButton").PerformClick();
            }
            Assert.Equal(new[] { "A", "B", "C" }, StoredNames());

            using (var form = Open())
            {
                // Apply stores B, A, C; the next move, B to index 3, gives A, C, B in the grid
                // only, and Cancel drops it.
                Move(form, 0, 2);
                Box<Button>(form, "ApplyButton").PerformClick();
                Move(form, 0, 3);
                Box<Button>(form, "CancelButton").PerformClick();
            }
            Assert.Equal(new[] { "B", "A", "C" }, StoredNames());
        }

        [Fact]
        public void ANewFieldCannotTakeTheNameOfTheRowSelectedBefore()
        {
            using (var form = Open("A", "B"))
            {
                Select(form, 0);
                Grid(form).ClearSelection();
                Box<TextBox>(form, "FieldNameTextBox").Text = "A";
                Box<TextBox>(form, "FieldAliasTextBox").Text = "Another A";
                Assert.False(Box<Button>(form, "AddOrUpdateProcessFieldButton").Enabled);
            }
        }

        [Fact]
        public void AnOptionFieldWhoseQueryGivesNumbersIsNotAdded()
        {
            // Open without names would keep fields left by earlier tests, so the list is emptied
            // and the row count below starts at zero.
            DataStore.Instance.SetCurrentProcessFields(new List<ProcessField>());
            using (var form = Open())
            {
                Box<TextBox>(form, "FieldNameTextBox").Text = "Owner";
                Box<TextBox>(form, "FieldAliasTextBox").Text = "Owner";
                Box<ComboBox>(form, "FieldTypeComboBox").SelectedItem = ProcessFieldsType.Option;
                // The query returns numbers rather than names, so Update adds no row.
                Box<TextBox>(form, "FieldInitialTextBox").Text = "SELECT Id FROM ATUser";
                Box<Button>(form, "AddOrUpdateProcessFieldButton").PerformClick();
                Assert.Equal(0, Grid(form).Rows.Count);
            }
        }
    }
}
