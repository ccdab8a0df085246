// Stand-in for Aspose.Words (Document), Aspose.Cells (Workbook) and Aspose.Slides
// (Presentation, Export.SaveFormat): each reads its file's text with NPOI, or from the file's
// own parts, and saves it as a PDF through PdfText.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;

namespace Aspose
{
    // Writes text as a PDF with a Standard 14 font: line after line on A4 pages, each section
    // (a document, a sheet, a slide) starting a page. That font holds WinAnsi text only, and any
    // other character makes the save throw.
    internal static class PdfText
    {
        public static void Save(string filename, List<List<string>> sections)
        {
            PdfDocumentBuilder builder = new PdfDocumentBuilder();
            PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
            foreach (List<string> lines in sections)
            {
                PdfPageBuilder page = builder.AddPage(PageSize.A4);
                double y = 800;
                foreach (string line in lines.SelectMany(Wrap))
                {
                    if (y < 40)
                    {
                        page = builder.AddPage(PageSize.A4);
                        y = 800;
                    }
                    page.AddText(line, 10, new PdfPoint(40, y), font);
                    y -= 14;
                }
            }
            File.WriteAllBytes(filename, builder.Build());
        }

        // Breaks a line at spaces into pieces of at most 95 characters, about the page's width;
        // a tab, which the font does not hold, becomes a space.
        private static IEnumerable<string> Wrap(string line)
        {
            return Regex.Matches(line.Replace('\t', ' '), ".{1,95}(\\s|$)|\\S{95}|^$").Cast<Match>().Select(m => m.Value.TrimEnd());
        }
    }

    // Shared by the readers: a stream of a compound file, and whether a file is a zip package.
    internal static class OfficeFile
    {
        public static byte[] ReadStream(POIFSFileSystem fs, string name)
        {
            byte[] data = new byte[((DocumentEntry)fs.Root.GetEntry(name)).Size];
            fs.CreateDocumentInputStream(name).Read(data, 0, data.Length);
            return data;
        }

        public static bool IsZip(byte[] data)
        {
            return data.Length > 1 && data[0] == 'P' && data[1] == 'K';
        }
    }
}

namespace Aspose.Words
{
    public enum SaveFormat
    {
        Pdf
    }

    public class Document
    {
        private List<string> paragraphs = new List<string>();

        // A .docx, or a .doc holding Office Open XML, through XWPF; a Word 97-2003 .doc from
        // the piece table of its compound file.
        public Document(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            if (OfficeFile.IsZip(data))
            {
                foreach (XWPFParagraph paragraph in new XWPFDocument(new MemoryStream(data)).Paragraphs)
                {
                    paragraphs.Add(paragraph.Text);
                }
            }
            else
            {
                POIFSFileSystem fs = new POIFSFileSystem(new MemoryStream(data));
                byte[] word = OfficeFile.ReadStream(fs, "WordDocument");
                byte[] table = OfficeFile.ReadStream(fs, (BitConverter.ToUInt16(word, 0x0A) & 0x0200) != 0 ? "1Table" : "0Table");
                // The Clx at fcClx: Prc entries (0x01), then the Pcdt (0x02) holding the piece table.
                int pos = BitConverter.ToInt32(word, 0x01A2);
                while (table[pos] == 1)
                {
                    pos += 3 + BitConverter.ToInt16(table, pos + 1);
                }
                int count = (BitConverter.ToInt32(table, pos + 1) - 4) / 12;
                int cps = pos + 5;
                int pieces = cps + (count + 1) * 4;
                StringBuilder text = new StringBuilder();
                for (int i = 0; i < count; i++)
                {
                    int length = BitConverter.ToInt32(table, cps + i * 4 + 4) - BitConverter.ToInt32(table, cps + i * 4);
                    int fc = BitConverter.ToInt32(table, pieces + i * 8 + 2);
                    if ((fc & 0x40000000) != 0)
                    {
                        text.Append(Encoding.GetEncoding(1252).GetString(word, (fc & 0x3FFFFFFF) / 2, length));
                    }
                    else
                    {
                        text.Append(Encoding.Unicode.GetString(word, fc, length * 2));
                    }
                }
                // The main text is the first ccpText characters; paragraphs, cells and pages end
                // with \r, \a and \f, and other control characters mark fields and objects.
                string body = text.ToString(0, Math.Min(BitConverter.ToInt32(word, 0x4C), text.Length));
                foreach (string paragraph in body.Split('\r', '\a', '\f', '\v'))
                {
                    paragraphs.Add(Regex.Replace(paragraph, "[\\x00-\\x1F]", ""));
                }
            }
        }

