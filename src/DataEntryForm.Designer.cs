namespace Dradario.Isupos.LabelPrint
{
    partial class DataEntryForm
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
            this.copiesLabel = new System.Windows.Forms.Label();
            this.copiesBox = new System.Windows.Forms.NumericUpDown();
            this.articleNumberLabel = new System.Windows.Forms.Label();
            this.articleNumberBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.nameBox = new System.Windows.Forms.TextBox();
            this.descriptionLabel = new System.Windows.Forms.Label();
            this.descriptionBox = new System.Windows.Forms.TextBox();
            this.groupLabel = new System.Windows.Forms.Label();
            this.groupBox = new System.Windows.Forms.TextBox();
            this.brandLabel = new System.Windows.Forms.Label();
            this.brandBox = new System.Windows.Forms.TextBox();
            this.priceLabel = new System.Windows.Forms.Label();
            this.priceBox = new System.Windows.Forms.NumericUpDown();
            this.locationLabel = new System.Windows.Forms.Label();
            this.locationBox = new System.Windows.Forms.TextBox();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.barcodeBox = new System.Windows.Forms.TextBox();
            this.serialNumberLabel = new System.Windows.Forms.Label();
            this.serialNumberBox = new System.Windows.Forms.TextBox();
            this.supplierArticleNumberLabel = new System.Windows.Forms.Label();
            this.supplierArticleNumberBox = new System.Windows.Forms.TextBox();
            this.attributeLabel = new System.Windows.Forms.Label();
            this.attributeBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.copiesBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceBox)).BeginInit();
            this.SuspendLayout();
            // 
            // copiesLabel
            // 
            this.copiesLabel.AutoSize = true;
            this.copiesLabel.Location = new System.Drawing.Point(12, 15);
            this.copiesLabel.Name = "copiesLabel";
            this.copiesLabel.Text = "Kopior";
            // 
            // copiesBox
            // 
            this.copiesBox.Maximum = new decimal(new int[] { 2147483647, 0, 0, 0 });
            this.copiesBox.Minimum = new decimal(new int[] { -2147483648, 0, 0, -2147483648 });
            this.copiesBox.Location = new System.Drawing.Point(130, 12);
            this.copiesBox.Name = "copiesBox";
            this.copiesBox.Size = new System.Drawing.Size(242, 20);
            this.copiesBox.TabIndex = 0;
            // 
            // articleNumberLabel
            // 
            this.articleNumberLabel.AutoSize = true;
            this.articleNumberLabel.Location = new System.Drawing.Point(12, 41);
            this.articleNumberLabel.Name = "articleNumberLabel";
            this.articleNumberLabel.Text = "Artikelnummer";
            // 
            // articleNumberBox
            // 
            this.articleNumberBox.Location = new System.Drawing.Point(130, 38);
            this.articleNumberBox.Name = "articleNumberBox";
            this.articleNumberBox.Size = new System.Drawing.Size(242, 20);
            this.articleNumberBox.TabIndex = 1;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new System.Drawing.Point(12, 67);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Text = "Artikelnamn";
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(130, 64);
            this.nameBox.Name = "nameBox";
            this.nameBox.Size = new System.Drawing.Size(242, 20);
            this.nameBox.TabIndex = 2;
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSize = true;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 93);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Text = "Beskrivning";
            // 
            // descriptionBox
            // 
            this.descriptionBox.Location = new System.Drawing.Point(130, 90);
            this.descriptionBox.Name = "descriptionBox";
            this.descriptionBox.Size = new System.Drawing.Size(242, 20);
            this.descriptionBox.TabIndex = 3;
            // 
            // groupLabel
            // 
            this.groupLabel.AutoSize = true;
            this.groupLabel.Location = new System.Drawing.Point(12, 119);
            this.groupLabel.Name = "groupLabel";
            this.groupLabel.Text = "Grupp";
            // 
            // groupBox
            // 
            this.groupBox.Location = new System.Drawing.Point(130, 116);
            this.groupBox.Name = "groupBox";
            this.groupBox.Size = new System.Drawing.Size(242, 20);
            this.groupBox.TabIndex = 4;
            // 
            // brandLabel
            // 
            this.brandLabel.AutoSize = true;
            this.brandLabel.Location = new System.Drawing.Point(12, 145);
            this.brandLabel.Name = "brandLabel";
            this.brandLabel.Text = "Varumärke";
            // 
            // brandBox
            // 
            this.brandBox.Location = new System.Drawing.Point(130, 142);
            this.brandBox.Name = "brandBox";
            this.brandBox.Size = new System.Drawing.Size(242, 20);
            this.brandBox.TabIndex = 5;
            // 
            // priceLabel
            // 
            this.priceLabel.AutoSize = true;
            this.priceLabel.Location = new System.Drawing.Point(12, 171);
            this.priceLabel.Name = "priceLabel";
            this.priceLabel.Text = "Pris";
            // 
            // priceBox
            // 
            this.priceBox.DecimalPlaces = 2;
            this.priceBox.Maximum = new decimal(new int[] { 1000000000, 0, 0, 0 });
            this.priceBox.Minimum = new decimal(new int[] { 1000000000, 0, 0, -2147483648 });
            this.priceBox.Location = new System.Drawing.Point(130, 168);
            this.priceBox.Name = "priceBox";
            this.priceBox.Size = new System.Drawing.Size(242, 20);
            this.priceBox.TabIndex = 6;
            // 
            // locationLabel
            // 
            this.locationLabel.AutoSize = true;
            this.locationLabel.Location = new System.Drawing.Point(12, 197);
            this.locationLabel.Name = "locationLabel";
            this.locationLabel.Text = "Plats";
            // 
            // locationBox
            // 
            this.locationBox.Location = new System.Drawing.Point(130, 194);
            this.locationBox.Name = "locationBox";
            this.locationBox.Size = new System.Drawing.Size(242, 20);
            this.locationBox.TabIndex = 7;
            // 
            // barcodeLabel
            // 
            this.barcodeLabel.AutoSize = true;
            this.barcodeLabel.Location = new System.Drawing.Point(12, 223);
            this.barcodeLabel.Name = "barcodeLabel";
            this.barcodeLabel.Text = "Streckkod";
            // 
            // barcodeBox
            // 
            this.barcodeBox.Location = new System.Drawing.Point(130, 220);
            this.barcodeBox.Name = "barcodeBox";
            this.barcodeBox.Size = new System.Drawing.Size(242, 20);
            this.barcodeBox.TabIndex = 8;
            // 
            // serialNumberLabel
            // 
            this.serialNumberLabel.AutoSize = true;
            this.serialNumberLabel.Location = new System.Drawing.Point(12, 249);
            this.serialNumberLabel.Name = "serialNumberLabel";
            this.serialNumberLabel.Text = "Serienummer";
            // 
            // serialNumberBox
            // 
            this.serialNumberBox.Location = new System.Drawing.Point(130, 246);
            this.serialNumberBox.Name = "serialNumberBox";
            this.serialNumberBox.Size = new System.Drawing.Size(242, 20);
            this.serialNumberBox.TabIndex = 9;
            // 
            // supplierArticleNumberLabel
            // 
            this.supplierArticleNumberLabel.AutoSize = true;
            this.supplierArticleNumberLabel.Location = new System.Drawing.Point(12, 275);
            this.supplierArticleNumberLabel.Name = "supplierArticleNumberLabel";
            this.supplierArticleNumberLabel.Text = "Lev. artikelnummer";
            // 
            // supplierArticleNumberBox
            // 
            this.supplierArticleNumberBox.Location = new System.Drawing.Point(130, 272);
            this.supplierArticleNumberBox.Name = "supplierArticleNumberBox";
            this.supplierArticleNumberBox.Size = new System.Drawing.Size(242, 20);
            this.supplierArticleNumberBox.TabIndex = 10;
            // 
            // attributeLabel
            // 
            this.attributeLabel.AutoSize = true;
            this.attributeLabel.Location = new System.Drawing.Point(12, 301);
            this.attributeLabel.Name = "attributeLabel";
            this.attributeLabel.Text = "Attribut";
            // 
            // attributeBox
            // 
            this.attributeBox.Location = new System.Drawing.Point(130, 298);
            this.attributeBox.Name = "attributeBox";
            this.attributeBox.Size = new System.Drawing.Size(242, 20);
            this.attributeBox.TabIndex = 11;
            // 
            // saveButton
            // 
            this.saveButton.Location = new System.Drawing.Point(216, 330);
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(75, 23);
            this.saveButton.TabIndex = 12;
            this.saveButton.Text = "Spara";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(297, 330);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 13;
            this.cancelButton.Text = "Avbryt";
            // 
            // DataEntryForm
            // 
            this.AcceptButton = this.saveButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(384, 365);
            this.Controls.Add(this.copiesLabel);
            this.Controls.Add(this.copiesBox);
            this.Controls.Add(this.articleNumberLabel);
            this.Controls.Add(this.articleNumberBox);
            this.Controls.Add(this.nameLabel);
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.groupLabel);
            this.Controls.Add(this.groupBox);
            this.Controls.Add(this.brandLabel);
            this.Controls.Add(this.brandBox);
            this.Controls.Add(this.priceLabel);
            this.Controls.Add(this.priceBox);
            this.Controls.Add(this.locationLabel);
            this.Controls.Add(this.locationBox);
            this.Controls.Add(this.barcodeLabel);
            this.Controls.Add(this.barcodeBox);
            this.Controls.Add(this.serialNumberLabel);
            this.Controls.Add(this.serialNumberBox);
            this.Controls.Add(this.supplierArticleNumberLabel);
            this.Controls.Add(this.supplierArticleNumberBox);
            this.Controls.Add(this.attributeLabel);
            this.Controls.Add(this.attributeBox);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DataEntryForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Artikel";
            ((System.ComponentModel.ISupportInitialize)(this.copiesBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.priceBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label copiesLabel;
        private System.Windows.Forms.NumericUpDown copiesBox;
        private System.Windows.Forms.Label articleNumberLabel;
        private System.Windows.Forms.TextBox articleNumberBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.TextBox nameBox;
        private System.Windows.Forms.Label descriptionLabel;
        private System.Windows.Forms.TextBox descriptionBox;
        private System.Windows.Forms.Label groupLabel;
        private System.Windows.Forms.TextBox groupBox;
        private System.Windows.Forms.Label brandLabel;
        private System.Windows.Forms.TextBox brandBox;
        private System.Windows.Forms.Label priceLabel;
        private System.Windows.Forms.NumericUpDown priceBox;
        private System.Windows.Forms.Label locationLabel;
        private System.Windows.Forms.TextBox locationBox;
        private System.Windows.Forms.Label barcodeLabel;
        private System.Windows.Forms.TextBox barcodeBox;
        private System.Windows.Forms.Label serialNumberLabel;
        private System.Windows.Forms.TextBox serialNumberBox;
        private System.Windows.Forms.Label supplierArticleNumberLabel;
        private System.Windows.Forms.TextBox supplierArticleNumberBox;
        private System.Windows.Forms.Label attributeLabel;
        private System.Windows.Forms.TextBox attributeBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
