using System;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PDFCovert.Tests
{
    public class PrintTests
    {
        // The printer is CUPS's cups-pdf queue, which writes each job as a PDF into ~/PDF.
        [Fact]
        public void FolderOfPdfsIsPrintedToTheChosenPrinter()
        {
            string folder = Ui.NewFolder();
            Ui.WritePdf(Path.Combine(folder, "a.pdf"), "alpha printed page");
            Ui.WritePdf(Path.Combine(folder, "b.pdf"), "beta printed page");
            string printed = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
            string[] before = Directory.Exists(printed) ? Directory.GetFiles(printed) : new string[0];
            Form1 form = new Form1();
            // As Form1_Load does behind the licence registration.
            ListBox printers = (ListBox)Ui.Find(form, "listBox1");
            foreach (string printer in PrinterSettings.InstalledPrinters)
            {
                printers.Items.Add(printer);
            }
            printers.SelectedItem = new PrintDocument().PrinterSettings.PrinterName;
            Ui.RunWithFolder(form.doprint, folder);
            Assert.Equal("打印完成", Ui.Find(form, "label5").Text);
            Assert.Equal(2, ((ProgressBar)Ui.Find(form, "progressBar1")).Value);
            string[] texts = new string[0];
            for (int i = 0; i < 60 && texts.Length < 2; i++)
            {
                Thread.Sleep(500);
                try
                {
                    texts = Directory.GetFiles(printed).Except(before).Select(file => string.Join("", Ui.Pages(file))).ToArray();
                }
                catch (Exception)
                {
                    // The folder is not there yet, or a printed file is still being written.
                }
            }
            Assert.Equal(new[] { "alphaprintedpage", "betaprintedpage" }, texts.Select(text => text.Replace(" ", "")).OrderBy(text => text));
        }

        // With no printer chosen in the list, no file is printed, and the finish message says so.
        [Fact]
        public void PrintingWithNoPrinterChosenTellsOfTheError()
        {
            string folder = Ui.NewFolder();
            Ui.WritePdf(Path.Combine(folder, "a.pdf"), "alpha printed page");
            Form1 form = new Form1();
            Ui.RunWithFolder(form.doprint, folder);
            Assert.Equal("打印结束,有文件发生错误", Ui.Find(form, "label5").Text);
            Assert.Equal(0, ((ProgressBar)Ui.Find(form, "progressBar1")).Value);
        }
    }
}
