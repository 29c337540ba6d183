/*
 * Drives the main window through its menu items, grid and public methods, then checks the list,
 * the grid rows, the title and the saved flag after each step. Each test starts from a list of A1,
 * Kaffe, with 2 copies, and B2, Te, with 3. Error boxes are caught when shown: their caption is
 * recorded and they are closed, so a test never waits on them. The last test uses SettingsFile on
 * its own, without the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dradario.Isupos.LabelPrint;
using Xunit;

namespace LabelPrint.Tests
{
    public class MainFormTests
    {
        private readonly string dir = Ui.TempDir();
        private readonly string list;

        public MainFormTests()
        {
            Ui.UseCentral(dir);
            list = Ui.ListFile(dir, "list.ISUlp", Ui.Entry("A1", "Kaffe", 2), Ui.Entry("B2", "Te", 3));
        }

        [Fact]
        public void StartWithListFileShowsItsRowsAndName()
        {
            using (MainForm main = Ui.Start(list))
            {
                Assert.Equal(new[] { "A1", "B2" }, Ui.Grid(main).Rows.Cast<DataGridViewRow>().Select(r => ((DataEntry)r.DataBoundItem).ArticleNumber));
                // The title shows the file name in brackets, without its folder.
                Assert.Equal("ISUPOS Etikettutskrift - [list.ISUlp]", main.Text);
            }
        }

        [Fact]
        public void NewListEmptiesASavedList()
        {
            using (MainForm main = Ui.Start(list))
            {
                Ui.Click(main, "newMenu");
                Assert.Empty(main.DataFile);
                Assert.Equal(0, Ui.Grid(main).Rows.Count);
                // With no file behind the list, the title shows [Namnlös] in its place.
                Assert.EndsWith("[Namnlös]", main.Text);
            }
        }

        [Fact]
        public void SavedListOpensAgainWithTheSameEntries()
        {
            using (MainForm main = Ui.Start(list))
            {
                // C3 goes straight into DataFile, bypassing the grid. After saving, the list is
                // emptied and the same file is read back before the checks.
                main.DataFile.Add(Ui.Entry("C3", "Socker", 5, 12.5m));
                Ui.Click(main, "saveMenu");
                main.NewFile();
                main.LoadFile(list);
                Ui.Pump(() => Ui.Idle(main));
                Assert.Equal(new[] { "A1", "B2", "C3" }, Ui.Keys(main.DataFile));
                Assert.Equal(5, main.DataFile["C3"].PrintCopies);
                Assert.Equal(12.5m, main.DataFile["C3"].Price);
                // A list just read from its file counts as saved.
                Assert.True(main.DataFile.IsSaved);
            }
        }

        [Fact]
        public void RemovingSelectedRowsRemovesThoseEntries()
        {
            using (MainForm main = Ui.Start(list))
            {
                // Any earlier selection is cleared, so only row 0, A1, is removed.
                Ui.Grid(main).ClearSelection();
                Ui.Grid(main).Rows[0].Selected = true;
                Ui.Click(main, "taBortMarkeradeArtiklarToolStripMenuItem");
                Assert.Equal(new[] { "B2" }, Ui.Keys(main.DataFile));
                Assert.Equal(1, Ui.Grid(main).Rows.Count);
                Assert.False(main.DataFile.IsSaved);
            }
        }

        [Fact]
        public void CopiesAreEditedInTheGridAndAWrongValueIsReported()
        {
            using (MainForm main = Ui.Start(list))
            {
                DataGridView grid = Ui.Grid(main);
                // Sets B2's copies cell as a user would: make it current, open its editor, type,
                // and commit with EndEdit.
                Action<string> type = value =>
                {
                    grid.CurrentCell = grid.Rows[1].Cells["colPrintAmount"];
                    grid.BeginEdit(true);
                    grid.EditingControl.Text = value;
                    grid.EndEdit();
                };
                type("7");
                Assert.Equal(7, main.DataFile["B2"].PrintCopies);
                Assert.False(main.DataFile.IsSaved);

                string caption = null;
                Ui.WhenShown<Form>(box => { caption = box.Text; box.Close(); });
                // 'sju' is not a number, so an error box with this caption appears and B2 keeps
                // its 7 copies.
                type("sju");
                Ui.Pump(() => caption != null);
                Assert.Equal("Fel vid datainmatning", caption);
                Assert.Equal(7, main.DataFile["B2"].PrintCopies);
            }
        }

        [Fact]
        public void AboutShowsTheVersion()
        {
            using (MainForm main = Ui.Start())
            {
                string caption = null;
                Ui.WhenShown<Form>(box => { caption = box.Text; box.Close(); });
                Ui.Click(main, "aboutMenu");
                Assert.Equal("Om", caption);
            }
        }

        [Fact]
        public void ListWithADuplicateArticleNumberCannotBeOpened()
        {
            string duplicate = Path.Combine(dir, "duplicate.ISUlp");
            // B2's number is replaced by A1, giving a list with A1 twice.
            File.WriteAllText(duplicate, File.ReadAllText(list).Replace("<ArticleNumber>B2<", "<ArticleNumber>A1<"));
            using (MainForm main = Ui.Start(list))
            {
                string caption = null;
                Ui.WhenShown<Form>(box => { caption = box.Text; box.Close(); });
                main.LoadFile(duplicate);
                Ui.Pump(() => caption != null);
                Assert.Equal("Fel vid inläsning", caption);
                // After the failed load, the open list, its title and the enabled print menu are
                // left as they were.
                Assert.Equal(new[] { "A1", "B2" }, Ui.Keys(main.DataFile));
                Assert.EndsWith("[list.ISUlp]", main.Text);
                Assert.True(Ui.Field<ToolStripMenuItem>(main, "printMenu").Enabled);
            }
        }

        [Fact]
        public void SettingsFileReadsBackWhatWasWrittenAndRefusesUnknownElements()
        {
            string path = Path.Combine(dir, "settings.xml");
            var settings = new SettingsFile();
            settings["centralURL"] = "file:///tmp/central.ISUlp";
            settings["mainWidth"] = "800";
            settings.SaveToFile(path);

            var read = new SettingsFile(path);
            // Keys are sorted so that the check does not depend on the order they come back in;
            // GetValue and the indexer give the same value.
            Assert.Equal(new[] { "centralURL", "mainWidth" }, read.Select(s => s.Key).OrderBy(k => k));
            Assert.Equal("file:///tmp/central.ISUlp", read["centralURL"]);
            Assert.Equal("800", read.GetValue("mainWidth"));
            // A settings file that another reader holds open is still read.
            using (new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                Assert.Equal("800", new SettingsFile(path)["mainWidth"]);

            // An element that an entry does not know makes the whole file unreadable. The
            // constructor then throws a plain Exception, not a subclass, with this message.
            File.WriteAllText(path, File.ReadAllText(path).Replace("<Key>mainWidth</Key>", "<Key>mainWidth</Key><Extra>1</Extra>"));
            Assert.Equal("Kunde inte öppna filen.", Assert.Throws<Exception>(() => new SettingsFile(path)).Message);
        }
    }
}
