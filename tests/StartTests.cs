/*
 * Opens MainForm the way UiTest does and checks what shows at start: the tab titles, the version
 * in the title, the About tab, the Mdbs control's color for a missing port and for the stand port,
 * and that bounds set before closing come back in a new window.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TTR_01.Tests
{
    public class StartTests : UiTest
    {
        [Fact]
        public void MainWindowShowsTabsTitleAndInvalidLinkForMissingPort()
        {
            // The base constructor already opened a form on Port, so that form is closed before
            // another one is opened on a port that does not exist.
            Do(() => form.Close());
            form = Open("/dev/ttyS_none");
            string[] tabs = Do(() => Get<TabControl>("tabCtrl").TabPages.Cast<TabPage>().Select(p => p.Text).ToArray());
            Assert.Equal(new[] { "ТЕКУЩИЕ", "НАСТРОЙКИ", "ЧАСОВОЙ АРХИВ", "О ПРОГРАММЕ" }, tabs);
            Assert.EndsWith(" верс. " + typeof(MainForm).Assembly.GetName().Version.ToString(3), Do(() => form.Text));
            Assert.Equal(Color.Tomato, ColorOf("Mdbs"));
            Assert.Contains("Modbus", Do(() => Get<TextBox>("tbAbout").Text));
            Assert.NotNull(Do(() => Get<PictureBox>("pictureBoxAbout").Image));
        }

        [Fact]
        public void WindowPlaceAndSizeAreKeptToNextStart()
        {
            Assert.Equal(Color.LightGreen, ColorOf("Mdbs"));
            Do(() => { form.Location = new Point(40, 30); form.Size = new Size(700, 500); form.Close(); });
            form = Open(Port);
            Assert.Equal(new Rectangle(40, 30, 700, 500), Do(() => form.Bounds));
        }
    }
}
