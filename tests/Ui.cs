using System;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

namespace PDFCovert.Tests
{
    // Runs a Form1 job on an STA thread as its button does, and answers its dialog as a person
    // would, with xdotool on the X display that the tests run under.
    public static class Ui
    {
        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pdfcovert-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static Control Find(Form1 form, string name)
        {
            return form.Controls.Find(name, true)[0];
        }

        public static ThreadStart Job(Form1 form, string name)
        {
            return (ThreadStart)Delegate.CreateDelegate(typeof(ThreadStart), form, name);
        }

        // The open-file dialog: the full path typed into its File name box, then Return.
        public static void RunWithFile(ThreadStart job, string path)
        {
            Run(job, "search --sync --onlyvisible --name \"^File name:$\"", "type --delay 20 " + path, "key Return");
        }

        // The folder dialog: its tree's root, Desktop, is the folder; that node is clicked, then OK.
        public static void RunWithFolder(ThreadStart job, string folder)
        {
            Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", folder);
            Run(job, "search --sync --onlyvisible --name \"^Browse For Folder$\" mousemove --window %1 80 70 click 1", "key Return");
        }

        private static void Run(ThreadStart job, params string[] answers)
        {
            Thread thread = new Thread(job);
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            foreach (string answer in answers)
            {
                Thread.Sleep(1000);
                Process xdotool = Process.Start(new ProcessStartInfo("xdotool", answer) { UseShellExecute = false, RedirectStandardOutput = true });
                Assert.True(xdotool.WaitForExit(20000), "no dialog to answer");
            }
            Assert.True(thread.Join(60000), "the job did not end");
        }

        public static void WritePdf(string path, params string[] pages)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (string text in pages)
            {
                builder.AddPage(PageSize.A4).AddText(text, 12, new PdfPoint(50, 700), font);
            }
            File.WriteAllBytes(path, builder.Build());
        }

        // The text of a file the jobs write, a page, sheet or slide an entry; a Word file has one.
        public static string[] Pages(string path)
        {
            using (FileStream stream = File.OpenRead(path))
            {
                if (path.EndsWith(".pdf"))
                {
                    using (PdfDocument pdf = PdfDocument.Open(stream))
                    {
                        return pdf.GetPages().Select(page => page.Text).ToArray();
                    }
                }
                if (path.EndsWith(".doc"))
                {
                    return new[] { string.Join("\n", new XWPFDocument(stream).Paragraphs.Select(p => p.Text)) };
                }
                if (path.EndsWith(".xls"))
                {
                    HSSFWorkbook workbook = new HSSFWorkbook(stream);
                    return Enumerable.Range(0, workbook.NumberOfSheets).Select(i => string.Join("\n", workbook.GetSheetAt(i).Cast<IRow>().Select(row => row.GetCell(0).StringCellValue))).ToArray();
                }
                ZipArchive zip = new ZipArchive(stream);
                return zip.Entries.Where(e => e.FullName.StartsWith("ppt/slides/slide")).OrderBy(e => e.FullName).Select(e => new StreamReader(e.Open()).ReadToEnd()).ToArray();
            }
        }
    }
}
