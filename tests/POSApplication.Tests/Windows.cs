using System;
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
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(form, arguments);
        }
    }
}