        public void Save(string filename, SaveFormat format)
        {
            PdfText.Save(filename, new List<List<string>> { paragraphs });
        }
    }
}

namespace Aspose.Cells
{
    public enum SaveFormat
    {
        Pdf
    }

    public class Workbook
    {
        private List<List<string>> sheets = new List<List<string>>();

        // Every sheet's rows, a line a row with its cells' text, .xls and .xlsx alike.
        public Workbook(string filename)
        {
            DataFormatter formatter = new DataFormatter();
            using (FileStream stream = File.OpenRead(filename))
            {
                IWorkbook workbook = WorkbookFactory.Create(stream);
                for (int i = 0; i < workbook.NumberOfSheets; i++)
                {
                    List<string> rows = new List<string>();
                    foreach (IRow row in workbook.GetSheetAt(i))
                    {
                        rows.Add(string.Join(" ", row.Select(cell => formatter.FormatCellValue(cell))));
                    }
                    sheets.Add(rows);
                }
            }
        }

        public void Save(string filename, SaveFormat format)
        {
            PdfText.Save(filename, sheets);
        }
    }
}

namespace Aspose.Slides
{
    public class Presentation
    {
        private List<List<string>> slides = new List<List<string>>();

        // A .pptx from its slide parts, a paragraph a line; a PowerPoint 97-2003 .ppt from the
        // text atoms of its "PowerPoint Document" stream.
        public Presentation(string filename)
        {
            byte[] data = File.ReadAllBytes(filename);
            if (OfficeFile.IsZip(data))
            {
                XNamespace a = "http://schemas.openxmlformats.org/drawingml/2006/main";
                using (ZipArchive zip = new ZipArchive(new MemoryStream(data)))
                {
                    foreach (ZipArchiveEntry entry in zip.Entries.Where(e => Regex.IsMatch(e.FullName, "^ppt/slides/slide\\d+\\.xml$")).OrderBy(e => int.Parse(Regex.Match(e.FullName, "\\d+").Value)))
                    {
                        XDocument slide = XDocument.Load(entry.Open());
                        slides.Add(slide.Descendants(a + "p").Select(p => string.Concat(p.Descendants(a + "t").Select(t => t.Value))).ToList());
                    }
                }
            }
            else
            {
                byte[] document = OfficeFile.ReadStream(new POIFSFileSystem(new MemoryStream(data)), "PowerPoint Document");
                ReadRecords(document, 0, document.Length, null);
            }
        }

        // Walks the records: a Slide container (0x03EE) starts a slide, and the TextCharsAtoms
        // (0x0FA0, UTF-16) and TextBytesAtoms (0x0FA8, one byte a character) inside it are its text.
        private void ReadRecords(byte[] document, int pos, int end, List<string> slide)
        {
            while (pos + 8 <= end)
            {
                int version = document[pos] & 0x0F;
                int type = BitConverter.ToUInt16(document, pos + 2);
                int length = BitConverter.ToInt32(document, pos + 4);
                List<string> inner = slide;
                if (type == 0x03EE)
                {
                    inner = new List<string>();
                    slides.Add(inner);
                }
                if (slide != null && (type == 0x0FA0 || type == 0x0FA8))
                {
                    Encoding encoding = type == 0x0FA0 ? Encoding.Unicode : Encoding.GetEncoding(28591);
                    slide.AddRange(encoding.GetString(document, pos + 8, length).Split('\r', '\v'));
                }
                if (version == 0x0F)
                {
                    ReadRecords(document, pos + 8, pos + 8 + length, inner);
                }
                pos += 8 + length;
            }
        }

        public void Save(string filename, Export.SaveFormat format)
        {
            PdfText.Save(filename, slides);
        }
    }
}

namespace Aspose.Slides.Export
{
    public enum SaveFormat
    {
        Pdf
    }
}
