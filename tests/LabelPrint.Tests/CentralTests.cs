/*
 * Checks how the main window connects to Central and takes articles from it. A readable Central
 * file gives a connected status. An address naming a file that is never created gives the
 * unconnected status and an error box. An article added from the search dialog lands in the list
 * as a Central entry and is written back to Central's file.
 */
using System.IO;
using System.Windows.Forms;
using Dradario.Isupos.LabelPrint;
using Xunit;

namespace LabelPrint.Tests
{
    public class CentralTests
    {
        private readonly string dir = Ui.TempDir();

        [Fact]
        public void ConnectsOnlyToAReadableCentralFile()
        {
            Ui.UseCentral(dir);
            using (MainForm main = Ui.Start())
            {
                Assert.True(main.centralReady);
                Assert.Equal("Ansluten", Ui.Field<ToolStripStatusLabel>(main, "centralStatusLabel").Text);
            }

            Ui.WriteSettings("centralURL", Path.Combine(dir, "missing.ISUlp"));
            string caption = null;
            // The box is closed as soon as it is shown, so the test does not wait on it; its
            // caption is checked once the window has started.
            Ui.WhenShown<Form>(box => { caption = box.Text; box.Close(); });
            using (MainForm main = Ui.Start())
            {
                Assert.False(main.centralReady);
                Assert.Equal("EJ ANSLUTEN", Ui.Field<ToolStripStatusLabel>(main, "centralStatusLabel").Text);
                Assert.Equal("Anslutningsproblem mot Central", caption);
            }
        }

        [Fact]
        public void SearchAndAddPutsCentralArticlesIntoTheListAndReportsThem()
        {
            string central = Ui.UseCentral(dir);
            using (MainForm main = Ui.Start())
            {
                Ui.WhenShown<SelectFromCentral>(dialog =>
                {
                    // All three Central articles show until the search text narrows them to one.
                    Assert.Equal(3, Ui.Grid(dialog).Rows.Count);
                    Ui.Field<TextBox>(dialog, "searchBox").Text = "hammare";
                    Assert.Equal(1, Ui.Grid(dialog).Rows.Count);
                    Ui.Grid(dialog).Rows[0].Selected = true;
                    Ui.Click(dialog, "addButton");
                });
                Ui.Click(main, "sökICentralToolStripMenuItem");

                Assert.Equal(new[] { "2001" }, Ui.Keys(main.DataFile));
                Assert.Equal(EntryTypeEnum.Central, main.DataFile["2001"].EntryType);
                Assert.Equal(1, Ui.Grid(main).Rows.Count);
                var reported = new DataFile(central);
                Assert.Equal(EntryTypeEnum.Central, reported["2001"].EntryType);
                // Only the added article comes back with type Central; 2002, which was not chosen,
                // stays Unbound.
                Assert.Equal(EntryTypeEnum.Unbound, reported["2002"].EntryType);
            }
        }
    }
}
