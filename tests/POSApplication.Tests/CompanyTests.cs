/*
 * Drives the companies window end to end on the UI thread. Each test resets the backend, seeds 25
 * companies and opens the window through the main window's Lists > Companies menu. It then works
 * the private controls by their field names. Searches, saves and deletes finish in the background,
 * so each check pumps the message loop until a condition holds instead of asserting at once. The
 * tests cover paging, adding, editing, deleting and the picker mode, and check both the grid and
 * the backing store.
 */
using System.Collections.Generic;
using System.Linq;
using IDataAccess.Models;
using System.Windows.Forms;
using IDataAccess.Models.AdapterType;
using POSApplication.List.Company;
using POSServer;
using Xunit;

namespace POSApplication.Tests
{
    /// <summary>
    /// The companies window, opened from the main window's menu.
    /// </summary>
    public class CompanyTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts from a reset backend
        /// holding the same 25 companies.
        /// </summary>
        public CompanyTests()
        {
            Backend.Reset();
            // Cells are 0300 followed by the index padded to seven digits, e.g. i = 1 gives
            // 03000000001 and i = 25 gives 03000000025. Every seeded company has the city Lahore.
            for (int i = 1; i <= 25; i++)
                Store.Items<Company>().Add(new Company { UID = System.Guid.NewGuid(), LegalName = "Shop " + i, Cell = "0300" + i.ToString("D7"), City = "Lahore" });
        }

        /// <summary>
        /// Runs the job on the UI thread with the companies window opened as a child of a main
        /// window that is already shown. The using block disposes the main window when the job
        /// returns or throws.
        /// </summary>
        private static void WithCompanies(System.Action<FormManageCompanies> job)
        {
            Ui.Run(() =>
            {
                using (var main = new FormApplication())
                {
                    main.Show();
                    job(Windows.Open<FormManageCompanies>(main, "Lists", "Companies"));
                }
            });
        }

        private static DataGridView Grid(Form form)
        {
            return Reflect.Field<DataGridView>(form, "dataGridViewCompany");
        }

        private static void Search(FormManageCompanies form, string keyword, int rows)
        {
            Reflect.Field<TextBox>(form, "textBoxKeyword").Text = keyword;
            Windows.Click(form, "buttonSearch");
            // The wait needs both the expected row count and a hidden progress bar. A grid that
            // already has that count from an earlier load therefore cannot pass before the search
            // ends. On timeout the message shows the status text and the actual row count.
            Assert.True(Ui.PumpUntil(() => Grid(form).Rows.Count == rows && !Reflect.Field<ToolStripProgressBar>(form, "toolStripProgressBarForm").Visible), Windows.Status(form) + " rows " + Grid(form).Rows.Count);
        }

        [Fact]
        public void ListCompaniesPageByPage()
        {
            WithCompanies(form =>
            {
                // With 25 companies at 10 rows a page, the first page holds 10 rows and the
                // selector offers 3 pages (10, 10, 5).
                Search(form, "shop", 10);
                var pages = Reflect.Field<ComboBox>(form, "comboBoxListNumber");
                Assert.Equal(3, pages.Items.Count);
                Assert.Equal("Total Records = 25", Windows.Status(form));
                // Index 2 is the third page, companies 21 to 25, so it shows 5 rows starting with
                // Shop 21.
                pages.SelectedIndex = 2;
                Assert.True(Ui.PumpUntil(() => Grid(form).Rows.Count == 5));
                Assert.Equal("Shop 21", ((Company)Grid(form).Rows[0].DataBoundItem).LegalName);
            });
        }

