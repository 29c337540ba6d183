/*
 * Lets the user search articles fetched from Central and add the selected ones to the main form's
 * data file. LoadCentralData fills the list once, then each change of search text re-filters it
 * into the grid. Adding marks the file unsaved, and resizing stores the dialog size in the
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dradario.Isupos.LabelPrint
{
    public partial class SelectFromCentral : Form
    {
        private List<DataEntry> articles = new List<DataEntry>();

        public MainForm MyParent { get; set; }

        public SelectFromCentral()
        {
            InitializeComponent();
            // Only the designer's columns, bound by property name, are shown.
            this.dataGrid.AutoGenerateColumns = false;
        }

        public void LoadCentralData()
        {
            // Without a connection to Central the dialog opens empty.
            if (this.MyParent.centralReady)
            {
                this.articles = this.MyParent.central.GetArticles();
            }
            this.ShowArticles();
        }

        protected void ShowArticles()
        {
            // The search text narrows the list by article number, name or barcode.
            string search = this.searchBox.Text.Trim();
            this.dataGrid.DataSource = this.articles.Where(a => Matches(a.ArticleNumber, search) || Matches(a.Name, search) || Matches(a.Barcode, search)).ToArray();
        }

        private static bool Matches(string value, string search)
        {
            // A case-insensitive substring test: an empty search matches any non-null value, so a
            // blank box shows every article with one of the three fields set.
            return value != null && value.IndexOf(search, StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        private void searchBox_TextChanged(object sender, EventArgs e)
        {
            this.ShowArticles();
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // Adding fires DataEntryAdd, through which MainForm reports the entries to Central.
            foreach (DataGridViewRow row in this.dataGrid.SelectedRows)
            {
                this.MyParent.DataFile.Add((DataEntry)row.DataBoundItem);
                this.MyParent.DataFile.IsSaved = false;
            }
            this.Close();
        }

        private void SelectFromCentral_ResizeEnd(object sender, EventArgs e)
        {
            // Stored as strings under these keys each time a resize ends.
            this.MyParent.SettingsDb["centralWidth"] = this.Width.ToString();
            this.MyParent.SettingsDb["centralHeight"] = this.Height.ToString();
        }
    }
}
