using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace POSApplication.Tests
{
    /// <summary>
    /// Drives the program's windows as a user does: menus, buttons, fields.
    /// </summary>
    static class Windows
    {
        /// <summary>
        /// Opens the window from the main window's menu and runs the job on it.
        /// </summary>
        public static void WithWindow<T>(string menu, string entry, Action<T> job) where T : Form
        {
            Ui.Run(() =>
            {
                using (var main = new FormApplication())
                {
                    main.Show();
                    job(Open<T>(main, menu, entry));
                }
            });
        }

        /// <summary>
        /// The text the report viewer shows once it has rendered.
        /// </summary>
        public static string ReportText(POSApplication.Controls.ParentForms.FormReport report)
        {
            var viewer = Reflect.Field<Microsoft.Reporting.WinForms.ReportViewer>(report, "reportViewerControl");
            Ui.PumpUntil(() => viewer.Text.Length > 0);
            return viewer.Text;
        }

        /// <summary>
        /// Clicks the menu entry of the main window and returns the window it opened.
        /// </summary>
        public static T Open<T>(FormApplication main, string menu, string entry) where T : Form
        {
            var item = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Text.Replace("&", "") == menu)
                .DropDownItems.OfType<ToolStripMenuItem>().Single(i => i.Text.Replace("&", "") == entry);
            item.PerformClick();
            var form = main.MdiChildren.OfType<T>().Last();
            Ui.PumpUntil(() => form.Visible);
            return form;
        }

        /// <summary>
        /// The open window of the type, once it is shown.
        /// </summary>
        public static T Opened<T>() where T : Form
        {
            Ui.PumpUntil(() => Application.OpenForms.OfType<T>().Any(f => f.Visible));
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Runs the action; each modal window it opens is handed to the handler, which must close it.
        /// </summary>
        public static void WhileModal(Action action, Action<Form> handle)
        {
            var handled = new HashSet<Form>();
            using (var timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && handled.Add(f)).ToList())
                        handle(form);
                };
                timer.Start();
                action();
                Ui.PumpUntil(() => !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.Visible), 3000);
            }
        }

        /// <summary>
        /// Runs the action, answering each message box it shows; returns their texts.
        /// </summary>
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            WhileModal(action, box =>
            {
                var text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                texts.Add(text == null ? box.Text : (string)text.GetValue(box));
                box.DialogResult = answer;
            });
            return texts;
        }

        /// <summary>
        /// Searches the list window and waits for the rows of the first page.
        /// </summary>
        public static DataGridView Search(Form form, string grid, string keyword, int rows)
        {
            var view = Reflect.Field<DataGridView>(form, grid);
            Reflect.Field<TextBox>(form, "textBoxKeyword").Text = keyword;
            Click(form, "buttonSearch");
            Xunit.Assert.True(Ui.PumpUntil(() => view.Rows.Count == rows && !Reflect.Field<ToolStripProgressBar>(form, "toolStripProgressBarForm").Visible), Status(form) + " rows " + view.Rows.Count);
            return view;
        }

        /// <summary>
        /// Moves the grid's selection to the row, as a click on it does.
        /// </summary>
        public static void Select(DataGridView grid, int row)
        {
            grid.CurrentCell = grid.Rows[row].Cells[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index];
        }

        public static void Click(Form form, string button)
        {
            Reflect.Field<Button>(form, button).PerformClick();
        }

        /// <summary>
        /// The control named so anywhere on the form.
        /// </summary>
        public static T Control<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Type(Control form, string name, string text)
        {
            var control = Control<Control>(form, name);
            control.Text = text;
            control.DataBindings.OfType<Binding>().ToList().ForEach(b => b.WriteValue());
        }

        public static string Status(Form form)
        {
            return Reflect.Field<ToolStripStatusLabel>(form, "statusBarText").Text;
        }

        /// <summary>
        /// Calls a handler of the form as its control would.
        /// </summary>
        public static void Raise(object form, string handler, params object[] arguments)
        {
            var type = form.GetType();
            while (type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly) == null)
                type = type.BaseType;
            type.GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly).Invoke(form, arguments);
        }
    }
}
