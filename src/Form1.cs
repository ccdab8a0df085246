/*
 * A Windows Forms window that converts documents with the Aspose libraries and prints PDFs. It
 * converts PDF to Word, Excel or PowerPoint and Office files to PDF, one file at a time or a whole
 * folder at once, and it prints a folder of PDFs to the printer chosen in a list. Each button
 * handler clears its status label and starts a new STA thread that runs the matching do-method.
 * That method opens its own file or folder dialog on that thread and does the work there. Status
 * text and the shared progress bar are written through runonui. Form1_Load sets the four library
 * licenses and fills the printer list before the jobs use them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Aspose.Pdf;
using System.Drawing.Printing;
using Aspose.Pdf.Facades;
using System.IO;
using System.Threading;

namespace PDFCovert
{
    public partial class Form1 : Form
    {
        private Button pdftoword;
        private Button pdftoexcel;
        private Button pdfppt;
        private Button converttoPDF;
        private Panel panel1;
        private Label label1;
        private Panel panel2;
        private Label label2;
        private Button pdfstowords;
        private Button pdfstoexcels;
        private Button pdfstoppts;
        /// <summary>
        /// Holds the installed printer names; doprint reads the selected entry as the target
        /// printer for every file.
        /// </summary>
        private ListBox listBox1;
        private Button convertpdfs;
        private Button print;
        /// <summary>
        /// Shared by the four batch conversions and the print run. Each of those clicks resets
        /// Value to 0, and each run sets Maximum to its own file count.
        /// </summary>
        private ProgressBar progressBar1;
        /// <summary>
        /// Status line for the four single-file jobs.
        /// </summary>
        private Label label3;
        /// <summary>
        /// Status line for the four batch conversions.
        /// </summary>
        private Label label4;
        /// <summary>
        /// Status line for the print run.
        /// </summary>
        private Label label5;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public Form1()
        {
            // Creates the controls and wires the click handlers and the Load event, so it must run
            // before any control field is touched.
            InitializeComponent();
        }

        // The jobs run on worker threads, but a control belongs to the thread that made its
        // window: each write is handed to that thread and done there, one at a time, while the
        // worker waits. Before the window is made or once it is closed, nothing serves that
        // thread, and the write is done on the calling thread, so a run goes on to its end.
        private void runonui(MethodInvoker write)
        {
            if (this.InvokeRequired && this.IsHandleCreated)
            {
                this.Invoke(write);
            }
            else
            {
                write();
            }
        }

        // Shows index on progressBar1. Another run started meanwhile may have set a lower
        // Maximum; the value stays within it.
        private void showprogress(int index)
        {
            runonui(() => this.progressBar1.Value = Math.Min(index, this.progressBar1.Maximum));
        }

        /// <summary>
        /// Runs when the form loads: it licenses Aspose.Pdf, Aspose.Cells, Aspose.Slides and
        /// Aspose.Words, then lists the printers.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            //注册证书
            Aspose.Pdf.License PdfLicense = new Aspose.Pdf.License();
            // Each license is read from bytes decoded out of a base64 string and wrapped in a
            // MemoryStream; a string that is not valid base64 makes FromBase64String throw here,
            // outside the try below.
            byte[] dataPdf = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");
            PdfLicense.SetLicense(new MemoryStream(dataPdf));
            //Excel
            Aspose.Cells.License ExcelLicense = new Aspose.Cells.License();
            byte[] dataExcel = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");
            ExcelLicense.SetLicense(new MemoryStream(dataExcel));
            //Ppt
            Aspose.Slides.License pptLicense = new Aspose.Slides.License();
            byte[] dataPpt = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");
            pptLicense.SetLicense(new MemoryStream(dataPpt));
            //Word
            Aspose.Words.License wordLicense = new Aspose.Words.License();
            byte[] dataword = Convert.FromBase64String("ASPOSE_LICENSE_BASE64_PLACEHOLDER");
            wordLicense.SetLicense(new MemoryStream(dataword));
            // Names of the printers installed on this machine, as strings.
            PrinterSettings.StringCollection printers = PrinterSettings.InstalledPrinters;
            // A new PrintDocument's PrinterSettings carry the default printer's name, which is
            // used below to preselect it in the list.
            PrintDocument pd = new PrintDocument();
            // The worker threads started by the buttons write to labels and the progress bar
            // through runonui; this turns off the cross-thread check for what they only read, such
            // as the printer chosen in listBox1.
            Control.CheckForIllegalCrossThreadCalls = false;
            // Any exception while listing or selecting printers is swallowed, so the form still
            // opens, possibly with an empty or partial list.
            try
            {
                foreach (String s in printers)
                {
                    this.listBox1.Items.Add(s);
                }
                listBox1.SelectedItem = pd.PrinterSettings.PrinterName;
            }
            catch
            {
            }
            
        }
        //单个文件转换开始-----------------------------------------------------
        //PDF转Word
        public void dopdftoword()
        {
            try
            {
                runonui(() => label3.Text = "");
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Title = "选择要传的文件";
                oFD.InitialDirectory = "d:\\";
                string sFileType = "PDF文件|*.pdf";
                oFD.Filter = System.Text.RegularExpressions.Regex.Replace(sFileType, "\\s", "");
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    runonui(() => label3.Text = "开始转换");
                    // Aspose.Pdf.Document, through the using directive, loads the chosen PDF; a
                    // file it cannot read throws into the catch below.
                    Document doc = new Document(oFD.FileName);
                    // The output path swaps the extension text for ".doc", so d:\docs\a.pdf
                    // becomes d:\docs\a.doc, saved beside the source.
                    string filename = oFD.FileName.Replace(Path.GetExtension(oFD.FileName), ".doc");
                    doc.Save(filename, Aspose.Pdf.SaveFormat.Doc);
                    runonui(() => label3.Text = "转换完成，文件路径:"+filename);
                }
            }
            catch
            {
                // Any failure, whether in the dialog, the load or the save, ends here with one
                // generic message, and the exception itself is dropped.
                runonui(() => label3.Text = "发生错误，可能不支持该文档");
            }
        }
        /// <summary>
        /// Clears label3 on the UI thread and hands the job to a new thread so the window keeps
        /// responding while Aspose works. Nothing blocks a second click, so several runs can
        /// overlap and share label3.
        /// </summary>
        private void pdftoword_Click(object sender, EventArgs e)  //pdftoword
        {
            label3.Text = "";
            Thread thread = new Thread(new ThreadStart(dopdftoword));
            // OpenFileDialog and FolderBrowserDialog need a single-threaded apartment, so the
            // apartment must be set before Start or showing the dialog fails.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //PDF转Excel
        public void dopdftoexcel()
        {
            try
            {
                runonui(() => label3.Text = "");
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Title = "选择要传的文件";
                oFD.InitialDirectory = "d:\\";
                string sFileType = "PDF文件|*.pdf";
                oFD.Filter = System.Text.RegularExpressions.Regex.Replace(sFileType, "\\s", "");
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    runonui(() => label3.Text = "开始转换");
                    Document doc = new Document(oFD.FileName);
                    // Same path rule as the Word job, with ".xls": d:\docs\a.pdf becomes
                    // d:\docs\a.xls.
                    string filename = oFD.FileName.Replace(Path.GetExtension(oFD.FileName), ".xls");
                    doc.Save(filename, Aspose.Pdf.SaveFormat.Excel);
                    runonui(() => label3.Text = "转换完成，文件路径:" + filename);
                }
            }
            catch
            {
                runonui(() => label3.Text = "发生错误，可能不支持该文档");
            }
        }
        private void pdftoexcel_Click(object sender, EventArgs e)//pdftoexcel
        {
            label3.Text = "";
            Thread thread = new Thread(new ThreadStart(dopdftoexcel));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //PDF转PPT
        public void dopdftoppt()
        {
            try
            {
                runonui(() => label3.Text = "");
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Title = "选择要传的文件";
                oFD.InitialDirectory = "d:\\";
                string sFileType = "PDF文件|*.pdf";
                oFD.Filter = System.Text.RegularExpressions.Regex.Replace(sFileType, "\\s", "");
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    runonui(() => label3.Text = "开始转换");
                    Document doc = new Document(oFD.FileName);
                    // Same path rule, with ".pptx": d:\docs\a.pdf becomes d:\docs\a.pptx.
                    string filename = oFD.FileName.Replace(Path.GetExtension(oFD.FileName), ".pptx");
                    doc.Save(filename, Aspose.Pdf.SaveFormat.Pptx);
                    runonui(() => label3.Text = "转换完成，文件路径:" + filename);
                }
            }
            catch
            {
                runonui(() => label3.Text = "发生错误，可能不支持该文档");
            }
        }
        private void pdfppt_Click(object sender, EventArgs e) //pdfppt--
        {
            label3.Text = "";
            Thread thread = new Thread(new ThreadStart(dopdftoppt));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //Office转PDF
        public void doconverttopdf()
        {
            try
            {
                runonui(() => label3.Text = "");
                OpenFileDialog oFD = new OpenFileDialog();
                oFD.Title = "选择要传的文件";
                oFD.InitialDirectory = "d:\\";
                string sFileType = "office文件|*.doc;*.docx;*.xls;*.xlsx;*.ppt;*.pptx";
                oFD.Filter = System.Text.RegularExpressions.Regex.Replace(sFileType, "\\s", "");
                if (oFD.ShowDialog() == DialogResult.OK)
                {
                    // Contains lets ".doc" and ".docx" share the Words branch, as ".xls"/".xlsx"
                    // share the Cells branch and ".ppt"/".pptx" the Slides branch. Each extension
                    // in the filter matches only one test. The tests are case-sensitive, so a file
                    // named a.DOCX matches none, and label3 stays empty.
                    if (Path.GetExtension(oFD.FileName).Contains("doc"))
                    {
                        runonui(() => label3.Text = "开始转换");
                        // Type names are fully qualified because Document alone means the
                        // Aspose.Pdf type imported above.
                        Aspose.Words.Document doc = new Aspose.Words.Document(oFD.FileName);
                        // Example: d:\docs\report.docx becomes d:\docs\report.pdf.
                        string filename = oFD.FileName.Replace(Path.GetExtension(oFD.FileName), ".pdf");
                        doc.Save(filename, Aspose.Words.SaveFormat.Pdf);
                        runonui(() => label3.Text = "转换完成，文件路径:" + filename);
                    }
                    if (Path.GetExtension(oFD.FileName).Contains("xls"))
                    {
                        runonui(() => label3.Text = "开始转换");
                        Aspose.Cells.Workbook doc = new Aspose.Cells.Workbook(oFD.FileName);
                        string filename = oFD.FileName.Replace(Path.GetExtension(oFD.FileName), ".pdf");
                        doc.Save(filename, Aspose.Cells.SaveFormat.Pdf);
                        runonui(() => label3.Text = "转换完成，文件路径:" + filename);
                    }
                    if (Path.GetExtension(oFD.FileName).Contains("ppt"))
                    {
                        runonui(() => label3.Text = "开始转换");
                        Aspose.Slides.Presentation doc = new Aspose.Slides.Presentation(oFD.FileName);
                        string filename = oFD.FileName.Replace(Path.GetExtension(oFD.FileName), ".pdf");
                        doc.Save(filename, Aspose.Slides.Export.SaveFormat.Pdf);
                        runonui(() => label3.Text = "转换完成，文件路径:" + filename);
                    }
                }
            }
            catch
            {
                runonui(() => label3.Text = "发生错误，可能不支持该文档");
            }
        }
        private void converttoPDF_Click(object sender, EventArgs e)// converttoPDF 
        {
            label3.Text = "";
            Thread thread = new Thread(new ThreadStart(doconverttopdf));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //单个文件转换结束-----------------------------------------------------

        //批量文件转换开始-----------------------------------------------------
        //PDF转word
        public void dopdfstowords()
        {
            string foldername = "";
            // Shown from the worker thread, which is STA.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择PDF文件所在的文件夹";
            // On Cancel nothing changes: label4 stays empty and the bar stays at the 0 set by the
            // click.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo thisDirectory = new DirectoryInfo(dialog.SelectedPath);
                // With Maximum set to the file count and index starting at 1, the bar reaches
                // Maximum only when every file converts; a failed file leaves the bar where it
                // was. An empty folder gives Maximum 0, the loop does not run, and the finish
                // message still shows; it says whether every file converted.
                int pdfcount = thisDirectory.GetFiles("*.pdf").Length;
                int index = 1;
                runonui(() => this.progressBar1.Maximum = pdfcount);
                //创建目录
                foldername = thisDirectory.FullName + "\\word\\";
                if (!Directory.Exists(foldername)) Directory.CreateDirectory(foldername);

                // Lists the folder a second time. GetFiles only looks at the top level, so PDFs in
                // subfolders are not converted or counted.
                FileInfo[] files = thisDirectory.GetFiles("*.pdf");
                foreach (System.IO.FileInfo file in files)
                {
                    try
                    {
                        runonui(() => label4.Text = "开始转换");
                        Document doc = new Document(file.FullName);
                        // Example: a.pdf in d:\in is saved as d:\in\word\a.doc.
                        string newfilename = foldername + file.Name.Replace(file.Extension, ".doc");
                        doc.Save(newfilename, Aspose.Pdf.SaveFormat.Doc);
                        // The bar shows the value before index is incremented, so with 3 files
                        // that all convert it shows 1, 2, 3, and index ends at 4.
                        showprogress(index);
                        index++;
                    }
                    catch
                    {
                        // The next file's "开始转换" overwrites this message, so only the final
                        // summary reliably reports failures.
                        runonui(() => label4.Text = "发生错误");
                    }
                }
                // Example: 5 PDFs with one failure leaves index at 5, which is not greater than 5,
                // so the error wording is shown.
                runonui(() => label4.Text = (index > pdfcount ? "转换全部完成" : "转换结束,有文件发生错误") + ",文件存放在:" + foldername);
            }
        }
        private void pdfstowords_Click(object sender, EventArgs e)//pdfstowords
        {
            // Reset here on the UI thread before the worker starts; 0 is within any Maximum the
            // run will set.
            this.progressBar1.Value = 0;
            label4.Text = "";
            Thread thread = new Thread(new ThreadStart(dopdfstowords));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //PDF转Excel
        public void dopdfstoexcels()
        {
            string foldername = "";
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择PDF文件所在的文件夹";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo thisDirectory = new DirectoryInfo(dialog.SelectedPath);
                //创建目录
                foldername = thisDirectory.FullName + "\\excel\\";
                if (!Directory.Exists(foldername)) Directory.CreateDirectory(foldername);
                int pdfcount = thisDirectory.GetFiles("*.pdf").Length;
                int index = 1;
                runonui(() => this.progressBar1.Maximum = pdfcount);
                FileInfo[] files = thisDirectory.GetFiles("*.pdf");
                foreach (System.IO.FileInfo file in files)
                {
                    try
                    {
                        runonui(() => label4.Text = "开始转换");
                        Document doc = new Document(file.FullName);
                        // Example: a.pdf is saved as excel\a.xls inside the chosen folder.
                        string newfilename = foldername + file.Name.Replace(file.Extension, ".xls");
                        doc.Save(newfilename, Aspose.Pdf.SaveFormat.Excel);
                        showprogress(index);
                        index++;
                    }
                    catch
                    {
                        runonui(() => label4.Text = "发生错误");
                    }
                }
                // Same summary rule as the Word batch: index exceeds pdfcount only when every PDF
                // converted.
                runonui(() => label4.Text = (index > pdfcount ? "转换全部完成" : "转换结束,有文件发生错误") + ",文件存放在:" + foldername);
            }
        }
        private void pdfstoexcels_Click(object sender, EventArgs e) //pdfstoexcels
        {
            this.progressBar1.Value = 0;
            label4.Text = "";
            Thread thread = new Thread(new ThreadStart(dopdfstoexcels));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //PDF转PPT
        public void dopdfstoppts()
        {
            string foldername = "";
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择PDF文件所在的文件夹";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo thisDirectory = new DirectoryInfo(dialog.SelectedPath);
                //创建目录
                foldername = thisDirectory.FullName + "\\ppt\\";
                if (!Directory.Exists(foldername)) Directory.CreateDirectory(foldername);
                int pdfcount = thisDirectory.GetFiles("*.pdf").Length;
                int index = 1;
                runonui(() => this.progressBar1.Maximum = pdfcount);
                FileInfo[] files = thisDirectory.GetFiles("*.pdf");
                foreach (System.IO.FileInfo file in files)
                {
                    try
                    {
                        runonui(() => label4.Text = "开始转换");
                        Document doc = new Document(file.FullName);
                        // Example: a.pdf is saved as ppt\a.pptx.
                        string newfilename = foldername + file.Name.Replace(file.Extension, ".pptx");
                        doc.Save(newfilename, Aspose.Pdf.SaveFormat.Pptx);
                        showprogress(index);
                        index++;
                    }
                    catch
                    {
                        runonui(() => label4.Text = "发生错误");
                    }
                }
                runonui(() => label4.Text = (index > pdfcount ? "转换全部完成" : "转换结束,有文件发生错误") + ",文件存放在:" + foldername);
            }
        }
        private void pdfstoppts_Click(object sender, EventArgs e) //pdfstoppts 
        {
            this.progressBar1.Value = 0;
            label4.Text = "";
            Thread thread = new Thread(new ThreadStart(dopdfstoppts));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //马上全部转成PDF
        public void doconvertpdfs()
        {
            // The folder may mix Word, Excel and PowerPoint files; each is routed by its
            // extension.
            string foldername = "";
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择word、excel或者ppt文件所在的文件夹";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo thisDirectory = new DirectoryInfo(dialog.SelectedPath);
                //创建目录
                foldername = thisDirectory.FullName + "\\pdf\\";
                if (!Directory.Exists(foldername)) Directory.CreateDirectory(foldername);
                int pdfcount = 0;
                // Counts with the same case-sensitive Contains tests the loop uses, so Maximum
                // equals the number of files the loop will try to convert.
                foreach (System.IO.FileInfo officefile in thisDirectory.GetFiles())
                {
                    if (officefile.Extension.Contains("doc") || officefile.Extension.Contains("xls") || officefile.Extension.Contains("ppt")) pdfcount++;
                }
                int index = 1;
                runonui(() => this.progressBar1.Maximum = pdfcount);
                // Files matching no test, such as .txt or .pdf, are skipped without touching index
                // or the bar.
                FileInfo[] files = thisDirectory.GetFiles();
                foreach (System.IO.FileInfo file in files)
                {
                    try
                    {
                        // One try covers all three branches, so a failure in any of them skips the
                        // file and leaves index unchanged.
                        if (file.Extension.Contains("doc"))
                        {
                            runonui(() => label4.Text = "开始转换");
                            Aspose.Words.Document doc = new Aspose.Words.Document(file.FullName);
                            // Example: plan.xlsx and plan.docx both map to pdf\plan.pdf, so
                            // whichever is saved later replaces the earlier one.
                            string newfilename = foldername + file.Name.Replace(file.Extension, ".pdf");
                            doc.Save(newfilename, Aspose.Words.SaveFormat.Pdf);
                            showprogress(index);
                            index++;
                        }
                        if (file.Extension.Contains("xls"))
                        {
                            runonui(() => label4.Text = "开始转换");
                            Aspose.Cells.Workbook doc = new Aspose.Cells.Workbook(file.FullName);
                            string newfilename = foldername + file.Name.Replace(file.Extension, ".pdf");
                            doc.Save(newfilename, Aspose.Cells.SaveFormat.Pdf);
                            showprogress(index);
                            index++;
                        }
                        if (file.Extension.Contains("ppt"))
                        {
                            runonui(() => label4.Text = "开始转换");
                            Aspose.Slides.Presentation doc = new Aspose.Slides.Presentation(file.FullName);
                            string newfilename = foldername + file.Name.Replace(file.Extension, ".pdf");
                            doc.Save(newfilename, Aspose.Slides.Export.SaveFormat.Pdf);
                            showprogress(index);
                            index++;
                        }
                    }
                    catch
                    {
                        runonui(() => label4.Text = "发生错误");
                    }
                }
                // Example: 3 .docx, 2 .xlsx and 1 .ppt, all converted, leave index at 7, which is
                // greater than the count of 6, so the all-done wording shows.
                runonui(() => label4.Text = (index > pdfcount ? "转换全部完成" : "转换结束,有文件发生错误") + ",文件存放在:" + foldername);
            }
        }
        private void convertpdfs_Click(object sender, EventArgs e) //convertpdfs--
        {
            this.progressBar1.Value = 0;
            label4.Text = "";
            Thread thread = new Thread(new ThreadStart(doconvertpdfs));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //pdf批量打印
        public void doprint()
        {
            // Same STA dialog pattern as the batch conversions; files are printed in the order
            // GetFiles returns them.
            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.Description = "请选择PDF文件所在的文件夹";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                DirectoryInfo thisDirectory = new DirectoryInfo(dialog.SelectedPath);
                // Maximum is the number of PDFs found, and only successfully printed files advance
                // the bar and index; the final message says whether every file was printed.
                int pdfcount = thisDirectory.GetFiles("*.pdf").Length;
                int index = 1;
                runonui(() => this.progressBar1.Maximum = pdfcount);
                FileInfo[] files = thisDirectory.GetFiles("*.pdf");
                foreach (System.IO.FileInfo file in files)
                {
                    try
                    {
                        runonui(() => label5.Text = "开始打印");
                        // A fresh settings object is made for each file, so a change of selection
                        // in listBox1 during the run applies to the files that follow.
                        PrinterSettings printset = new PrinterSettings();//创建打印类
                        // With no printer selected, SelectedItem is null and ToString throws; the
                        // catch then skips that file, and the final message tells of it.
                        printset.PrinterName = listBox1.SelectedItem.ToString();//指定使用的打印机
                        printset.Copies = 1; //打印份数
                        // PdfViewer, from Aspose.Pdf.Facades, binds one PDF at a time and prints
                        // it with the given PrinterSettings.
                        PdfViewer PV = new PdfViewer();
                        try
                        {
                            PV.BindPdf(file.FullName);
                            PV.PrintDocumentWithSettings(printset);
                        }
                        finally
                        {
                            // Releases the bound PDF before the next file is bound, also when
                            // binding or printing throws.
                            PV.Close();
                        }
                        // Reached only after printing returns without an exception; any failure
                        // skips to the empty catch with no message for that file.
                        showprogress(index);
                        index++;
                    }
                    catch
                    {
                    }
                }
                // Example: 4 PDFs all printed leave index at 5, which is greater than 4, so "打印完成"
                // is shown.
                runonui(() => label5.Text = index > pdfcount ? "打印完成" : "打印结束,有文件发生错误");
            }
        }
        private void print_Click(object sender, EventArgs e)//print
        {
            // Resets the shared bar and the print status on the UI thread before the worker
            // starts.
            this.progressBar1.Value = 0;
            label5.Text = "";
            Thread thread = new Thread(new ThreadStart(doprint));
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }
        //批量文件转换结束-----------------------------------------------------
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The shown InitializeComponent never assigns components, so it stays null and only
            // base.Dispose does any work.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pdftoword = new System.Windows.Forms.Button();
            this.pdftoexcel = new System.Windows.Forms.Button();
            this.pdfppt = new System.Windows.Forms.Button();
            this.converttoPDF = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.convertpdfs = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.pdfstowords = new System.Windows.Forms.Button();
            this.pdfstoexcels = new System.Windows.Forms.Button();
            this.pdfstoppts = new System.Windows.Forms.Button();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.print = new System.Windows.Forms.Button();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pdftoword
            // 
            this.pdftoword.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdftoword.Location = new System.Drawing.Point(11, 53);
            this.pdftoword.Name = "pdftoword";
            this.pdftoword.Size = new System.Drawing.Size(104, 37);
            this.pdftoword.TabIndex = 0;
            this.pdftoword.Text = "PDF转Word";
            this.pdftoword.UseVisualStyleBackColor = true;
            this.pdftoword.Click += new System.EventHandler(this.pdftoword_Click);
            // 
            // pdftoexcel
            // 
            this.pdftoexcel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdftoexcel.Location = new System.Drawing.Point(150, 53);
            this.pdftoexcel.Name = "pdftoexcel";
            this.pdftoexcel.Size = new System.Drawing.Size(104, 37);
            this.pdftoexcel.TabIndex = 1;
            this.pdftoexcel.Text = "PDF转Excel";
            this.pdftoexcel.UseVisualStyleBackColor = true;
            this.pdftoexcel.Click += new System.EventHandler(this.pdftoexcel_Click);
            // 
            // pdfppt
            // 
            this.pdfppt.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfppt.Location = new System.Drawing.Point(289, 53);
            this.pdfppt.Name = "pdfppt";
            this.pdfppt.Size = new System.Drawing.Size(104, 37);
            this.pdfppt.TabIndex = 2;
            this.pdfppt.Text = "PDF转PPT";
            this.pdfppt.UseVisualStyleBackColor = true;
            this.pdfppt.Click += new System.EventHandler(this.pdfppt_Click);
            // 
            // converttoPDF
            // 
            this.converttoPDF.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.converttoPDF.Location = new System.Drawing.Point(105, 96);
            this.converttoPDF.Name = "converttoPDF";
            this.converttoPDF.Size = new System.Drawing.Size(194, 37);
            this.converttoPDF.TabIndex = 3;
            this.converttoPDF.Text = "Word、Excel、PPT转PDF";
            this.converttoPDF.UseVisualStyleBackColor = true;
            this.converttoPDF.Click += new System.EventHandler(this.converttoPDF_Click);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.pdftoword);
            this.panel1.Controls.Add(this.converttoPDF);
            this.panel1.Controls.Add(this.pdftoexcel);
            this.panel1.Controls.Add(this.pdfppt);
            this.panel1.Location = new System.Drawing.Point(12, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(406, 170);
            this.panel1.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(8, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 17);
            this.label3.TabIndex = 5;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(139, 11);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(126, 25);
            this.label1.TabIndex = 4;
            this.label1.Text = "单个文件转换";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.convertpdfs);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.pdfstowords);
            this.panel2.Controls.Add(this.pdfstoexcels);
            this.panel2.Controls.Add(this.pdfstoppts);
            this.panel2.Location = new System.Drawing.Point(11, 188);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(406, 168);
            this.panel2.TabIndex = 5;
            // 
            // convertpdfs
            // 
            this.convertpdfs.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.convertpdfs.Location = new System.Drawing.Point(105, 96);
            this.convertpdfs.Name = "convertpdfs";
            this.convertpdfs.Size = new System.Drawing.Size(194, 37);
            this.convertpdfs.TabIndex = 5;
            this.convertpdfs.Text = "Word、Excel、PPT转PDF";
            this.convertpdfs.UseVisualStyleBackColor = true;
            this.convertpdfs.Click += new System.EventHandler(this.convertpdfs_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(139, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(126, 25);
            this.label2.TabIndex = 4;
            this.label2.Text = "批量文件转换";
            // 
            // pdfstowords
            // 
            this.pdfstowords.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfstowords.Location = new System.Drawing.Point(11, 53);
            this.pdfstowords.Name = "pdfstowords";
            this.pdfstowords.Size = new System.Drawing.Size(104, 37);
            this.pdfstowords.TabIndex = 0;
            this.pdfstowords.Text = "PDF转Word";
            this.pdfstowords.UseVisualStyleBackColor = true;
            this.pdfstowords.Click += new System.EventHandler(this.pdfstowords_Click);
            // 
            // pdfstoexcels
            // 
            this.pdfstoexcels.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfstoexcels.Location = new System.Drawing.Point(150, 53);
            this.pdfstoexcels.Name = "pdfstoexcels";
            this.pdfstoexcels.Size = new System.Drawing.Size(104, 37);
            this.pdfstoexcels.TabIndex = 1;
            this.pdfstoexcels.Text = "PDF转Excel";
            this.pdfstoexcels.UseVisualStyleBackColor = true;
            this.pdfstoexcels.Click += new System.EventHandler(this.pdfstoexcels_Click);
            // 
            // pdfstoppts
            // 
            this.pdfstoppts.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.pdfstoppts.Location = new System.Drawing.Point(289, 53);
            this.pdfstoppts.Name = "pdfstoppts";
            this.pdfstoppts.Size = new System.Drawing.Size(104, 37);
            this.pdfstoppts.TabIndex = 2;
            this.pdfstoppts.Text = "PDF转PPT";
            this.pdfstoppts.UseVisualStyleBackColor = true;
            this.pdfstoppts.Click += new System.EventHandler(this.pdfstoppts_Click);
            // 
            // listBox1
            // 
            this.listBox1.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.listBox1.FormattingEnabled = true;
            this.listBox1.ItemHeight = 20;
            this.listBox1.Location = new System.Drawing.Point(11, 362);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(332, 224);
            this.listBox1.TabIndex = 6;
            // 
            // print
            // 
            this.print.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.print.Location = new System.Drawing.Point(349, 448);
            this.print.Name = "print";
            this.print.Size = new System.Drawing.Size(78, 53);
            this.print.TabIndex = 7;
            this.print.Text = "批量打印pdf文件";
            this.print.UseVisualStyleBackColor = true;
            this.print.Click += new System.EventHandler(this.print_Click);
            // 
            // progressBar1
            // 
            this.progressBar1.Location = new System.Drawing.Point(11, 592);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(406, 23);
            this.progressBar1.TabIndex = 8;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(9, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0, 17);
            this.label4.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.Red;
            this.label5.Location = new System.Drawing.Point(361, 525);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 17);
            this.label5.TabIndex = 7;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(430, 617);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.print);
            this.Controls.Add(this.listBox1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
