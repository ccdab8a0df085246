// Stand-in for Aspose.Pdf (Document, SaveFormat) and Aspose.Pdf.Facades (PdfViewer).
// The PDF is read with PdfPig; Word output is written with NPOI's XWPF, Excel output with
// NPOI's HSSF, and PowerPoint output as a small .pptx package written here.
// No served package writes Word's 97-2003 binary format, so SaveFormat.Doc writes Office Open
// XML under the .doc name that the caller gives; Word and LibreOffice open it by its content.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.IO.Compression;
using System.Security;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XWPF.UserModel;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.DocumentLayoutAnalysis.TextExtractor;

namespace Aspose.Pdf
{
    public enum SaveFormat
    {
        Doc,
        Excel,
        Pptx
    }

    /// <summary>
    /// Aspose.Pdf's Document keeps a page's layout, fonts and images when saving to Office formats,
    /// but this stub keeps only each page's extracted text lines, so every output it writes holds
    /// plain text alone.
    /// </summary>
    public class Document
    {
        // The text of each page, a line an entry.
        private List<string[]> pages = new List<string[]>();

        public Document(string filename)
        {
            using (PdfDocument pdf = PdfDocument.Open(filename))
            {
                foreach (Page page in pdf.GetPages())
                {
                    pages.Add(ContentOrderTextExtractor.GetText(page).Split('\n'));
                }
            }
        }

        public void Save(string filename, SaveFormat format)
        {
            using (FileStream stream = new FileStream(filename, FileMode.Create))
            {
                if (format == SaveFormat.Doc)
                {
                    SaveWord(stream);
                }
                if (format == SaveFormat.Excel)
                {
                    SaveExcel(stream);
                }
                if (format == SaveFormat.Pptx)
                {
                    SavePresentation(stream);
                }
            }
        }

        private void SaveWord(Stream stream)
        {
            XWPFDocument doc = new XWPFDocument();
            for (int i = 0; i < pages.Count; i++)
            {
                for (int j = 0; j < pages[i].Length; j++)
                {
                    XWPFParagraph paragraph = doc.CreateParagraph();
                    paragraph.IsPageBreak = i > 0 && j == 0;
                    paragraph.CreateRun().SetText(pages[i][j]);
                }
            }
            doc.Write(stream);
        }

        private void SaveExcel(Stream stream)
        {
            HSSFWorkbook workbook = new HSSFWorkbook();
            foreach (string[] lines in pages)
            {
                ISheet sheet = workbook.CreateSheet();
                for (int i = 0; i < lines.Length; i++)
                {
                    sheet.CreateRow(i).CreateCell(0).SetCellValue(lines[i]);
                }
            }
            workbook.Write(stream);
        }

        private const string Namespaces = " xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\" xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"";
        private const string EmptyTree = "<p:nvGrpSpPr><p:cNvPr id=\"1\" name=\"\"/><p:cNvGrpSpPr/><p:nvPr/></p:nvGrpSpPr><p:grpSpPr/>";
        private const string RelationshipType = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/";
        private const string ContentType = "application/vnd.openxmlformats-officedocument.presentationml.";

