/*
 * Checks that the main window opens as an MDI container whose menu bar includes File and Window
 * menus.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace POSApplication.Tests
{
    public class FormApplicationTests
    {
        [Fact]
        public void MainWindowOpensWithItsMenu()
        {
            Ui.Run(() =>
            {
                using (var main = new FormApplication())
                {
                    main.Show();
                    Ui.PumpUntil(() => main.Visible);
                    Assert.True(main.IsMdiContainer);
                    // Ampersands mark access keys in menu text, so they are removed before
                    // comparing, e.g. &File becomes File.
                    var menus = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Select(i => i.Text.Replace("&", "")).ToList();
                    Assert.Contains("File", menus);
                    Assert.Contains("Window", menus);
                }
            });
        }
    }
}
