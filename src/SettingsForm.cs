/*
 * Lets the user view and change the Central address, user, password, printer and label template
 * held in SettingsDb. The caller sets SettingsDb and MyParent and then calls LoadData, which fills
 * both lists before picking the stored values so that those values can match an item.
 * saveButton_Click writes all five back under the same keys, has the parent reconnect and closes
 * the form.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Dradario.Isupos.LabelPrint
{
    public partial class SettingsForm : Form
    {
        public MainForm MyParent { get; set; }

        public SettingsFile SettingsDb { get; set; }

        public SettingsForm()
        {
            InitializeComponent();
        }

        public void LoadData()
        {
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                this.printerBox.Items.Add(printer);
            }
            // Templates are chosen by name; printMenu_Click turns the name back into
            // Templates\<name>.xml beside the program.
            foreach (string template in Directory.GetFiles(Path.Combine(Application.StartupPath, "Templates"), "*.xml"))
            {
                this.templateBox.Items.Add(Path.GetFileNameWithoutExtension(template));
            }

            this.urlBox.Text = this.GetSetting("centralURL");
            this.userBox.Text = this.GetSetting("centralUser");
            this.passwordBox.Text = this.GetSetting("centralPass");
            // A stored name that is not in the list, or an empty one, leaves nothing selected;
            // Text is then empty, so an empty string is what saveButton_Click writes back.
            this.printerBox.SelectedItem = this.GetSetting("selectedPrinter");
            this.templateBox.SelectedItem = this.GetSetting("selectedTemplate");
        }

        private string GetSetting(string key)
        {
            // A key that was never saved reads as empty.
            return this.SettingsDb.ContainsKey(key) ? this.SettingsDb[key] : "";
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            this.SettingsDb["centralURL"] = this.urlBox.Text;
            this.SettingsDb["centralUser"] = this.userBox.Text;
            this.SettingsDb["centralPass"] = this.passwordBox.Text;
            this.SettingsDb["selectedPrinter"] = this.printerBox.Text;
            this.SettingsDb["selectedTemplate"] = this.templateBox.Text;
            // A new Central address takes effect at once.
            this.MyParent.ConnectToCentral();
            this.Close();
        }
    }
}
