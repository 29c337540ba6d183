/*
 * Keeps a print list of label entries, shows it in a grid, and prints labels through a
 * LabelDocument built from an XML template chosen in the settings. Settings come from settings.xml
 * under the common application data folder and are written back only when the form closes. Three
 * background workers do the slow steps: connecting to Central, loading a list file (after the
 * connection attempt has finished), and printing while a progress dialog runs. After a successful
 * connection, add and update events from the data file send entries that came from Central back to
 * the service.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Zen.Barcode;
using Dradario.Isupos.LabelPrint.Properties;
using Dradario.Lagerkoll.CentralServiceLibrary;
using System.Xml;

namespace Dradario.Isupos.LabelPrint
{
    public partial class MainForm : Form
    {
        protected const string WindowTitle = "ISUPOS Etikettutskrift";

        /// <summary>
        /// The list being edited. It is created once in InitalizeTheRest and then emptied or
        /// refilled in place, so the grid has to be rebound through UpdateDataGrid after any
        /// change.
        /// </summary>
        private DataFile datafile;

        public CentralServiceIntegration central;

        /// <summary>
        /// Reset to false at the start of each connection attempt and set to true by the connect
        /// worker only when the ping returns Ok. The completion handler reads it on the UI thread.
        /// </summary>
        public bool centralReady = false;

        protected SelectFromCentral centralForm;

        /// <summary>
        /// One shared store for window sizes, Central credentials, printer and template. The
        /// settings dialog gets this same instance, so its changes are among those saved on close.
        /// </summary>
        public SettingsFile SettingsDb;

        /// <summary>
        /// Carries the path from LoadFile to the load worker, which is started without an argument.
        /// </summary>
        private string tmpFileName;

        /// <summary>
        /// Rebuilt for each print job before the print worker starts; the worker overwrites its
        /// fields for each article.
        /// </summary>
        public LabelDocument labelDocument;

        public LoaderForm loaderForm;

        public PrintProgressForm progressForm;

        /// <summary>
        /// Total labels in the current job, the sum of PrintCopies over all entries. The form
        /// itself is handed to the progress dialog, with PrintedArticles beside it.
        /// </summary>
        public int ArticlesToPrint { get; set; }

        /// <summary>
        /// Raised by the print worker before each label, or by a whole row's count in batch mode.
        /// </summary>
        public int PrintedArticles { get; set; }

        /// <summary>
        /// Only the single-copy branch of the print worker checks this, before each copy.
        /// </summary>
        public bool AbortPrint { get; set; }

        /// <summary>
        /// True sends each copy as its own Print(1) call, so an abort can stop inside a row. False
        /// sends a row's copies in one Print call.
        /// </summary>
        public bool CopiesAsSinglePrint { get; set; }

        /// <summary>
        /// The list is emptied before the title is set, because the title shows the data file's
        /// current file name.
        /// </summary>
        public void NewFile()
        {
            this.datafile.NewFile();
            this.SetFormTitle();
            this.UpdateDataGrid();
        }

        public DataFile DataFile
        {
            get { return this.datafile; }
        }

        /// <summary>
        /// Menus and grid are locked so the list can't be edited or a second load started while the
        /// worker fills it. loadFileWorker_RunWorkerCompleted unlocks them again.
        /// </summary>
        public void LoadFile(string filename)
        {
            this.Cursor = Cursors.WaitCursor;
            this.tmpFileName = filename;
            this.newMenu.Enabled = false;
            this.dataGrid.Enabled = false;
            this.addMenu.Enabled = false;
            this.openMenu.Enabled = false;
            this.saveAsMenu.Enabled = false;
            this.saveMenu.Enabled = false;
            this.deleteMenu.Enabled = false;
            this.printMenu.Enabled = false;
            this.settingsMenu.Enabled = false;
            this.loadFileWorker.RunWorkerAsync();
        }

        /// <summary>
        /// Offers the current name as the default. On cancel nothing is saved and the title stays
        /// as it was.
        /// </summary>
        public void SaveFileAs()
        {
            this.saveFileDialog.FileName = this.datafile.FileName;
            DialogResult result = this.saveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.datafile.SaveToFile(this.saveFileDialog.FileName);
                this.SetFormTitle();
            }
        }

        /// <summary>
        /// Writes to the path the data file already holds; saveMenu_Click only calls this once the
        /// file has a path.
        /// </summary>
        public void SaveFile()
        {
            this.datafile.SaveToFile();
        }

        public void UpdateDataGrid()
        {
            this.dataGrid.DataSource = this.datafile.ToArray();
        }

        protected void SetFormTitle()
        {
            this.Text = string.Format("{0} - [{1}]", WindowTitle, this.datafile.FileName);
        }

        /// <summary>
        /// Called after InitializeComponent by both constructors. A stored size that
        /// Convert.ToInt32 rejects is ignored, leaving the designer size. The Central connection
        /// starts last and runs in the background while construction goes on.
        /// </summary>
        protected void InitalizeTheRest()
        {
            this.SettingsDb = new SettingsFile(Application.CommonAppDataPath + @"\settings.xml");
            this.dataGrid.AutoGenerateColumns = false;
            this.datafile = new DataFile();

            if (this.SettingsDb.ContainsKey("mainWidth"))
            {
                try
                {
                    this.Width = Convert.ToInt32(this.SettingsDb["mainWidth"]);
                }
                catch { }
            }
            if (this.SettingsDb.ContainsKey("mainHeight"))
            {
                try
                {
                    this.Height = Convert.ToInt32(this.SettingsDb["mainHeight"]);
                }
                catch { }
            }

            this.ConnectToCentral();
        }

        /// <summary>
        /// Each call builds a new client, so settings changes take effect on the next connect. Any
        /// credential missing from the settings is left at the client's own default.
        /// </summary>
        public void ConnectToCentral()
        {
            this.centralReady = false;

            this.central = new CentralServiceIntegration();
            if (this.SettingsDb.ContainsKey("centralURL"))
            {
                this.central.Url = this.SettingsDb["centralURL"];
            }
            if (this.SettingsDb.ContainsKey("centralUser"))
            {
                this.central.Username = this.SettingsDb["centralUser"];
            }
            if (this.SettingsDb.ContainsKey("centralPass"))
            {
                this.central.Password = this.SettingsDb["centralPass"];
            }
            // The status is set here on the UI thread; the worker must not touch the controls.
            this.centralStatusLabel.Text = "Ansluter...";
            // BackgroundWorker throws if it is still busy, so this must not run while an earlier
            // attempt is going.
            this.connectToCentralWorker.RunWorkerAsync();
        }

        #region Constructor & MethodHolders

        public MainForm()
        {
            InitializeComponent();
            InitalizeTheRest();
            NewFile();
        }

        /// <summary>
        /// Starts with a file instead of an empty list; the load worker waits for the connection
        /// attempt started just before.
        /// </summary>
        public MainForm(string filename)
        {
            InitializeComponent();
            InitalizeTheRest();
            this.LoadFile(filename);
        }

        #endregion Constructor & MethodHolders

        #region UI-EventListeners

        /// <summary>
        /// A new list is made straight away when the current one is saved; otherwise the user must
        /// confirm that changes will be lost.
        /// </summary>
        private void newMenu_Click(object sender, EventArgs e)
        {
            if (this.datafile.IsSaved)
            {
                this.NewFile();
                this.datafile.IsSaved = false;
            }
            else
            {
                DialogResult result = MessageBox.Show("Filen är inte sparad, och dina ändringar kommer att gå förlorade.\nÄr du säker?",
                                    "Bekräfta", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    this.NewFile();
                    this.datafile.IsSaved = false;
                }
            }
        }

        private void openMenu_Click(object sender, EventArgs e)
        {
            DialogResult result = this.openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                this.LoadFile(this.openFileDialog.FileName);
            }
        }

        private void saveMenu_Click(object sender, EventArgs e)
        {
            // NeverSaved means there is no path yet, so plain Save falls back to the Save As
            // dialog.
            if (this.datafile.NeverSaved)
            {
                this.SaveFileAs();
            }
            else
            {
                this.SaveFile();
            }
        }

        private void saveAsMenu_Click(object sender, EventArgs e)
        {
            this.SaveFileAs();
        }

        /// <summary>
        /// Handling this event replaces the grid's default error dialog. Typing letters into the
        /// Kopior column, for example, names that column in the message.
        /// </summary>
        private void dataGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show(string.Format("Felaktigt dataformat i {0}", this.dataGrid.Columns[e.ColumnIndex].HeaderText),
                            "Fel vid datainmatning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// Runs on a worker thread. An exception from Connect or Ping ends the worker with
        /// centralReady still false, so the completion handler reports no connection.
        /// </summary>
        private void connectToCentralWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            this.central.Connect();
            PingResult result = this.central.Ping();
            if (result.Status == ResultStatusEnum.Ok)
            {
                this.centralReady = true;
            }
        }

        /// <summary>
        /// Runs on the UI thread. The data file events are only subscribed when the ping succeeded,
        /// so entries are sent to Central only after that.
        /// </summary>
        private void connectToCentralWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (this.centralReady)
            {
                this.centralStatusLabel.Text = "Ansluten";

                this.datafile.DataEntryAdd += datafile_DataEntryAdd;
                this.datafile.DataEntryUpdated += datafile_DataEntryUpdated;
            }
            else
            {
                this.centralStatusLabel.Text = "EJ ANSLUTEN";
                MessageBox.Show("Kunde inte ansluta till Central.\nKontrollera inställningar för Central", "Anslutningsproblem mot Central", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Only entries that came from Central are sent back to it; entries added by hand stay
        /// local.
        /// </summary>
        private void datafile_DataEntryUpdated(DataEntry entry)
        {
            if (entry.EntryType == EntryTypeEnum.Central)
            {
                this.central.UpdatePrintEntry(entry);
            }
        }

        private void datafile_DataEntryAdd(DataEntry entry)
        {
            if (entry.EntryType == EntryTypeEnum.Central)
            {
                this.central.UpdatePrintEntry(entry);
            }
        }

        /// <summary>
        /// Polls every 500 ms until the connection worker is idle, so reading the file never
        /// overlaps the connection attempt.
        /// </summary>
        private void loadFileWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            while (this.connectToCentralWorker.IsBusy)
            {
                System.Threading.Thread.Sleep(500);
            }
            this.datafile.LoadFromFile(this.tmpFileName);
        }

        /// <summary>
        /// Any exception from LoadFromFile arrives here as e.Error, after the controls are
        /// unlocked.
        /// </summary>
        private void loadFileWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.SetFormTitle();
            this.UpdateDataGrid();
            this.dataGrid.Enabled = true;
            this.newMenu.Enabled = true;
            this.addMenu.Enabled = true;
            this.openMenu.Enabled = true;
            this.saveAsMenu.Enabled = true;
            this.saveMenu.Enabled = true;
            this.deleteMenu.Enabled = true;
            this.printMenu.Enabled = true;
            this.settingsMenu.Enabled = true;
            this.Cursor = Cursors.Default;
            // A failed load leaves the list as it was, and the user is told why.
            if (e.Error != null)
            {
                MessageBox.Show(e.Error.Message, "Fel vid inläsning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void closeMenu_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// The selection window is created once and kept, so sizes from settings are applied and
        /// Central data is loaded only on first use. The grid is rebound afterwards because the
        /// dialog may have added entries.
        /// </summary>
        private void SearchMenu_Click(object sender, EventArgs e)
        {
            if (this.centralForm == null)
            {
                this.centralForm = new SelectFromCentral();
                if (this.SettingsDb.ContainsKey("centralWidth"))
                {
                    try
                    {
                        this.centralForm.Width = Convert.ToInt32(this.SettingsDb["centralWidth"]);
                    }
                    catch { }
                }
                if (this.SettingsDb.ContainsKey("centralHeight"))
                {
                    try
                    {
                        this.centralForm.Height = Convert.ToInt32(this.SettingsDb["centralHeight"]);
                    }
                    catch { }
                }
                this.centralForm.MyParent = this;
                this.centralForm.LoadCentralData();
            }
            this.centralForm.ShowDialog();
            this.dataGrid.ClearSelection();
            this.UpdateDataGrid();
        }

        /// <summary>
        /// A blank entry is passed with NewEntry set, which sets it apart from editing a row; the
        /// grid is not rebound here.
        /// </summary>
        private void egenArtikelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataEntryForm form = new DataEntryForm();
            form.Entry = new DataEntry();
            form.MyParent = this;
            form.NewEntry = true;
            form.SetFields();
            form.ShowDialog();
        }

        private void dataGrid_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DataEntryForm form = new DataEntryForm();
            // The row's bound DataEntry is handed over, so the edit form works on the list's own
            // entry.
            form.Entry = (DataEntry)this.dataGrid.Rows[e.RowIndex].DataBoundItem;
            form.MyParent = this;
            form.SetFields();
            form.ShowDialog();
            this.dataGrid.ClearSelection();
            this.dataGrid[0, e.RowIndex].Selected = true;
        }

        /// <summary>
        /// Each selected row's entry is removed by its article number, and the grid is rebound once
        /// after the loop.
        /// </summary>
        private void taBortMarkeradeArtiklarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            foreach (DataGridViewRow row in this.dataGrid.SelectedRows)
            {
                DataEntry entry = (DataEntry)row.DataBoundItem;
                this.datafile.Remove(entry.ArticleNumber);
                this.datafile.IsSaved = false;
            }
            this.dataGrid.ClearSelection();
            this.UpdateDataGrid();
        }

        /// <summary>
        /// This item is hidden in the designer. It empties the list without asking.
        /// </summary>
        private void taBortAllaArtiklarToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.datafile.NewFile();
            this.dataGrid.ClearSelection();
            this.UpdateDataGrid();
        }

        /// <summary>
        /// Any finished cell edit marks the list unsaved, even when the value didn't change.
        /// </summary>
        private void dataGrid_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            this.datafile.IsSaved = false;
        }

        private void settingsMenu_Click(object sender, EventArgs e)
        {
            SettingsForm form = new SettingsForm();
            form.MyParent = this;
            form.SettingsDb = this.SettingsDb;
            form.LoadData();
            form.ShowDialog();
            form = null;
        }

        /// <summary>
        /// Sizes are stored as strings and read back in InitalizeTheRest; they reach disk only on
        /// close.
        /// </summary>
        private void MainForm_ResizeEnd(object sender, EventArgs e)
        {
            this.SettingsDb["mainWidth"] = this.Width.ToString();
            this.SettingsDb["mainHeight"] = this.Height.ToString();
        }

        /// <summary>
        /// Both a printer and a template must be chosen in the settings. An empty list or a
        /// template that fails to load ends the command without a message.
        /// </summary>
        private void printMenu_Click(object sender, EventArgs e)
        {
            string printerName = "";
            string templateName = "";
            if (this.SettingsDb.ContainsKey("selectedPrinter"))
            {
                printerName = this.SettingsDb["selectedPrinter"];
            }
            if (this.SettingsDb.ContainsKey("selectedTemplate"))
            {
                templateName = this.SettingsDb["selectedTemplate"];
            }
            if (printerName == "")
            {
                MessageBox.Show("Ingen skrivare är vald.\nGå in under inställningar och välj etikettskrivare.",
                                "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            if (templateName == "")
            {
                MessageBox.Show("Ingen etikettmall är vald.\nGå in under inställningar och välj etikettmall.",
                                "Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            List<DataEntry> data = this.datafile.ToList<DataEntry>();
            if (data == null) return;
            if (data.Count == 0) return;

            // For example, entries with 2, 3 and 0 copies give a total of 5.
            this.ArticlesToPrint = data.Sum(x => x.PrintCopies);
            this.PrintedArticles = 0;

            // A template named Small resolves to Templates\Small.xml under the program's startup
            // folder.
            string templatePath = Application.StartupPath + @"\Templates\" + templateName + @".xml";

            // Load our label template
            XmlDocument template = new XmlDocument();
            try
            {
                template.Load(templatePath);
            }
            catch
            {
                return;
            }

            this.labelDocument = new LabelDocument(printerName, template, "Label");

            this.progressForm = new PrintProgressForm();
            this.progressForm.StartUpdate(this);
            this.printLabelsWorker.RunWorkerAsync();
            // The worker is started before the modal dialog opens, because ShowDialog blocks this
            // handler until the dialog closes.
            this.progressForm.ShowDialog();
        }

        private void AddCompanyFields(LabelDocument doc)
        {
        }

        /// <summary>
        /// The keys are the field names the template is expected to use. The barcode value fills
        /// both the Barcode and the BarcodeText fields.
        /// </summary>
        private void SetArticleFields(LabelDocument doc, DataEntry art)
        {
            doc.Fields["ArticleDescription"] = art.Description;
            doc.Fields["ArticleName"] = art.Name;
            doc.Fields["ArticleNumber"] = art.ArticleNumber;
            doc.Fields["Barcode"] = art.Barcode;
            doc.Fields["BarcodeText"] = art.Barcode;
            doc.Fields["Brand"] = art.Brand;
            doc.Fields["Group"] = art.Group;
            doc.Fields["Location"] = art.Location;
            doc.Fields["Price"] = art.Price;
            doc.Fields["SerialNumber"] = art.Serialnumber;
            doc.Fields["SupplierArticleNumber"] = art.SupplierArticleNumber;
            doc.Fields["Attribute"] = art.AttributeComboString;
        }

        /// <summary>
        /// Rows with zero or fewer copies are skipped. For a row with 3 copies, single-print mode
        /// makes three Print(1) calls with PrintedArticles going to 1, 2 and 3, while batch mode
        /// adds 3 and makes one Print(3) call.
        /// </summary>
        private void printLabelsWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            List<DataEntry> data = this.datafile.ToList<DataEntry>();

            foreach (DataEntry row in data)
            {
                if (this.CopiesAsSinglePrint)
                {
                    if (row.PrintCopies > 0)
                    {
                        SetArticleFields(this.labelDocument, row);
                        for (int i = 0; i < row.PrintCopies; i++)
                        {
                            if (this.AbortPrint) break;
                            this.PrintedArticles++;
                            this.labelDocument.Print(1);
                        }
                    }
                }
                else
                {
                    if (row.PrintCopies > 0)
                    {
                        SetArticleFields(this.labelDocument, row);
                        this.PrintedArticles += row.PrintCopies;
                        this.labelDocument.Print(row.PrintCopies);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It stops the progress updates first, then reports any exception
        /// thrown by SetArticleFields or Print.
        /// </summary>
        private void printLabelsWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.progressForm.StopUpdate();
            if (e.Error != null)
            {
                MessageBox.Show("Utskriften misslyckades.\n" + e.Error.Message, "Fel vid utskrift", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void aboutMenu_Click(object sender, EventArgs e)
        {
            string about = "ISUPOS Etikettutskrift\n\nVersion: 1.2.1\n";
            MessageBox.Show(about, "Om", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// This is the only place the settings are written to disk.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.SettingsDb.SaveToFile(Application.CommonAppDataPath + @"\settings.xml");
        }
        #endregion UI-EventListeners
    }
}
