// Stand-in for DevExpress XtraReports (not served): the report itself, standing in for the
// renderer and the printer. Preview, page setup and Print raise BeforePrint, then make one page
// per row of DataSource/DataMember holding the texts of all bands' controls (bound controls take
// the row's values). The preview is a plain window listing the pages (Name "ReportPreview", with
// "txt_Pages" and the 打印 button "btn_Print"). Printing raises PrintProgress per page and appends
// the pages to Printer/<printer name or Default>.txt under the application's base directory.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraReports.UI
{
    public class XtraReport : Component, ISupportInitialize
    {
        public XtraReport()
        {
            Bands = new List<Band>();
            StyleSheet = new List<XRControlStyle>();
            PrintingSystem = new PrintingSystemBase();
        }

        public event PrintEventHandler BeforePrint;
        public event PrintProgressEventHandler PrintProgress;

        public List<Band> Bands { get; private set; }
        public List<XRControlStyle> StyleSheet { get; private set; }
        public PrintingSystemBase PrintingSystem { get; private set; }
        public float Dpi { get; set; }
        public Font Font { get; set; }
        public Margins Margins { get; set; }
        public int PageHeight { get; set; }
        public int PageWidth { get; set; }
        public PaperKind PaperKind { get; set; }
        public ReportUnit ReportUnit { get; set; }
        public bool ShowPrintMarginsWarning { get; set; }
        public float SnapGridSize { get; set; }
        public string Version { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public string PrinterName { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public void ShowPreviewDialog()
        {
            ShowPages(CreatePages());
        }

        public void ShowPageSetupDialog()
        {
            ShowPages(CreatePages());
        }

        public void Print()
        {
            PrintPages(CreatePages());
        }

        /// <summary>
        /// Raises BeforePrint once, then makes the pages: one per data row, or one page of the
        /// controls' own texts when there is no data source.
        /// </summary>
        private List<string> CreatePages()
        {
            if (BeforePrint != null)
            {
                BeforePrint(this, new PrintEventArgs());
            }
            DataTable table = DataSource as DataTable;
            DataSet set = DataSource as DataSet;
            if (set != null)
            {
                table = string.IsNullOrEmpty(DataMember) ? set.Tables[0] : set.Tables[DataMember];
            }
            List<string> pages = new List<string>();
            if (table == null)
            {
                pages.Add(PageText(0, null));
            }
            else
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    pages.Add(PageText(i, table.Rows[i]));
                }
            }
            return pages;
        }

        private string PageText(int index, DataRow row)
        {
            StringBuilder text = new StringBuilder();
            text.Append("第" + (index + 1) + "页\r\n");
            foreach (Band band in Bands)
            {
                AppendTexts(text, band, row);
            }
            return text.ToString();
        }

        private static void AppendTexts(StringBuilder text, XRControl control, DataRow row)
        {
            string value = control.TextFor(row);
            if (!string.IsNullOrEmpty(value))
            {
                text.Append(control.Name + ": " + value + "\r\n");
            }
            foreach (XRControl child in control.Children)
            {
                AppendTexts(text, child, row);
            }
        }

        private void ShowPages(List<string> pages)
        {
            using (Form form = new Form())
            {
                form.Name = "ReportPreview";
                form.Text = "打印预览";
                form.ClientSize = new Size(600, 500);
                form.StartPosition = FormStartPosition.CenterScreen;
                TextBox txt_Pages = new TextBox();
                txt_Pages.Name = "txt_Pages";
                txt_Pages.Multiline = true;
                txt_Pages.ReadOnly = true;
                txt_Pages.ScrollBars = ScrollBars.Both;
                txt_Pages.Dock = DockStyle.Fill;
                txt_Pages.Text = string.Concat(pages);
                Button btn_Print = new Button();
                btn_Print.Name = "btn_Print";
                btn_Print.Text = "打印";
                btn_Print.Dock = DockStyle.Bottom;
                // Prints the pages shown; BeforePrint is not raised a second time.
                btn_Print.Click += delegate
                {
                    PrintPages(pages);
                    form.Close();
                };
                form.Controls.Add(txt_Pages);
                form.Controls.Add(btn_Print);
                form.ShowDialog();
            }
        }

        private void PrintPages(List<string> pages)
        {
            for (int i = 0; i < pages.Count; i++)
            {
                if (PrintProgress != null)
                {
                    PrintProgress(this, new PrintProgressEventArgs(i));
                }
            }
            string printer = string.IsNullOrEmpty(PrinterName) ? "Default" : PrinterName;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Printer");
            Directory.CreateDirectory(folder);
            File.AppendAllText(Path.Combine(folder, printer + ".txt"),
                "==== " + printer + " " + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " ====\r\n" + string.Concat(pages));
        }
    }
}
