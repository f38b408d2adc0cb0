using System;
using System.Windows.Forms;

namespace POSApplication
{
    static class Program
    {
        /// <summary>
        /// The main entry point of the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // As the .NET Framework host does, an error in an event handler is shown and the
            // program goes on (Mono would end it).
            Application.ThreadException += (sender, e) => MessageBox.Show(e.Exception.Message, Controls.StandardMessages.DefaultMsgBoxCaption);
            Application.Run(new FormApplication());
        }
    }
}
