/*
 * Tests the PDF-to-Office jobs of Form1. Each theory row names a job method, looked up through
 * Ui.Job, together with the extension its output takes. A one-file run must put its output beside
 * the PDF and a folder run must put its outputs into a named subfolder. A broken PDF must give the
 * error text. The pages read back from each output are joined with form feeds and only searched
 * for phrases, so layout and line order are not checked.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PDFCovert.Tests
{
    public class PdfToOfficeTests
    {
        /// <summary>
        /// Word output carries the .doc extension and Excel output the .xls extension.
        /// </summary>
        [Theory]
        [InlineData("dopdftoword", ".doc")]
        [InlineData("dopdftoexcel", ".xls")]
        [InlineData("dopdftoppt", ".pptx")]
        public void OnePdfIsConvertedBesideIt(string job, string extension)
        {
            string folder = Ui.NewFolder();
            Ui.WritePdf(Path.Combine(folder, "a.pdf"), "alpha page one", "beta page two");
            Form1 form = new Form1();
            Ui.RunWithFile(Ui.Job(form, job), Path.Combine(folder, "a.pdf"));
            Assert.Equal("转换完成，文件路径:" + Path.Combine(folder, "a" + extension), Ui.Find(form, "label3").Text);
            string text = string.Join("\f", Ui.Pages(Path.Combine(folder, "a" + extension)));
            Assert.Contains("alpha page one", text);
            Assert.Contains("beta page two", text);
        }

        [Fact]
        public void BrokenPdfShowsTheErrorMessage()
        {
            string folder = Ui.NewFolder();
            File.WriteAllText(Path.Combine(folder, "bad.pdf"), "not a pdf");
            Form1 form = new Form1();
            Ui.RunWithFile(form.dopdftoword, Path.Combine(folder, "bad.pdf"));
            // A file that is not a PDF must leave the error text in label3 instead of the
            // completion message.
            Assert.Equal("发生错误，可能不支持该文档", Ui.Find(form, "label3").Text);
        }

        // A broken PDF among two good ones: the good two are converted, the batch goes on, and
        // the finish message tells of the error.
        [Theory]
        [InlineData("dopdfstowords", "word", ".doc")]
        [InlineData("dopdfstoexcels", "excel", ".xls")]
        [InlineData("dopdfstoppts", "ppt", ".pptx")]
        public void FolderOfPdfsIsConvertedIntoASubfolder(string job, string subfolder, string extension)
        {
            string folder = Ui.NewFolder();
            Ui.WritePdf(Path.Combine(folder, "a.pdf"), "alpha page one", "beta page two");
            Ui.WritePdf(Path.Combine(folder, "b.pdf"), "gamma page one");
            // c.pdf is broken: only a and b may appear in the output folder, and progressBar1 must
            // end at 2, so the broken file takes no step.
            File.WriteAllText(Path.Combine(folder, "c.pdf"), "not a pdf");
            Form1 form = new Form1();
            Ui.RunWithFolder(Ui.Job(form, job), folder);
            string output = Path.Combine(folder, subfolder);
            Assert.Equal(new[] { "a" + extension, "b" + extension }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name));
            // The texts of both outputs are concatenated, so each phrase only has to appear
            // somewhere in either file.
            string text = string.Join("\f", Ui.Pages(Path.Combine(output, "a" + extension))) + string.Join("\f", Ui.Pages(Path.Combine(output, "b" + extension)));
            Assert.Contains("alpha page one", text);
            Assert.Contains("beta page two", text);
            Assert.Contains("gamma page one", text);
            Assert.Equal("转换结束,有文件发生错误,文件存放在:" + folder + "\\" + subfolder + "\\", Ui.Find(form, "label4").Text);
            Assert.Equal(2, ((ProgressBar)Ui.Find(form, "progressBar1")).Value);
        }
    }
}