        [Fact]
        public void AddCompany()
        {
            WithCompanies(form =>
            {
                // The test waits for the window's city list to load before opening the add dialog,
                // because the dialog's city is then chosen by index.
                Assert.True(Ui.PumpUntil(() => Reflect.Field<List<City>>(form, "cities").Count > 0));
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<FormCompany>();
                Windows.Type(add, "LegalName", "Acme Traders");
                Windows.Type(add, "Cell", "03211234567");
                // The test expects the second city offered to be Karachi, which differs from the
                // seeded Lahore.
                Reflect.Field<ComboBox>(add, "comboBoxCity").SelectedIndex = 1;
                Windows.Click(add, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<Company>().Any(c => c.LegalName == "Acme Traders")));
                var saved = Store.Items<Company>().Single(c => c.LegalName == "Acme Traders");
                Assert.Equal("Karachi", saved.City);
                Assert.Equal("03211234567", saved.Cell);
            });
        }

        /// <summary>
        /// Opens the add dialog and picks a city, then opens an edit dialog on Shop 3 (city Lahore)
        /// while the add dialog is still open. The added company must still be saved with the city
        /// chosen in its own dialog, so the two dialogs must not share a city selection.
        /// </summary>
        [Fact]
        public void CompanyAddedWhileAnotherIsEditedKeepsItsOwnCity()
        {
            WithCompanies(form =>
            {
                // Among the 25 seeded names, Shop 3 matches only one.
                Search(form, "Shop 3", 1);
                Assert.True(Ui.PumpUntil(() => Reflect.Field<List<City>>(form, "cities").Count > 0));
                Windows.Click(form, "buttonNew");
                var add = Windows.Opened<FormCompany>();
                Windows.Type(add, "LegalName", "Acme Traders");
                Reflect.Field<ComboBox>(add, "comboBoxCity").SelectedIndex = 1;
                Windows.Click(form, "buttonEdit");
                // Both company dialogs must be open and visible at the same time before the add is
                // saved.
                Assert.True(Ui.PumpUntil(() => Application.OpenForms.OfType<FormCompany>().Count() == 2 && Application.OpenForms.OfType<FormCompany>().All(f => f.Visible)));
                Windows.Click(add, "buttonSave");
                Assert.True(Ui.PumpUntil(() => Store.Items<Company>().Any(c => c.LegalName == "Acme Traders")));
                Assert.Equal("Karachi", Store.Items<Company>().Single(c => c.LegalName == "Acme Traders").City);
            });
        }

        [Fact]
        public void EditCompanyKeepsItsCity()
        {
            // The city is changed in the store before the window opens, so the edit dialog must
            // show a value that differs from the seeded Lahore.
            Store.Items<Company>().Single(c => c.LegalName == "Shop 7").City = "Karachi";
            WithCompanies(form =>
            {
                Search(form, "Shop 7", 1);
                Assert.True(Ui.PumpUntil(() => Reflect.Field<List<City>>(form, "cities").Count > 0));
                Windows.Click(form, "buttonEdit");
                var edit = Windows.Opened<FormCompany>();
                Assert.Equal("Karachi", Reflect.Field<ComboBox>(edit, "comboBoxCity").Text);
                Windows.Type(edit, "Address", "7 Canal Road");
                Windows.Click(edit, "buttonSave");
                // Waiting for the new address proves that the save finished before the city is
                // checked.
                Assert.True(Ui.PumpUntil(() => Store.Items<Company>().Single(c => c.LegalName == "Shop 7").Address == "7 Canal Road"));
                Assert.Equal("Karachi", Store.Items<Company>().Single(c => c.LegalName == "Shop 7").City);
            });
        }

        [Fact]
        public void DeleteCompany()
        {
            WithCompanies(form =>
            {
                Search(form, "Shop 9", 1);
                // No confirmation is answered, so the click is expected to remove the selected
                // company from the grid and from the store directly.
                Windows.Click(form, "buttonDelete");
                Assert.True(Ui.PumpUntil(() => Grid(form).Rows.Count == 0));
                Assert.DoesNotContain(Store.Items<Company>(), c => c.LegalName == "Shop 9");
            });
        }

        [Fact]
        public void PickCompanyForAnotherWindow()
        {
            Ui.Run(() =>
            {
                // Passing true opens the window in picker mode: the edit button is hidden, and a
                // double-click on a row header hands the chosen company to OnSelect.
                using (var picker = new FormManageCompanies(true))
                {
                    object picked = null;
                    picker.OnSelect += company => picked = company;
                    picker.Show();
                    Search(picker, "Shop 12", 1);
                    Assert.False(Reflect.Field<Button>(picker, "buttonEdit").Visible);
                    // Column -1, row 0 and a click count of 2 describe a double-click on the first
                    // row's header, sent straight to the private handler.
                    Windows.Raise(picker, "DataGridViewCompany_RowHeaderMouseDoubleClick", Grid(picker), new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)));
                    Assert.Equal("Shop 12", ((Company)picked).LegalName);
                }
            });
        }
    }
}