        // A presentation with one master, one layout and a slide a page holding that page's text.
        private void SavePresentation(Stream stream)
        {
            StringBuilder types = new StringBuilder("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>");
            types.Append(Override("/ppt/presentation.xml", "presentation.main"));
            types.Append(Override("/ppt/slideMasters/slideMaster1.xml", "slideMaster"));
            types.Append(Override("/ppt/slideLayouts/slideLayout1.xml", "slideLayout"));
            StringBuilder slideIds = new StringBuilder();
            StringBuilder slideRelationships = new StringBuilder(Relationship(1, "slideMaster", "slideMasters/slideMaster1.xml"));
            using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create))
            {
                for (int i = 1; i <= pages.Count; i++)
                {
                    types.Append(Override("/ppt/slides/slide" + i + ".xml", "slide"));
                    slideIds.Append("<p:sldId id=\"" + (255 + i) + "\" r:id=\"rId" + (i + 1) + "\"/>");
                    slideRelationships.Append(Relationship(i + 1, "slide", "slides/slide" + i + ".xml"));
                    StringBuilder text = new StringBuilder();
                    foreach (string line in pages[i - 1])
                    {
                        text.Append("<a:p><a:r><a:rPr lang=\"en-US\" sz=\"1400\"/><a:t>" + SecurityElement.Escape(line) + "</a:t></a:r></a:p>");
                    }
                    AddPart(zip, "ppt/slides/slide" + i + ".xml", "<p:sld" + Namespaces + "><p:cSld><p:spTree>" + EmptyTree + "<p:sp><p:nvSpPr><p:cNvPr id=\"2\" name=\"Text\"/><p:cNvSpPr txBox=\"1\"/><p:nvPr/></p:nvSpPr><p:spPr><a:xfrm><a:off x=\"457200\" y=\"457200\"/><a:ext cx=\"8229600\" cy=\"5943600\"/></a:xfrm><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom></p:spPr><p:txBody><a:bodyPr/>" + text + "</p:txBody></p:sp></p:spTree></p:cSld></p:sld>");
                    AddPart(zip, "ppt/slides/_rels/slide" + i + ".xml.rels", Relationships(Relationship(1, "slideLayout", "../slideLayouts/slideLayout1.xml")));
                }
                AddPart(zip, "[Content_Types].xml", types + "</Types>");
                AddPart(zip, "_rels/.rels", Relationships(Relationship(1, "officeDocument", "ppt/presentation.xml")));
                AddPart(zip, "ppt/presentation.xml", "<p:presentation" + Namespaces + "><p:sldMasterIdLst><p:sldMasterId id=\"2147483648\" r:id=\"rId1\"/></p:sldMasterIdLst><p:sldIdLst>" + slideIds + "</p:sldIdLst><p:sldSz cx=\"9144000\" cy=\"6858000\"/><p:notesSz cx=\"6858000\" cy=\"9144000\"/></p:presentation>");
                AddPart(zip, "ppt/_rels/presentation.xml.rels", Relationships(slideRelationships.ToString()));
                AddPart(zip, "ppt/slideMasters/slideMaster1.xml", "<p:sldMaster" + Namespaces + "><p:cSld><p:spTree>" + EmptyTree + "</p:spTree></p:cSld><p:clrMap bg1=\"lt1\" tx1=\"dk1\" bg2=\"lt2\" tx2=\"dk2\" accent1=\"accent1\" accent2=\"accent2\" accent3=\"accent3\" accent4=\"accent4\" accent5=\"accent5\" accent6=\"accent6\" hlink=\"hlink\" folHlink=\"folHlink\"/><p:sldLayoutIdLst><p:sldLayoutId id=\"2147483649\" r:id=\"rId1\"/></p:sldLayoutIdLst></p:sldMaster>");
                AddPart(zip, "ppt/slideMasters/_rels/slideMaster1.xml.rels", Relationships(Relationship(1, "slideLayout", "../slideLayouts/slideLayout1.xml")));
                AddPart(zip, "ppt/slideLayouts/slideLayout1.xml", "<p:sldLayout" + Namespaces + "><p:cSld><p:spTree>" + EmptyTree + "</p:spTree></p:cSld></p:sldLayout>");
                AddPart(zip, "ppt/slideLayouts/_rels/slideLayout1.xml.rels", Relationships(Relationship(1, "slideMaster", "../slideMasters/slideMaster1.xml")));
            }
        }

        private static string Override(string partName, string type)
        {
            return "<Override PartName=\"" + partName + "\" ContentType=\"" + ContentType + type + "+xml\"/>";
        }

        private static string Relationship(int id, string type, string target)
        {
            return "<Relationship Id=\"rId" + id + "\" Type=\"" + RelationshipType + type + "\" Target=\"" + target + "\"/>";
        }

        private static string Relationships(string relationships)
        {
            return "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" + relationships + "</Relationships>";
        }

        private static void AddPart(ZipArchive zip, string name, string xml)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
            {
                writer.Write("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?>" + xml);
            }
        }
    }
}

namespace Aspose.Pdf.Facades
{
    // Prints through System.Drawing.Printing; here the printer is CUPS's cups-pdf queue.
    public class PdfViewer
    {
        private PdfDocument pdf;

        public void BindPdf(string filename)
        {
            pdf = PdfDocument.Open(filename);
        }

        // Prints every page, drawing each word at its place on the PDF page, in points.
        public void PrintDocumentWithSettings(PrinterSettings printerSettings)
        {
            PrintDocument printDocument = new PrintDocument();
            printDocument.PrinterSettings = printerSettings;
            int pageNumber = 1;
            printDocument.PrintPage += delegate (object sender, PrintPageEventArgs e)
            {
                Page page = pdf.GetPage(pageNumber);
                e.Graphics.PageUnit = GraphicsUnit.Point;
                // Only the words' text is drawn, in a generic sans-serif font, and images, vector
                // graphics and the PDF's own fonts are left out, whereas Aspose's PdfViewer prints
                // the rendered page.
                foreach (Word word in page.GetWords())
                {
                    float size = (float)word.Letters[0].PointSize;
                    System.Drawing.FontFamily family = System.Drawing.FontFamily.GenericSansSerif;
                    // A word drawn wider than it stands in the PDF is drawn smaller, so that it
                    // does not run into the next; its top is its baseline less the font's ascent.
                    using (System.Drawing.Font font = new System.Drawing.Font(family, size, GraphicsUnit.Point))
                    {
                        size = Math.Min(size, size * (float)word.BoundingBox.Width / e.Graphics.MeasureString(word.Text, font, PointF.Empty, StringFormat.GenericTypographic).Width);
                    }
                    using (System.Drawing.Font font = new System.Drawing.Font(family, size, GraphicsUnit.Point))
                    {
                        float top = (float)(page.Height - word.Letters[0].StartBaseLine.Y) - size * family.GetCellAscent(FontStyle.Regular) / family.GetEmHeight(FontStyle.Regular);
                        e.Graphics.DrawString(word.Text, font, Brushes.Black, (float)word.BoundingBox.Left, top, StringFormat.GenericTypographic);
                    }
                }
                pageNumber++;
                e.HasMorePages = pageNumber <= pdf.NumberOfPages;
            };
            printDocument.Print();
        }

        public void Close()
        {
            if (pdf != null)
            {
                pdf.Dispose();
            }
        }
    }
}
