/*
 * Runs printing end to end and measures label layout. The first two tests print from the menu with
 * a printer and template set in the settings. On the LabelPDF queue each row with copies turns
 * into a PDF in the user's PDF folder, which is read back with pdftotext; a printer named Saknas
 * brings up an error box instead. The other tests build a LabelDocument from a short template XML
 * string and check the height PrintPreview returns, so rows, texts, fonts and barcodes are judged
 * by the space they take.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;
using Dradario.Isupos.LabelPrint;
using Xunit;

namespace LabelPrint.Tests
{
    public class PrintTests
    {
        [Fact]
        public void PrintMenuPrintsEveryArticleOnTheChosenPrinter()
        {
            Ui.InstallTemplates();
            string dir = Ui.TempDir();
            // The print menu will use the LabelPDF printer and the Standard template.
            Ui.UseCentral(dir, "selectedPrinter", "LabelPDF", "selectedTemplate", "Standard");
            string list = Ui.ListFile(dir, "list.ISUlp", Ui.Entry("A1", "Socker", 2), Ui.Entry("B2", "Te", 1), Ui.Entry("C3", "Salt", 0));
            string pdfDir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string[] before = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir) : new string[0];

            using (MainForm main = Ui.Start(list))
            {
                Ui.Click(main, "printMenu");
                // All three rows count, C3 with 0 copies among them.
                Assert.Equal(3, main.ArticlesToPrint);
                Assert.Equal(3, main.PrintedArticles);
            }

            // One print job a row with copies; the queue writes each as a PDF.
            string[] printed = null;
            string text = "";
            // The lambda lists the PDFs that are new since the test began and reports whether both
            // Socker and Te appear in their text; the PDFs may come only after the window is
            // closed.
            Ui.Pump(() =>
            {
                printed = Directory.Exists(pdfDir) ? Directory.GetFiles(pdfDir).Except(before).ToArray() : new string[0];
                text = string.Concat(printed.Select(PdfText));
                return text.Contains("Socker") && text.Contains("Te");
            });
            Assert.Equal(2, printed.Length);
            // C3 has 0 copies, so no PDF holds Salt.
            Assert.DoesNotContain("Salt", text);
        }

        [Fact]
        public void FailedPrintIsReported()
        {
            Ui.InstallTemplates();
            string dir = Ui.TempDir();
            Ui.UseCentral(dir, "selectedPrinter", "Saknas", "selectedTemplate", "Standard");
            using (MainForm main = Ui.Start(Ui.ListFile(dir, "list.ISUlp", Ui.Entry("A1", "Socker"))))
            {
                string caption = null;
                Ui.WhenShown<System.Windows.Forms.Form>(box => { caption = box.Text; box.Close(); });
                Ui.Click(main, "printMenu");
                Ui.Pump(() => caption != null);
                Assert.Equal("Fel vid utskrift", caption);
            }
        }

        private static string PdfText(string pdf)
        {
            // pdftotext, given - as its output name, writes the text to standard output, which is
            // read here to the end.
            var start = new ProcessStartInfo("pdftotext", "\"" + pdf + "\" -") { RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false };
            using (Process process = Process.Start(start))
                return process.StandardOutput.ReadToEnd();
        }

        private static LabelDocument Label(string templateXml, string barcode = "")
        {
            var template = new XmlDocument();
            template.LoadXml(templateXml);
            var label = new LabelDocument("LabelPDF", template, "Label");
            // Barcode always gets a value, empty unless one is given; the last barcode test
            // removes it to try the missing case.
            label.Fields["Barcode"] = barcode;
            return label;
        }

        private static float Preview(LabelDocument label)
        {
            using (var bitmap = new Bitmap(400, 400))
            using (Graphics g = Graphics.FromImage(bitmap))
                return label.PrintPreview(g);
        }

        private static float Preview(string elements, string barcode = "", params object[] fields)
        {
            // The elements go into a template with a print area 60 wide. Fields come as name and
            // value pairs, so Preview(x, "", "Price", 20m) sets Price to 20.
            LabelDocument label = Label("<template><printarea width=\"60\"/><elements><label>" + elements + "</label></elements></template>", barcode);
            for (int i = 0; i < fields.Length; i += 2)
                label.Fields[(string)fields[i]] = fields[i + 1];
            return Preview(label);
        }

        private static float LineHeight()
        {
            return Preview("<text>x</text>");
        }

        [Fact]
        public void TemplateWithoutTemplateOrElementsIsRefused()
        {
            Assert.Contains("Template node is missing", Assert.Throws<Exception>(() => Preview(Label("<label><elements/></label>"))).Message);
            Assert.Contains("No elements defined", Assert.Throws<Exception>(() => Preview(Label("<template><text/></template>"))).Message);
        }

        [Fact]
        public void RowConditionsCompareDecimalsAndStrings()
        {
            // A row is 7.5 high when its condition holds and takes no space when it fails, so the
            // height alone shows the outcome.
            const string row = "<row iffield=\"{0}\" ifoperation=\"{1}\" ifvalue=\"{2}\" height=\"7.5\"><cell>x</cell></row>";
            Func<string, string, string, object, float> height = (op, value, field, fieldValue) => Preview(string.Format(row, field, op, value), "", field, fieldValue);

            // Decimals compare as numbers: 20 > 10 shows the row, 5 > 10 hides it, 5 <= 5 shows it
            // and 5 != 5 hides it.
            Assert.Equal(7.5f, height("gt", "10", "Price", 20m));
            Assert.Equal(0f, height("gt", "10", "Price", 5m));
            Assert.Equal(7.5f, height("le", "5", "Price", 5m));
            Assert.Equal(0f, height("ne", "5", "Price", 5m));
            Assert.Equal(7.5f, height("eq", "Kampanj", "Group", "Kampanj"));
            Assert.Equal(0f, height("eq", "Kampanj", "Group", "Ordinarie"));
            // Strings know only eq and ne; a missing field hides the row.
            Assert.Equal(0f, height("gt", "A", "Group", "B"));
            Assert.Equal(0f, height("eq", "1", "Missing", null));
        }

        [Fact]
        public void TextsAndFieldsFollowTheirAttributes()
        {
            float line = LineHeight();
            Assert.True(line > 0);
            // An empty field with empty="ignore" takes no line. Without that attribute the empty
            // text still takes one, so there are two lines in all.
            Assert.Equal(line, Preview("<text field=\"ArticleDescription\" empty=\"ignore\"/><text>x</text>", "", "ArticleDescription", ""));
            Assert.Equal(2 * line, Preview("<text field=\"ArticleDescription\"/><text>x</text>", "", "ArticleDescription", ""));

            LabelDocument label = Label("<template><elements><label><setfield name=\"price\" field1=\"Price\" field2=\"Unit\" stringformat=\"{0:0.00} kr/{1}\"/><setfield name=\"plain\">fast</setfield></label></elements></template>");
            label.Fields["Price"] = 12.5m;
            label.Fields["Unit"] = "st";
            Preview(label);
            // Each setfield is stored as rt_ plus its name. field1 and field2 fill {0} and {1} of
            // stringformat, and plain element text is stored as it is.
            Assert.Equal(string.Format("{0:0.00} kr/st", 12.5m), label.Fields["rt_price"]);
            Assert.Equal("fast", label.Fields["rt_plain"]);

            // A defaultfont among the elements sets the font of the cells that follow, as of texts.
            const string fonts = "<template><defaultfont fontsize=\"9\"/><elements><label><defaultfont fontsize=\"20\"/>{0}</label></elements></template>";
            float text = Preview(Label(string.Format(fonts, "<text>x</text>")));
            // Text at font size 20 is taller than a line from a template with no defaultfont.
            Assert.True(text > line);
            // The cell takes exactly the text's height, so it too got the size 20 font.
            Assert.Equal(text, Preview(Label(string.Format(fonts, "<row><cell>x</cell></row>"))));
        }

        [Fact]
        public void BarcodeAddsItsHeightAndAnEmptyBarcodeNone()
        {
            float barcode = Preview("<barcode height=\"10\"/>", "12345678");
            // A barcode 10 high adds about 10; the range allows for rounding.
            Assert.InRange(barcode, 9.5f, 10.1f);
            Assert.Equal(0f, Preview("<barcode height=\"10\"/>", ""));
            Assert.InRange(Preview("<row><cell field=\"Barcode\" height=\"10\"/></row>", "12345678"), 9.5f, 10.1f);
            // Text that EAN-13 cannot encode adds nothing rather than failing the preview, and so
            // does a Barcode field that is missing.
            Assert.Equal(0f, Preview("<barcode type=\"ean13\" height=\"10\"/>", "not digits"));
            LabelDocument noBarcode = Label("<template><elements><label><barcode/><row><cell field=\"Barcode\"/></row></label></elements></template>");
            noBarcode.Fields.Remove("Barcode");
            Assert.Equal(0f, Preview(noBarcode));
        }
    }
}
