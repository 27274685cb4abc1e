/*
 * Registers this machine under a role in a SQLite Register table, or edits an existing supplier
 * registration. The role comes from the Role key of the TXT config file and is the only item
 * placed in the combo box. Selecting that item shows either the customer panel or the supplier
 * panel. A non-empty identify string passed to the second constructor switches the form to edit
 * mode: Load prefills the supplier boxes from the stored row, and the button updates that row
 * instead of inserting one. Load also encrypts the AppConfig password when it still holds a fixed
 * literal.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SQLite;

namespace 生成二维码
{
    public partial class FrmRole : Form
    {
        /// <summary>
        /// An empty value means a new registration, and any non-empty value selects edit mode in
        /// both FrmRole_Load and btnReg_Click. Only emptiness is checked, never the content.
        /// </summary>
        private string identify = string.Empty;
        public FrmRole()
        {
            InitializeComponent();
        }

        public FrmRole(string _identify)
        {
            InitializeComponent();
            identify = _identify;
        }

        private void FrmRole_Load(object sender, EventArgs e)
        {
            //密码加密
            UpdateConfiguration();

            string role = ConfigManager.ReadValueByKey(ConfigurationFile.TXT, "Role", "");
            // Only the exact text "客户" yields that role. Any other value, including the empty
            // default when the key is absent, falls to "供应商", so the list always holds exactly one
            // item.
            if (role == "客户")
            {
                cbx_role.Items.Add("客户");
                // Setting SelectedIndex raises cbx_role_SelectedIndexChanged, and that handler is
                // what makes one of the two panels visible, since both start hidden.
                this.cbx_role.SelectedIndex = 0;
            }
            else
            {
                cbx_role.Items.Add("供应商");
                this.cbx_role.SelectedIndex = 0;
            }

            if (!string.IsNullOrEmpty(identify))
            {
                this.Text = "修改注册信息";
                // The row is matched by the trimmed machine code plus the role. The first returned
                // row's name and code then fill the supplier boxes, whichever role was read.
                string machinecode = MachineCode.GetMachineCodeString().Trim();
                string querysql = "select * from register where machinecode=@MachineCode and role=@Role";
                SQLiteParameter[] queryParameters = new SQLiteParameter[]{
                    SQLiteHelper.MakeSQLiteParameter("@MachineCode",DbType.String,machinecode),
                    SQLiteHelper.MakeSQLiteParameter("@Role",DbType.String,role)};
                DataTable dtSource = new SQLiteHelper().ExecuteQuery(querysql, queryParameters);

                this.txt_gysmc.Text = dtSource.Rows[0]["name"].ToString().Trim();
                this.txt_gysbm.Text = dtSource.Rows[0]["code"].ToString().Trim();
                this.btnReg.Text = "修改";
            }
        }

        private void UpdateConfiguration()
        {
            string pwd = ConfigManager.ReadValueByKey(ConfigurationFile.AppConfig, "Password", "");          
            // The value is lowercased before comparing with a fixed literal. Once it has been
            // encrypted and written back, the stored value no longer matches, so later loads skip
            // this step.
            if (pwd.ToLower() == "default_password_placeholder")
            {
                pwd = EncryptHelper.AESEncrypt(pwd, null);
                ConfigManager.UpdateOrCreateAppSetting(ConfigurationFile.AppConfig, "Password", pwd, "");
            }
        }
        private void cbx_role_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both panels sit at the same location, and this handler shows exactly one of them.
            // Any other text leaves visibility unchanged.
            string role = this.cbx_role.Text.Trim();
            if(role=="客户")
            {
                panel_yh.Visible = true;
                panel_gys.Visible = false;
            }
            else if(role=="供应商")
            {
                panel_gys.Visible = true;
                panel_yh.Visible = false;
            }
        }

        private void btnReg_Click(object sender, EventArgs e)
        {
            string role = this.cbx_role.Text.Trim();
            string machinecode = MachineCode.GetMachineCodeString();            
            if (string.IsNullOrEmpty(role))
            {
                MessageBox.Show("请选择注册角色");
                return;
            }
            
            string name = string.Empty;
            string code = string.Empty;

            // On the insert path a customer needs only a name and stores an empty code, while a
            // supplier needs both name and code. RegisterQuantity is written as 1 here and as 2 by
            // the update path.
            if (string.IsNullOrEmpty(identify))
            {
                //新增
                if (role == "客户")
                {
                    name = this.txt_yhmc.Text.Trim();
                    code = "";
                    if (string.IsNullOrEmpty(name))
                    {
                        MessageBox.Show("客户名称不能为空！");
                        return;
                    }
                }
                else if (role == "供应商")
                {
                    name = this.txt_gysmc.Text.Trim();
                    code = this.txt_gysbm.Text.Trim();
                    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(code))
                    {
                        MessageBox.Show("供应商名称和供应商编码不能为空！");
                        return;
                    }
                }
                string text = "insert into Register(Name,Code,MachineCode,Role,RegisterTime,RegisterQuantity)";
                text += " values(@Name,@Code,@MachineCode,@Role,@RegisterTime,@RegisterQuantity)";
                // RegisterTime is stored as 24-hour text, so 2:05:09 pm becomes "14:05:09" after
                // the date part.
                SQLiteParameter[] parameters = new SQLiteParameter[]{
                    SQLiteHelper.MakeSQLiteParameter("@Name",DbType.String,name),
                    SQLiteHelper.MakeSQLiteParameter("@Code",DbType.String,code),
                    SQLiteHelper.MakeSQLiteParameter("@MachineCode",DbType.String,machinecode),
                    SQLiteHelper.MakeSQLiteParameter("@Role",DbType.String,role),
                    SQLiteHelper.MakeSQLiteParameter("@RegisterTime",DbType.String,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                    SQLiteHelper.MakeSQLiteParameter("@RegisterQuantity",DbType.Int32,1)};
                // ri is the count of affected rows. On success FrmMain is opened and this form is
                // only hidden, not closed.
                int ri = new SQLiteHelper().ExecuteNonQuery(text, parameters);
                if (ri > 0)
                {
                    MessageBox.Show("注册成功");
                    FrmMain frmMain = new FrmMain();
                    frmMain.Show();
                    this.Hide();
                }
                else
                    MessageBox.Show("注册失败");
            }
            else
            {
                //修改
                if (role == "供应商")
                {
                    // Edit mode handles only "供应商". With "客户" selected, the click shows no message
                    // and changes nothing.
                    name = this.txt_gysmc.Text.Trim();
                    code = this.txt_gysbm.Text.Trim();
                    if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(code))
                    {
                        MessageBox.Show("供应商名称和供应商编码不能为空！");
                        return;
                    }
                    StringBuilder sbSql = new StringBuilder();
                    sbSql.Append("update Register SET Name = @Name,Code = @Code,RegisterTime = @RegisterTime,RegisterQuantity = @RegisterQuantity");
                    sbSql.Append(" where MachineCode = @MachineCode and Role = @Role");
                    string text = sbSql.ToString();
                    SQLiteParameter[] parameters = new SQLiteParameter[]{
                        SQLiteHelper.MakeSQLiteParameter("@Name",DbType.String,name),
                        SQLiteHelper.MakeSQLiteParameter("@Code",DbType.String,code),
                        SQLiteHelper.MakeSQLiteParameter("@RegisterTime",DbType.String,DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")),
                        SQLiteHelper.MakeSQLiteParameter("@RegisterQuantity",DbType.Int32,2),
                        SQLiteHelper.MakeSQLiteParameter("@MachineCode",DbType.String,machinecode),
                        SQLiteHelper.MakeSQLiteParameter("@Role",DbType.String,role)};
                    // Every row matching the machine code and role is updated, and zero matches
                    // counts as failure. On success the form closes instead of opening FrmMain.
                    int ri = new SQLiteHelper().ExecuteNonQuery(text, parameters);
                    if (ri > 0)
                    {
                        MessageBox.Show("更新注册信息成功");
                        this.Close();
                    }
                    else
                        MessageBox.Show("更新注册信息失败");
                }

            }
        }

        /// <summary>
        /// This empty handler is attached in the designer, so closing goes ahead unchanged.
        /// </summary>
        private void FrmRole_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
    }
}
