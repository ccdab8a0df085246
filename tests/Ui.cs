using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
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

        public static string Label(Form1 form, string name)
        {
            return form.Controls.Find(name, true)[0].Text;
        }

        // The open-file dialog: the full path typed into its File name box, then Return.
        public static void RunWithFile(ThreadStart job, string path)
        {
            Run(job, "search --sync --onlyvisible --name \"^File name:$\"", "type --delay 20 " + path, "key Return");
        }

        // The folder dialog: its tree's root, Desktop, is the folder; that node is selected, then OK.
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
                Process xdotool = Process.Start(new ProcessStartInfo("xdotool", answer) { UseShellExecute = false });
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

        public static string[] PdfPages(string path)
        {
            using (PdfDocument pdf = PdfDocument.Open(path))
            {
                return pdf.GetPages().Select(page => page.Text).ToArray();
            }
        }
    }
}
