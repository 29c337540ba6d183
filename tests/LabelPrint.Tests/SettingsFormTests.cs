/*
 * Tests the settings dialog and the settings that outlast a restart. Each test writes a settings
 * file pointing at a local list file through Ui.UseCentral. It then starts MainForm and pumps
 * messages until its workers are idle before checking state. The first test drives the modal
 * dialog from inside its own message loop. The second closes the window and starts a new one to
 * read values back.
 */
using System.Drawing.Printing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dradario.Isupos.LabelPrint;
using Xunit;

namespace LabelPrint.Tests
{
    public class SettingsFormTests
    {
        private readonly string dir = Ui.TempDir();
        /// <summary>
        /// First throws when no printer is installed, so these tests need at least one printer.
        /// </summary>
        private readonly string printer = PrinterSettings.InstalledPrinters.Cast<string>().First();

        public SettingsFormTests()
        {
            // xUnit builds a new instance for each test, so the templates are copied again before
            // every test.
            Ui.InstallTemplates();
        }

        [Fact]
        public void SettingsAreShownAndSavingWritesThemAndReconnects()
        {
            string central = Ui.UseCentral(dir, "centralUser", "kassa", "centralPass", "hemligt", "selectedPrinter", printer, "selectedTemplate", "Standard");
            string otherCentral = Ui.ListFile(Ui.TempDir(), "other.ISUlp", Ui.Entry("9", "Annan"));
            using (MainForm main = Ui.Start())
            {
                string[] shown = null;
                // Registered before the menu click, because that click shows the modal dialog and
                // returns only once it closes; the callback records the fields, edits them and
                // saves.
                Ui.WhenShown<SettingsForm>(form =>
                {
                    shown = new[] { "urlBox", "userBox", "passwordBox" }.Select(name => Ui.Field<TextBox>(form, name).Text)
                        .Concat(new[] { "printerBox", "templateBox" }.Select(name => Ui.Field<ComboBox>(form, name).Text)).ToArray();
                    Assert.True(Ui.Field<TextBox>(form, "passwordBox").UseSystemPasswordChar);
                    Ui.Field<TextBox>(form, "urlBox").Text = otherCentral;
                    Ui.Field<TextBox>(form, "userBox").Text = "lager";
                    Ui.Click(form, "saveButton");
                });
                Ui.Click(main, "settingsMenu");
                Assert.Equal(new[] { central, "kassa", "hemligt", printer, "Standard" }, shown);

                // Waits until both workers are idle, so the reconnect started by saving has
                // finished before main is checked.
                Ui.Pump(() => Ui.Idle(main));
                Assert.Equal(otherCentral, main.SettingsDb["centralURL"]);
                Assert.Equal("lager", main.SettingsDb["centralUser"]);
                Assert.Equal(printer, main.SettingsDb["selectedPrinter"]);
                Assert.Equal("Standard", main.SettingsDb["selectedTemplate"]);
                Assert.Equal(otherCentral, main.central.Url);
                Assert.Equal("lager", main.central.Username);
                Assert.True(main.centralReady);
            }
        }

        [Fact]
        public void NextStartReadsTheSettingsAndWindowSizeBack()
        {
            string central = Ui.UseCentral(dir, "selectedPrinter", printer);
            using (MainForm main = Ui.Start())
            {
                main.Size = new System.Drawing.Size(700, 500);
                // Setting Size from code raises no ResizeEnd, so the protected handler is invoked
                // directly to make the form treat the resize as finished.
                typeof(Form).GetMethod("OnResizeEnd", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { System.EventArgs.Empty });
                Ui.Click(main, "closeMenu");
            }
            using (MainForm next = Ui.Start())
            {
                Assert.Equal(700, next.Width);
                Assert.Equal(500, next.Height);
                Assert.Equal(central, next.SettingsDb["centralURL"]);
                Assert.Equal(printer, next.SettingsDb["selectedPrinter"]);
                Assert.True(next.centralReady);
            }
        }
    }
}
