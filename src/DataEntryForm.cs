using System;
using System.Windows.Forms;

namespace Dradario.Isupos.LabelPrint
{
    public partial class DataEntryForm : Form
    {
        public DataEntry Entry { get; set; }

        /// <summary>
        /// The main window whose list is marked unsaved on save; a new entry is also added to it.
        /// </summary>
        public MainForm MyParent { get; set; }

        public bool NewEntry { get; set; }

        public DataEntryForm()
        {
            InitializeComponent();
        }

        public void SetFields()
        {
            this.copiesBox.Value = this.Entry.PrintCopies;
            this.articleNumberBox.Text = this.Entry.ArticleNumber;
            // The article number is the list's key, so it can't be changed on an entry in the list.
            this.articleNumberBox.ReadOnly = !this.NewEntry;
            this.nameBox.Text = this.Entry.Name;
            this.descriptionBox.Text = this.Entry.Description;
            this.groupBox.Text = this.Entry.Group;
            this.brandBox.Text = this.Entry.Brand;
            this.priceBox.Value = this.Entry.Price;
            this.locationBox.Text = this.Entry.Location;
            this.barcodeBox.Text = this.Entry.Barcode;
            this.serialNumberBox.Text = this.Entry.Serialnumber;
            this.supplierArticleNumberBox.Text = this.Entry.SupplierArticleNumber;
            this.attributeBox.Text = this.Entry.AttributeComboString;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            this.Entry.PrintCopies = (int)this.copiesBox.Value;
            this.Entry.ArticleNumber = this.articleNumberBox.Text;
            this.Entry.Name = this.nameBox.Text;
            this.Entry.Description = this.descriptionBox.Text;
            this.Entry.Group = this.groupBox.Text;
            this.Entry.Brand = this.brandBox.Text;
            this.Entry.Price = this.priceBox.Value;
            this.Entry.Location = this.locationBox.Text;
            this.Entry.Barcode = this.barcodeBox.Text;
            this.Entry.Serialnumber = this.serialNumberBox.Text;
            this.Entry.SupplierArticleNumber = this.supplierArticleNumberBox.Text;
            this.Entry.AttributeComboString = this.attributeBox.Text;

            if (this.NewEntry)
            {
                // An article number already in the list leaves the list as it was.
                this.MyParent.DataFile.Add(this.Entry);
                this.MyParent.UpdateDataGrid();
            }
            this.MyParent.DataFile.IsSaved = false;
            this.Close();
        }
    }
}
