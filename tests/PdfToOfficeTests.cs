using System.IO;
using Xunit;

namespace PDFCovert.Tests
{
    public class PdfToOfficeTests
    {
        [Fact]
        public void OnePdfToWord()
        {
            string folder = Ui.NewFolder();
            Ui.WritePdf(Path.Combine(folder, "a.pdf"), "alpha page one", "beta page two");
            Form1 form = new Form1();
            Ui.RunWithFile(form.dopdftoword, Path.Combine(folder, "a.pdf"));
            Assert.Equal("转换完成，文件路径:" + Path.Combine(folder, "a.doc"), Ui.Label(form, "label3"));
        }

        [Fact]
        public void FolderOfPdfsToWord()
        {
            string folder = Ui.NewFolder();
            Ui.WritePdf(Path.Combine(folder, "a.pdf"), "alpha page one", "beta page two");
            Form1 form = new Form1();
            Ui.RunWithFolder(form.dopdfstowords, folder);
            Assert.Equal("转换全部完成,文件存放在:" + folder + "\\word\\", Ui.Label(form, "label4"));
        }
    }
}
