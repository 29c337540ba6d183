namespace Dradario.Isupos.LabelPrint
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle priceCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.arkivToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.newMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.addMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.sökICentralToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.egenArtikelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.taBortMarkeradeArtiklarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.taBortAllaArtiklarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.saveMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.saveAsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.printMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.closeMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.inställningarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.settingsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.dataGrid = new System.Windows.Forms.DataGridView();
            this.colPrintAmount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtNum = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDescription = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPrice = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBarcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.centralStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.connectToCentralWorker = new System.ComponentModel.BackgroundWorker();
            this.loadFileWorker = new System.ComponentModel.BackgroundWorker();
            this.printLabelsWorker = new System.ComponentModel.BackgroundWorker();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.arkivToolStripMenuItem,
            this.inställningarToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(684, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // arkivToolStripMenuItem
            // 
            this.arkivToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newMenu,
            this.openMenu,
            this.toolStripSeparator1,
            this.addMenu,
            this.deleteMenu,
            this.toolStripSeparator4,
            this.saveMenu,
            this.saveAsMenu,
            this.toolStripSeparator3,
            this.printMenu,
            this.toolStripSeparator5,
            this.closeMenu});
            this.arkivToolStripMenuItem.Name = "arkivToolStripMenuItem";
            this.arkivToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.arkivToolStripMenuItem.Text = "Arkiv";
            // 
            // newMenu
            // 
            this.newMenu.Name = "newMenu";
            this.newMenu.Size = new System.Drawing.Size(178, 22);
            this.newMenu.Text = "Ny printlista";
            this.newMenu.Click += new System.EventHandler(this.newMenu_Click);
            // 
            // openMenu
            // 
            this.openMenu.Name = "openMenu";
            this.openMenu.Size = new System.Drawing.Size(178, 22);
            this.openMenu.Text = "Öppna printlista";
            this.openMenu.Click += new System.EventHandler(this.openMenu_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(175, 6);
            // 
            // addMenu
            // 
            this.addMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sökICentralToolStripMenuItem,
            this.egenArtikelToolStripMenuItem});
            this.addMenu.Name = "addMenu";
            this.addMenu.Size = new System.Drawing.Size(178, 22);
            this.addMenu.Text = "Lägg till";
            // 
            // sökICentralToolStripMenuItem
            // 
            this.sökICentralToolStripMenuItem.Name = "sökICentralToolStripMenuItem";
            this.sökICentralToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.sökICentralToolStripMenuItem.Text = "Sök i Central";
            this.sökICentralToolStripMenuItem.Click += new System.EventHandler(this.SearchMenu_Click);
            // 
            // egenArtikelToolStripMenuItem
            // 
            this.egenArtikelToolStripMenuItem.Name = "egenArtikelToolStripMenuItem";
            this.egenArtikelToolStripMenuItem.Size = new System.Drawing.Size(156, 22);
            this.egenArtikelToolStripMenuItem.Text = "Lägg tilll Artikel";
            this.egenArtikelToolStripMenuItem.Click += new System.EventHandler(this.egenArtikelToolStripMenuItem_Click);
            // 
            // deleteMenu
            // 
            this.deleteMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.taBortMarkeradeArtiklarToolStripMenuItem,
            this.taBortAllaArtiklarToolStripMenuItem});
            this.deleteMenu.Name = "deleteMenu";
            this.deleteMenu.Size = new System.Drawing.Size(178, 22);
            this.deleteMenu.Text = "Ta bort";
            // 
            // taBortMarkeradeArtiklarToolStripMenuItem
            // 
            this.taBortMarkeradeArtiklarToolStripMenuItem.Name = "taBortMarkeradeArtiklarToolStripMenuItem";
            this.taBortMarkeradeArtiklarToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.taBortMarkeradeArtiklarToolStripMenuItem.Text = "Ta bort markerade artiklar";
            this.taBortMarkeradeArtiklarToolStripMenuItem.Click += new System.EventHandler(this.taBortMarkeradeArtiklarToolStripMenuItem_Click);
            // 
            // taBortAllaArtiklarToolStripMenuItem
            // 
            this.taBortAllaArtiklarToolStripMenuItem.Name = "taBortAllaArtiklarToolStripMenuItem";
            this.taBortAllaArtiklarToolStripMenuItem.Size = new System.Drawing.Size(209, 22);
            this.taBortAllaArtiklarToolStripMenuItem.Text = "Ta bort alla artiklar";
            this.taBortAllaArtiklarToolStripMenuItem.Visible = false;
            this.taBortAllaArtiklarToolStripMenuItem.Click += new System.EventHandler(this.taBortAllaArtiklarToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(175, 6);
            // 
            // saveMenu
            // 
            this.saveMenu.Name = "saveMenu";
            this.saveMenu.Size = new System.Drawing.Size(178, 22);
            this.saveMenu.Text = "Spara printlista";
            this.saveMenu.Click += new System.EventHandler(this.saveMenu_Click);
            // 
            // saveAsMenu
            // 
            this.saveAsMenu.Name = "saveAsMenu";
            this.saveAsMenu.Size = new System.Drawing.Size(178, 22);
            this.saveAsMenu.Text = "Spara printlista som";
            this.saveAsMenu.Click += new System.EventHandler(this.saveAsMenu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(175, 6);
            // 
            // printMenu
            // 
            this.printMenu.Name = "printMenu";
            this.printMenu.Size = new System.Drawing.Size(178, 22);
            this.printMenu.Text = "Skriv ut etiketter";
            this.printMenu.Click += new System.EventHandler(this.printMenu_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(175, 6);
            // 
            // closeMenu
            // 
            this.closeMenu.Name = "closeMenu";
            this.closeMenu.Size = new System.Drawing.Size(178, 22);
            this.closeMenu.Text = "Avsluta";
            this.closeMenu.Click += new System.EventHandler(this.closeMenu_Click);
            // 
            // inställningarToolStripMenuItem
            // 
            this.inställningarToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.settingsMenu,
            this.aboutMenu});
            this.inställningarToolStripMenuItem.Name = "inställningarToolStripMenuItem";
            this.inställningarToolStripMenuItem.Size = new System.Drawing.Size(84, 20);
            this.inställningarToolStripMenuItem.Text = "Inställningar";
            // 
            // settingsMenu
            // 
            this.settingsMenu.Name = "settingsMenu";
            this.settingsMenu.Size = new System.Drawing.Size(174, 22);
            this.settingsMenu.Text = "Ändra inställningar";
            this.settingsMenu.Click += new System.EventHandler(this.settingsMenu_Click);
            // 
            // aboutMenu
            // 
            this.aboutMenu.Name = "aboutMenu";
            this.aboutMenu.Size = new System.Drawing.Size(174, 22);
            this.aboutMenu.Text = "Om";
            this.aboutMenu.Click += new System.EventHandler(this.aboutMenu_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.Filter = "Etikett filer|*.ISUlp";
            this.openFileDialog.Title = "Öppna Etikettfil";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.Filter = "Etikett filer|*.ISUlp";
            this.saveFileDialog.Title = "Spara Etikettfil som";
            // 
            // dataGrid
            // 
            this.dataGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colPrintAmount,
            this.colArtNum,
            this.colArtName,
            this.colDescription,
            this.colPrice,
            this.colBarcode});
            this.dataGrid.Location = new System.Drawing.Point(12, 27);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.Size = new System.Drawing.Size(660, 510);
            this.dataGrid.TabIndex = 1;
            this.dataGrid.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGrid_CellEndEdit);
            this.dataGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGrid_DataError);
            this.dataGrid.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGrid_RowHeaderMouseDoubleClick);
            // 
            // colPrintAmount
            // 
            this.colPrintAmount.DataPropertyName = "PrintCopies";
            this.colPrintAmount.HeaderText = "Kopior";
            this.colPrintAmount.Name = "colPrintAmount";
            // 
            // colArtNum
            // 
            this.colArtNum.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colArtNum.DataPropertyName = "ArticleNumber";
            this.colArtNum.HeaderText = "Artikelnummer";
            this.colArtNum.Name = "colArtNum";
            this.colArtNum.ReadOnly = true;
            this.colArtNum.Width = 98;
            // 
            // colArtName
            // 
            this.colArtName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colArtName.DataPropertyName = "Name";
            this.colArtName.HeaderText = "Artikelnamn";
            this.colArtName.MinimumWidth = 100;
            this.colArtName.Name = "colArtName";
            this.colArtName.ReadOnly = true;
            // 
            // colDescription
            // 
            this.colDescription.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.colDescription.DataPropertyName = "Description";
            this.colDescription.HeaderText = "Beskrivning";
            this.colDescription.Name = "colDescription";
            this.colDescription.ReadOnly = true;
            // 
            // colPrice
            // 
            this.colPrice.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colPrice.DataPropertyName = "Price";
            priceCellStyle.Format = "C2";
            priceCellStyle.NullValue = null;
            this.colPrice.DefaultCellStyle = priceCellStyle;
            this.colPrice.HeaderText = "Pris";
            this.colPrice.Name = "colPrice";
            this.colPrice.ReadOnly = true;
            this.colPrice.Width = 49;
            // 
            // colBarcode
            // 
            this.colBarcode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.colBarcode.DataPropertyName = "Barcode";
            this.colBarcode.HeaderText = "Streckkod";
            this.colBarcode.Name = "colBarcode";
            this.colBarcode.ReadOnly = true;
            this.colBarcode.Width = 81;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.centralStatusLabel});
            this.statusStrip1.Location = new System.Drawing.Point(0, 540);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(684, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(48, 17);
            this.toolStripStatusLabel1.Text = "Central:";
            // 
            // centralStatusLabel
            // 
            this.centralStatusLabel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.centralStatusLabel.Name = "centralStatusLabel";
            this.centralStatusLabel.Size = new System.Drawing.Size(621, 17);
            this.centralStatusLabel.Spring = true;
            this.centralStatusLabel.Text = "EJ ANSLUTEN";
            this.centralStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // connectToCentralWorker
            // 
            this.connectToCentralWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.connectToCentralWorker_DoWork);
            this.connectToCentralWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.connectToCentralWorker_RunWorkerCompleted);
            // 
            // loadFileWorker
            // 
            this.loadFileWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.loadFileWorker_DoWork);
            this.loadFileWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.loadFileWorker_RunWorkerCompleted);
            // 
            // printLabelsWorker
            // 
            this.printLabelsWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.printLabelsWorker_DoWork);
            this.printLabelsWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.printLabelsWorker_RunWorkerCompleted);
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 562);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = WindowTitle;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.ResizeEnd += new System.EventHandler(this.MainForm_ResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGrid)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem arkivToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem newMenu;
        private System.Windows.Forms.ToolStripMenuItem openMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem addMenu;
        private System.Windows.Forms.ToolStripMenuItem saveMenu;
        private System.Windows.Forms.ToolStripMenuItem saveAsMenu;
        private System.Windows.Forms.ToolStripMenuItem inställningarToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.SaveFileDialog saveFileDialog;
        private System.Windows.Forms.DataGridView dataGrid;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel centralStatusLabel;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.ComponentModel.BackgroundWorker connectToCentralWorker;
        private System.ComponentModel.BackgroundWorker loadFileWorker;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem closeMenu;
        private System.Windows.Forms.ToolStripMenuItem sökICentralToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem egenArtikelToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrintAmount;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtNum;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn colBarcode;
        private System.Windows.Forms.ToolStripMenuItem deleteMenu;
        private System.Windows.Forms.ToolStripMenuItem taBortMarkeradeArtiklarToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem taBortAllaArtiklarToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem printMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripMenuItem settingsMenu;
        private System.ComponentModel.BackgroundWorker printLabelsWorker;
        private System.Windows.Forms.ToolStripMenuItem aboutMenu;
    }
}
