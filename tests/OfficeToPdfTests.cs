/*
 * Tests the Office-to-PDF jobs of Form1 end to end. Each test builds inputs in a folder from
 * Ui.NewFolder, either with NPOI or by copying fixtures, and runs a job on them. It then reads
 * back the written PDFs and checks their page text, the form's labels and the progress bar.
 * WriteWord and WriteWorkbook make the generated inputs. The folder test also runs the
 * PDF-to-PowerPoint job first to produce its .pptx input.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.UserModel;
using Xunit;

namespace PDFCovert.Tests
{
    public class OfficeToPdfTests
    {
        /// <summary>
        /// Each argument becomes one paragraph holding a single run. The file is always Office Open
        /// XML, whatever extension the path has.
        /// </summary>
        private static void WriteWord(string path, params string[] paragraphs)
        {
            XWPFDocument doc = new XWPFDocument();
            foreach (string paragraph in paragraphs)
            {
                doc.CreateParagraph().CreateRun().SetText(paragraph);
            }
            using (FileStream stream = File.Create(path))
            {
                doc.Write(stream);
            }
        }

        /// <summary>
        /// Adds two sheets to whichever workbook is passed in, so one helper yields both the HSSF
        /// .xls and the XSSF .xlsx with the same content. Sheet one holds "first sheet" in A1, and
        /// sheet two holds "second" and the number 42 in A1 and B1.
        /// </summary>
        private static void WriteWorkbook(string path, IWorkbook workbook)
        {
            workbook.CreateSheet().CreateRow(0).CreateCell(0).SetCellValue("first sheet");
            IRow row = workbook.CreateSheet().CreateRow(0);
            row.CreateCell(0).SetCellValue("second");
            row.CreateCell(1).SetCellValue(42);
            using (FileStream stream = File.Create(path))
            {
                workbook.Write(stream);
            }
        }

        [Fact]
        public void OneWordFileIsConvertedBesideIt()
        {
            string folder = Ui.NewFolder();
            WriteWord(Path.Combine(folder, "a.docx"), "first paragraph", "second paragraph");
            Form1 form = new Form1();
            Ui.RunWithFile(form.doconverttopdf, Path.Combine(folder, "a.docx"));
            Assert.Equal("转换完成，文件路径:" + Path.Combine(folder, "a.pdf"), Ui.Find(form, "label3").Text);
            // The expected array has one entry, a single page, with both paragraphs run together
            // and no separator between them.
            Assert.Equal(new[] { "first paragraphsecond paragraph" }, Ui.Pages(Path.Combine(folder, "a.pdf")));
        }

        // One file of each kind and a broken .docx: six PDFs, a sheet or slide a page.
        [Fact]
        public void FolderOfOfficeFilesIsConvertedIntoPdfSubfolder()
        {
            string folder = Ui.NewFolder();
            // The binary Word and PowerPoint inputs come from fixture files, the only inputs not
            // built inside the test.
            File.Copy("fixtures/legacy.doc", Path.Combine(folder, "w1.doc"));
            WriteWord(Path.Combine(folder, "w2.docx"), "new word");
            WriteWorkbook(Path.Combine(folder, "x1.xls"), new HSSFWorkbook());
            WriteWorkbook(Path.Combine(folder, "x2.xlsx"), new XSSFWorkbook());
            File.Copy("fixtures/legacy.ppt", Path.Combine(folder, "p1.ppt"));
            Ui.WritePdf(Path.Combine(folder, "slides.pdf"), "new slide one", "new slide two");
            Form1 pdfToPpt = new Form1();
            // The .pptx input is made by the PDF-to-PowerPoint job, then renamed, and its source
            // PDF is deleted. This leaves only Office files and broken.docx for the folder batch.
            Ui.RunWithFile(pdfToPpt.dopdftoppt, Path.Combine(folder, "slides.pdf"));
            File.Move(Path.Combine(folder, "slides.pptx"), Path.Combine(folder, "p2.pptx"));
            File.Delete(Path.Combine(folder, "slides.pdf"));
            // This is a text file under a .docx name. Its conversion must fail without stopping
            // the batch, and no broken.pdf may appear.
            File.WriteAllText(Path.Combine(folder, "broken.docx"), "not a document");
            Form1 form = new Form1();
            Ui.RunWithFolder(form.doconvertpdfs, folder);
            string output = Path.Combine(folder, "pdf");
            Assert.Equal(new[] { "p1.pdf", "p2.pdf", "w1.pdf", "w2.pdf", "x1.pdf", "x2.pdf" }, Directory.GetFiles(output).Select(Path.GetFileName).OrderBy(name => name));
            Assert.Equal(new[] { "Legacy word first lineLegacy word second line" }, Ui.Pages(Path.Combine(output, "w1.pdf")));
            Assert.Equal(new[] { "new word" }, Ui.Pages(Path.Combine(output, "w2.pdf")));
            // "second 42" is the second sheet's row with its two cells joined by a space, and each
            // sheet lands on its own page.
            Assert.Equal(new[] { "first sheet", "second 42" }, Ui.Pages(Path.Combine(output, "x1.pdf")));
            Assert.Equal(new[] { "first sheet", "second 42" }, Ui.Pages(Path.Combine(output, "x2.pdf")));
            Assert.Equal(new[] { "Legacy slide one", "Legacy slide two" }, Ui.Pages(Path.Combine(output, "p1.pdf")));
            Assert.Equal(new[] { "new slide one", "new slide two" }, Ui.Pages(Path.Combine(output, "p2.pdf")).Select(page => page.Trim()));
            // The finish message in label4 reports an error and names the output folder with
            // backslashes. progressBar1 must stand at 6, one step for each converted file, with
            // the broken file not counted.
            Assert.Equal("转换结束,有文件发生错误,文件存放在:" + folder + "\\pdf\\", Ui.Find(form, "label4").Text);
            Assert.Equal(6, ((ProgressBar)Ui.Find(form, "progressBar1")).Value);
        }
    }
}
