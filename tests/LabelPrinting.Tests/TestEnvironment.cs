using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;
using 生成二维码;

// The forms share the files beside the exe (database, CONFIGURATION.XML, Role.txt, App.config).
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LabelPrinting.Tests
{
    /// <summary>
    /// The program's files laid out fresh for each test, the label service stand-in, and the
    /// means to drive forms: their private handlers, the sheets they import, the message boxes
    /// and report previews they show.
    /// </summary>
    public static class TestEnvironment
    {
        public static readonly string Base;
        // The header rows of the template sheets 供应商, 客户 (telranex, 宁波英瑞杰, 张家口吉利) and Ixlarix.
        public static readonly string[] SupplierHeader = { "物料号", "物料名称", "供应商编码", "批次号", "总数", "质量检验", "收货口", "库位号", "仓库代码" };
        public static readonly string[] CustomerHeader = { "物料号", "物料名称", "供应商编码", "供应商名称", "批次号", "总数", "实装", "订单号", "包装序号", "总箱数", "质量检验", "收货口", "库位号", "仓库代码" };
        public static readonly string[] IxlarixHeader = { "Material Code", "Material Name", "Supplier Code", "Supplier Name", "Batch", "Total PCS", "QT", "LOT", "Package NO", "Total BOX" };
        // Another port keeps test runs of several checkouts on one machine apart.
        private static readonly string Port = Environment.GetEnvironmentVariable("LABEL_SERVICE_PORT") ?? "8731";
        private static Process service;

        static TestEnvironment()
        {
            // The program appends names straight to ApplicationBase, which ends with a separator
            // for an exe; the test runner's domain under Mono gives it without one.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetMethod("getSetup", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(AppDomain.CurrentDomain, null);
            setup.ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/') + "/";
            Base = AppDomain.CurrentDomain.BaseDirectory;
        }

        /// <summary>
        /// Restores the shipped settings, makes an empty database from Data/Label.sql, sets the
        /// Role and, when code is given, registers this machine for it as FrmRole does.
        /// </summary>
        public static void Reset(string role = "供应商", string name = "恒达汽车零部件有限公司", string code = "G1001", bool registered = true)
        {
            File.Copy(Path.Combine(Base, "Pristine", "CONFIGURATION.XML"), Path.Combine(Base, "CONFIGURATION.XML"), true);
            File.WriteAllText(Path.Combine(Base, "Role.txt"), "Role=" + role + Environment.NewLine);
            File.WriteAllText(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile,
                File.ReadAllText(Path.Combine(Base, "Pristine", "App.config")).Replace(":8731/", ":" + Port + "/"));
            KeepAppSettings();
            string db = Path.Combine(Base, "Data", "Label.db");
            SQLiteConnection.ClearAllPools();
            File.Delete(db);
            SQLiteHelper.SetConnectionString(db, "", 3);
            new SQLiteHelper().ExecuteNonQuery(File.ReadAllText(Path.Combine(Base, "Data", "Label.sql")));
            if (registered)
            {
                Sql("insert into Register(Name,Code,MachineCode,Role,RegisterTime,RegisterQuantity) values(@p0,@p1,@p2,@p3,'2026-01-01 00:00:00',1)",
                    name, code, MachineCode.GetMachineCodeString(), role);
            }
        }

        /// <summary>
        /// Under Mono the first web service client (or System.Web helper) installs the web
        /// configuration system, which without an entry assembly, as in the test runner's domain,
        /// reads no appSettings: the "URL" the velrarix print reads would be null. After making
        /// one, the application's configuration systems are put back.
        /// </summary>
        private static void KeepAppSettings()
        {
            Activator.CreateInstance(typeof(FrmMain).Assembly.GetType("生成二维码.WebService.update"));
            typeof(System.Configuration.ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null,
                Activator.CreateInstance(typeof(System.Configuration.ConfigurationManager).Assembly.GetType("System.Configuration.ClientConfigurationSystem"), true));
            typeof(System.Configuration.ConfigurationSettings).GetField("config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null,
                typeof(System.Configuration.ConfigurationSettings).Assembly.GetType("System.Configuration.DefaultConfig").GetMethod("GetInstance").Invoke(null, null));
        }

        /// <summary>Runs SQL on the program's database; values bind to @p0, @p1, ….</summary>
        public static DataTable Sql(string sql, params object[] values)
        {
            return new SQLiteHelper().ExecuteQuery(sql, values.Select((v, i) => new SQLiteParameter("@p" + i, v)).ToArray());
        }

        /// <summary>A catalogue row as Update Data stores it: Name holds the material number, Code its name.</summary>
        public static void Material(string number, string name, string spec, string supplierCode, string supplierName = "恒达")
        {
            Sql("insert into Material(Name,Code,Spec,SNP,Alias,SupplierCode,SupplierName,StoragePositionName,ExternalCode,PackageModel,Param) values(@p0,@p1,@p2,@p2,'',@p3,@p4,'A-01-01','ZJK01','纸箱','大')",
                number, name, spec, supplierCode, supplierName);
        }

        /// <summary>
        /// Writes a workbook under Base and returns its path: a copy of the shipped template named
        /// template (with none, a book of one empty sheet) with the values written at the given sheet rows.
        /// </summary>
        public static string Sheet(string template, params (int Row, string[] Values)[] rows)
        {
            XSSFWorkbook book = new XSSFWorkbook();
            if (template != null)
            {
                using (FileStream stream = File.OpenRead(Path.Combine(Base, "ExeclTemplate", template + ".xlsx")))
                {
                    book = new XSSFWorkbook(stream);
                }
            }
            ISheet sheet = template == null ? book.CreateSheet("Sheet1") : book.GetSheetAt(0);
            foreach (var row in rows)
            {
                IRow sheetRow = sheet.GetRow(row.Row) ?? sheet.CreateRow(row.Row);
                for (int i = 0; i < row.Values.Length; i++)
                {
                    (sheetRow.GetCell(i) ?? sheetRow.CreateCell(i)).SetCellValue(row.Values[i]);
                }
            }
            string path = Path.Combine(Base, "sheet.xlsx");
            using (FileStream stream = File.Create(path))
            {
                book.Write(stream);
            }
            return path;
        }

        /// <summary>
        /// Runs action with the shipped template file of ExeclTemplate changed by change, then puts
        /// the shipped file back.
        /// </summary>
        public static void WithTemplate(string file, Action<XSSFWorkbook> change, Action action)
        {
            string path = Path.Combine(Base, "ExeclTemplate", file);
            byte[] shipped = File.ReadAllBytes(path);
            try
            {
                XSSFWorkbook book;
                using (FileStream stream = File.OpenRead(path))
                {
                    book = new XSSFWorkbook(stream);
                }
                change(book);
                using (FileStream stream = File.Create(path))
                {
                    book.Write(stream);
                }
                action();
            }
            finally
            {
                File.WriteAllBytes(path, shipped);
            }
        }

        /// <summary>A one-sheet workbook of the rows, the header first (missing cells stay blank).</summary>
        public static string Sheet(params string[][] rows)
        {
            return Sheet(null, rows.Select((values, i) => (i, values)).ToArray());
        }

        /// <summary>Imports the rows (header first) with the form's Excel button as a user does; returns the messages shown.</summary>
        public static List<string> Import(Form form, params string[][] rows)
        {
            string path = Sheet(rows);
            return Messages(() => ChooseFile(path, () => Call(form, "btn_execl_Click", null, EventArgs.Empty)));
        }

        /// <summary>The rows of the form's import list dgv_execl.</summary>
        public static DataRow[] Rows(Form form)
        {
            return ((DataTable)Field<DataGridView>(form, "dgv_execl").DataSource).Rows.Cast<DataRow>().ToArray();
        }

        /// <summary>Starts the label service stand-in on the port App.config names, once.</summary>
        public static void StartService()
        {
            if (service != null && !service.HasExited)
            {
                return;
            }
            service = Process.Start(new ProcessStartInfo("mono", "LabelService.exe " + Port)
            {
                WorkingDirectory = Base,
                UseShellExecute = false
            });
            AppDomain.CurrentDomain.DomainUnload += (s, e) => StopService();
            AppDomain.CurrentDomain.ProcessExit += (s, e) => StopService();
            for (int i = 0; i < 50; i++)
            {
                try
                {
                    using (new System.Net.Sockets.TcpClient("127.0.0.1", int.Parse(Port)))
                    {
                        return;
                    }
                }
                catch (System.Net.Sockets.SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public static void StopService()
        {
            if (service != null && !service.HasExited)
            {
                service.Kill();
                service.WaitForExit();
            }
            service = null;
        }

        /// <summary>
        /// Runs action and answers every message box it shows by closing it; returns their texts.
        /// </summary>
        public static List<string> Messages(Action action)
        {
            List<string> texts = new List<string>();
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        texts.Add((string)form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                        form.Close();
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        /// <summary>Runs action, answering the form named name by answer once it shows.</summary>
        public static void WhenShown(string name, Action<Form> answer, Action action)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form form = Application.OpenForms[name];
                    if (form != null)
                    {
                        timer.Stop();
                        answer(form);
                    }
                };
                timer.Start();
                action();
            }
        }

        /// <summary>
        /// Runs action and returns the pages of the report preview it opens (null if none), then
        /// presses the preview's Print button or closes it. The texts of the message boxes shown
        /// go to messages; with none given, no message box may show.
        /// </summary>
        public static string Preview(Action action, bool print, List<string> messages = null)
        {
            string pages = null;
            List<string> shown = Messages(() => WhenShown("ReportPreview", preview =>
            {
                pages = preview.Controls["txt_Pages"].Text;
                if (print)
                {
                    ((Button)preview.Controls["btn_Print"]).PerformClick();
                }
                else
                {
                    preview.Close();
                }
            }, action));
            if (messages == null)
            {
                Assert.Empty(shown);
            }
            else
            {
                messages.AddRange(shown);
            }
            return pages;
        }

        /// <summary>A line of the ASN sheet XRZQZASN as its preview shows it.</summary>
        public static string AsnLine(string code, string name, string lot, string qty, string snp, string packages)
        {
            return "xrtc_MaterialCode: " + code + "\r\nxrtc_MaterialName: " + name + "\r\nxrtc_LOT: " + lot + "\r\nxrtc_TotalQty: " + qty
                + "\r\nxrtc_SNP: " + snp + "\r\nxrtc_TotalPackages: " + packages + "\r\n";
        }

        /// <summary>
        /// Runs action and answers the file dialog it opens by typing path and pressing Open.
        /// </summary>
        public static void ChooseFile(string path, Action action)
        {
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Assembly == typeof(Form).Assembly && f.GetType().Name != "MessageBoxForm");
                    if (dialog != null)
                    {
                        timer.Stop();
                        // The file name box is the plain combo box left empty; the other shows the filter.
                        All(dialog).OfType<ComboBox>().Single(c => c.GetType() == typeof(ComboBox) && c.Text == "").Text = path;
                        All(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick();
                    }
                };
                timer.Start();
                action();
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
        }

        /// <summary>Calls a form's private method, such as a click handler.</summary>
        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>Reads a form's private field, such as a designer control.</summary>
        public static T Field<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>Clicks a tree node of FrmMain as a user does.</summary>
        public static void ClickNode(FrmMain main, TreeNode node)
        {
            Call(main, "TreeView1_NodeMouseClick", main, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Shows the main window, clicks the entry's node tagged tag (with none, its first node, 打印标签)
        /// and returns the screen of the tab it selects.
        /// </summary>
        public static Form Open(FrmMain main, string entry, string tag = null)
        {
            main.Show();
            TreeNode[] nodes = Field<TreeView>(main, "treeView1").Nodes.Cast<TreeNode>().Single(n => n.Text == entry).Nodes.Cast<TreeNode>().ToArray();
            ClickNode(main, tag == null ? nodes[0] : nodes.Single(n => (string)n.Tag == tag));
            return Field<TabControl>(main, "tc_From").SelectedTab.Controls.OfType<Form>().Single();
        }

        /// <summary>Clicks a button of the form as a user does.</summary>
        public static void Click(Form form, string button)
        {
            ((Button)form.Controls.Find(button, true)[0]).PerformClick();
        }
    }
}
