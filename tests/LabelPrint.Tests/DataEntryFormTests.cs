/*
 * Checks the form for typing in or editing one article. Each test starts the main window on a list
 * holding only A1, Kaffe, with 2 copies at 20. Adding goes through the menu item, with a handler
 * that fills and saves the form. Editing is opened by a double-click on a row header.
 */
using System.Reflection;
using System.Windows.Forms;
using Dradario.Isupos.LabelPrint;
using Xunit;

namespace LabelPrint.Tests
{
    public class DataEntryFormTests
    {
        private readonly string list;

        public DataEntryFormTests()
        {
            string dir = Ui.TempDir();
            Ui.UseCentral(dir);
            list = Ui.ListFile(dir, "list.ISUlp", Ui.Entry("A1", "Kaffe", 2, 20m));
        }

        /// <summary>
        /// The handler is set up before the menu click, so it is in place when the form opens.
        /// Copies are always 4, whatever the caller passes.
        /// </summary>
        private static void AddArticle(MainForm main, string number, string name, decimal price)
        {
            Ui.WhenShown<DataEntryForm>(form =>
            {
                Ui.Field<TextBox>(form, "articleNumberBox").Text = number;
                Ui.Field<TextBox>(form, "nameBox").Text = name;
                Ui.Field<NumericUpDown>(form, "priceBox").Value = price;
                Ui.Field<NumericUpDown>(form, "copiesBox").Value = 4;
                Ui.Click(form, "saveButton");
            });
            Ui.Click(main, "egenArtikelToolStripMenuItem");
        }

        [Fact]
        public void AddedArticleIsInTheListAndGrid()
        {
            using (MainForm main = Ui.Start(list))
            {
                AddArticle(main, "X9", "Mjölk", 14.9m);
                // X9 comes after A1. A typed-in article is Unbound rather than Central, and adding
                // it leaves the list unsaved.
                Assert.Equal(new[] { "A1", "X9" }, Ui.Keys(main.DataFile));
                DataEntry added = main.DataFile["X9"];
                Assert.Equal("Mjölk", added.Name);
                Assert.Equal(14.9m, added.Price);
                Assert.Equal(4, added.PrintCopies);
                Assert.Equal(EntryTypeEnum.Unbound, added.EntryType);
                Assert.Equal(2, Ui.Grid(main).Rows.Count);
                Assert.False(main.DataFile.IsSaved);
            }
        }

        [Fact]
        public void ArticleWithAnArticleNumberAlreadyInTheListAddsNothing()
        {
            using (MainForm main = Ui.Start(list))
            {
                // A1 is already taken, so saving keeps the first entry: the name stays Kaffe and
                // the grid keeps one row.
                AddArticle(main, "A1", "Annat", 1m);
                Assert.Equal(new[] { "A1" }, Ui.Keys(main.DataFile));
                Assert.Equal("Kaffe", main.DataFile["A1"].Name);
                Assert.Equal(1, Ui.Grid(main).Rows.Count);
            }
        }

        [Fact]
        public void EditedArticleShowsItsNewValues()
        {
            using (MainForm main = Ui.Start(list))
            {
                DataGridView grid = Ui.Grid(main);
                Ui.WhenShown<DataEntryForm>(form =>
                {
                    Assert.Equal("Kaffe", Ui.Field<TextBox>(form, "nameBox").Text);
                    // In edit mode the article number is read-only, as the list is keyed by it.
                    Assert.True(Ui.Field<TextBox>(form, "articleNumberBox").ReadOnly);
                    Ui.Field<TextBox>(form, "nameBox").Text = "Kaffe mörkrost";
                    Ui.Field<NumericUpDown>(form, "priceBox").Value = 25.5m;
                    Ui.Click(form, "saveButton");
                });
                // OnRowHeaderMouseDoubleClick is protected, so it is called by reflection. Column
                // -1 is the row header and row 0 is A1, so this acts as the double-click that
                // opens A1 for editing.
                typeof(DataGridView).GetMethod("OnRowHeaderMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0)) });
                Ui.RethrowDialogError();

                Assert.Equal("Kaffe mörkrost", main.DataFile["A1"].Name);
                Assert.Equal(25.5m, main.DataFile["A1"].Price);
                Assert.Equal("Kaffe mörkrost", grid.Rows[0].Cells["colArtName"].Value);
            }
        }
    }
}
