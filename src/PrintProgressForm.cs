/*
 * Shows label-print progress by polling MainForm's printed and total counters every 200 ms, and
 * lets the user request an abort through MainForm's shared flag. StartUpdate has to run before the
 * timer ticks, because ShowProgress reads the main form it stores.
 */
using System;
using System.Windows.Forms;

namespace Dradario.Isupos.LabelPrint
{
    public partial class PrintProgressForm : Form
    {
        private MainForm mainForm;

        public PrintProgressForm()
        {
            InitializeComponent();
        }

        public void StartUpdate(MainForm mainForm)
        {
            this.mainForm = mainForm;
            // Clears any earlier abort request so a new run starts unstopped.
            this.mainForm.AbortPrint = false;
            this.progressBar.Maximum = mainForm.ArticlesToPrint;
            this.ShowProgress();
            this.updateTimer.Start();
        }

        /// <summary>
        /// Closing the dialog ends the ShowDialog in printMenu_Click.
        /// </summary>
        public void StopUpdate()
        {
            this.updateTimer.Stop();
            this.Close();
        }

        private void ShowProgress()
        {
            // The bar's Value must stay between 0 and the Maximum set from ArticlesToPrint, or the
            // setter throws.
            this.progressBar.Value = this.mainForm.PrintedArticles;
            this.progressLabel.Text = string.Format("Skriver ut etikett {0} av {1}", this.mainForm.PrintedArticles, this.mainForm.ArticlesToPrint);
        }

        private void updateTimer_Tick(object sender, EventArgs e)
        {
            this.ShowProgress();
        }

        private void abortButton_Click(object sender, EventArgs e)
        {
            // The print worker reads this between copies.
            this.mainForm.AbortPrint = true;
        }
    }
}
