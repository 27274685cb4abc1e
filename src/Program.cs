/*
 * Starts the Windows Forms app with a start form chosen by whether this machine is registered in a
 * local SQLite table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Xml;

namespace 生成二维码
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(CreateStartForm());
        }

        /// <summary>
        /// FrmMain when this machine is registered for the configured Role, else FrmRole to register.
        /// </summary>
        internal static Form CreateStartForm()
        {
            // The config must be loaded before ConfigDocument is read; a missing datasource,
            // password or version node makes SelectSingleNode return null, and the next line
            // throws.
            Pivots.ConfigurationManager.Instance.LoadConfig();
            XmlDocument config = Pivots.ConfigurationManager.Instance.ConfigDocument;
            SQLiteHelper.SetConnectionString(AppDomain.CurrentDomain.BaseDirectory + config.SelectSingleNode("//datasource").InnerText,
                config.SelectSingleNode("//password").InnerText, Convert.ToInt32(config.SelectSingleNode("//version").InnerText));
            // Matches both the machine code and the Role from the TXT config, passed as parameters
            // rather than concatenated into the SQL.
            DataTable register = new SQLiteHelper().ExecuteQuery("select * from register where machinecode=@machinecode and role=@role",
                SQLiteHelper.MakeSQLiteParameter("@machinecode", DbType.String, MachineCode.GetMachineCodeString()),
                SQLiteHelper.MakeSQLiteParameter("@role", DbType.String, ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role")));
            return register.Rows.Count > 0 ? (Form)new FrmMain() : new FrmRole();
        }
    }
}
