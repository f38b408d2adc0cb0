/*
 * Drives the counter station and expense type list windows, each opened from its menu, through the
 * shared helpers for search, add, edit, save and delete. The constructor resets the backend and
 * each test seeds only the rows it needs. Saves and deletes finish in the background, so checks
 * wait on the store or on the grid's binding source. Two tests move the selection right after
 * clicking delete, to check that the row removed is the one selected at the click. Two more cover
 * input that is refused and a save that fails in the backend.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using IDataAccess.Models;
using IDataAccess.Models.AdapterType;
using Microsoft.Reporting.WinForms;
using POSApplication.Controls.ParentForms;
using POSServer;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The list windows other than companies, each opened from the main window's menu.
    /// </summary>
    public class ListWindowTests
    {
        public ListWindowTests()
        {
            Backend.Reset();
        }

        private static T Add<T>(Form list) where T : FormEntity
        {
            Windows.Click(list, "buttonNew");
            return Windows.Opened<T>();
        }

        /// <summary>
        /// Edits whichever row the list has selected. Callers search first so that this row is the
        /// single match.
        /// </summary>
        private static T EditFirst<T>(Form list) where T : FormEntity
        {
            Windows.Click(list, "buttonEdit");
            return Windows.Opened<T>();
        }

        /// <summary>
        /// Clicks save and waits until the store shows the change. On timeout the dialog's status
        /// text becomes the failure message.
        /// </summary>
        private static void Save(FormEntity form, Func<bool> saved)
        {
            Windows.Click(form, "buttonSave");
            Assert.True(Ui.PumpUntil(saved), Windows.Status(form));
        }

        [Fact]
        public void CounterStationsListAddEditDelete()
        {
            Store.Items<CounterStation>().Add(new CounterStation { UID = Guid.NewGuid(), Title = "Desk A", Fee = 100 });
            Windows.WithWindow<List.CounterStation.FormManageCounterStation>("Lists", "Counter Stations", form =>
            {
                Windows.Search(form, "dataGridViewCounterStation", "desk", 1);
                var add = Add<List.CounterStation.FormCounterStation>(form);
                Windows.Type(add, "Title", "Desk B");
                // The fee is typed as text and must be stored as the number 250.
                Windows.Type(add, "Fee", "250");
                Save(add, () => Store.Items<CounterStation>().Any(s => s.Title == "Desk B" && s.Fee == 250));
                // After a save the add dialog stays open with its title cleared, ready for the
                // next station.
                Assert.True(Ui.PumpUntil(() => Windows.Control<TextBox>(add, "Title").Text == ""), "the add dialog is ready for the next station");

                Windows.Search(form, "dataGridViewCounterStation", "Desk A", 1);
                var edit = EditFirst<List.CounterStation.FormCounterStation>(form);
                Windows.Type(edit, "TokenLimit", "40");
                Save(edit, () => Store.Items<CounterStation>().Single(s => s.Title == "Desk A").TokenLimit == 40);

                // Deletes the row left selected by the Desk A search.
                Windows.Click(form, "buttonDelete");
                Assert.True(Ui.PumpUntil(() => !Store.Items<CounterStation>().Any(s => s.Title == "Desk A")));
            });
        }

        [Fact]
        public void DeletedCounterStationLeavesTheGridAndTheOthersStay()
        {
            foreach (var title in new[] { "Desk A", "Desk B", "Desk C" })
                Store.Items<CounterStation>().Add(new CounterStation { UID = Guid.NewGuid(), Title = title });
            Windows.WithWindow<List.CounterStation.FormManageCounterStation>("Lists", "Counter Stations", form =>
            {
                var grid = Windows.Search(form, "dataGridViewCounterStation", "desk", 3);
                // Row 1 is Desk B. Moving the selection to row 0 straight after the click must not
                // change which station is deleted.
                Windows.Select(grid, 1);
                Windows.Click(form, "buttonDelete");
                Windows.Select(grid, 0);
                Assert.True(Ui.PumpUntil(() => !Store.Items<CounterStation>().Any(s => s.Title == "Desk B")));
                // The binding source count is checked as well as the store, so the grid itself
                // must drop the row.
                Assert.True(Ui.PumpUntil(() => ((BindingSource)grid.DataSource).Count == 2));
                Assert.Equal(new[] { "Desk A", "Desk C" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((CounterStation)r.DataBoundItem).Title));
            });
        }

        [Fact]
        public void ExpenseTypesListAddEditDelete()
        {
            Store.Items<ExpenseType>().Add(new ExpenseType { UID = Guid.NewGuid(), Name = "Rent" });
            Windows.WithWindow<List.ExpenseType.FormManageExpenseType>("Lists", "Expense Types", form =>
            {
                Windows.Search(form, "dataGridViewExpenseTypes", "rent", 1);
                var add = Add<List.ExpenseType.FormExpenseType>(form);
                Windows.Type(add, "textBoxTitle", "Power");
                Save(add, () => Store.Items<ExpenseType>().Any(t => t.Name == "Power"));

                var edit = EditFirst<List.ExpenseType.FormExpenseType>(form);
                Windows.Type(edit, "textBoxDescription", "Monthly");
                Save(edit, () => Store.Items<ExpenseType>().Single(t => t.Name == "Rent").Description == "Monthly");

                Windows.Click(form, "buttonDelete");
                Assert.True(Ui.PumpUntil(() => !Store.Items<ExpenseType>().Any(t => t.Name == "Rent")));
            });
        }

        [Fact]
        public void DeletedExpenseTypeLeavesTheGridWhereverTheSelectionMoved()
        {
            foreach (var name in new[] { "Rent", "Power", "Fuel" })
                Store.Items<ExpenseType>().Add(new ExpenseType { UID = Guid.NewGuid(), Name = name });
            Windows.WithWindow<List.ExpenseType.FormManageExpenseType>("Lists", "Expense Types", form =>
            {
                // An empty keyword lists all three types.
                var grid = Windows.Search(form, "dataGridViewExpenseTypes", "", 3);
                Windows.Select(grid, 1);
                Windows.Click(form, "buttonDelete");
                // The selection moves to Fuel at row 2 right after the click. Power, which was
                // selected at the click, is still the one removed, and the store keeps Rent and
                // Fuel in their order.
                Windows.Select(grid, 2);
                Assert.True(Ui.PumpUntil(() => ((BindingSource)grid.DataSource).Count == 2));
                Assert.Equal(new[] { "Rent", "Fuel" }, grid.Rows.Cast<DataGridViewRow>().Select(r => ((ExpenseType)r.DataBoundItem).Name));
                Assert.Equal(new[] { "Rent", "Fuel" }, Store.Items<ExpenseType>().Select(t => t.Name));
            });
        }

        [Fact]
        public void ExpenseTypeWithAnEmptyTitleIsRefused()
        {
            Windows.WithWindow<List.ExpenseType.FormManageExpenseType>("Lists", "Expense Types", form =>
            {
                var add = Add<List.ExpenseType.FormExpenseType>(form);
                // Answers OK to each message box shown during the save and returns their texts. An
                // empty title must be refused and nothing stored.
                var messages = Windows.Answer(DialogResult.OK, () => Windows.Click(add, "buttonSave"));
                Assert.Contains("Enter (select) correct input data to proceed.", messages);
                Assert.Empty(Store.Items<ExpenseType>());
            });
        }

        [Fact]
        public void FailedSaveIsShownInTheListAndTheEditForm()
        {
            Store.Items<ExpenseType>().Add(new ExpenseType { UID = Guid.NewGuid(), Name = "Rent" });
            Windows.WithWindow<List.ExpenseType.FormManageExpenseType>("Lists", "Expense Types", form =>
            {
                Windows.Search(form, "dataGridViewExpenseTypes", "rent", 1);
                var edit = EditFirst<List.ExpenseType.FormExpenseType>(form);
                // Clearing the store after the edit dialog opened makes the save target a record
                // that no longer exists.
                Store.Items<ExpenseType>().Clear();
                Windows.Type(edit, "textBoxDescription", "Gone");
                Windows.Click(edit, "buttonSave");
                // The failure must show in both windows: the dialog's status starts with Failed
                // and names the missing record, and the list window's status carries the general
                // error text.
                Assert.True(Ui.PumpUntil(() => Windows.Status(edit).StartsWith("Failed")), Windows.Status(edit) + " | " + Windows.Status(form));
                Assert.Contains("does not exist", Windows.Status(edit));
                Assert.StartsWith("Error occured while saving or processing data. The record does not exist.", Windows.Status(form));
            });
        }
    }
}
