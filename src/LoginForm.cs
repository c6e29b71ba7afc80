/*
 * Collects a user name and password in a modal dialog and stores them, with three VPN settings
 * from the application's appSettings, in public static fields that other code reads after the
 * dialog closes. Setting DialogResult to OK closes the dialog and reports success to the caller.
 */
using System;
using System.Configuration;
using System.Windows.Forms;

namespace BeldaNia
{
    public partial class LoginForm : Form
    {
        #region 字段
        //VPN内网IP
        public static string vpnIP = "";
        //VPN连接备注名
        public static string vpnNoteName = "";
        //VPN用户名
        public static string vpnName = "";
        //VPN密码
        public static string vpnPwd = "";
        //VPN服务器IP
        public static string vpnServerIp = "";
        #endregion

        public LoginForm()
        {
            InitializeComponent();
        }

        #region 事件
        /// <summary>
        /// 登录：保存账号并读取VPN配置
        /// </summary>
        private void btnLogin_Click(object sender, EventArgs e)
        {
            // With either box empty a warning shows and the dialog stays open, so no field
            // changes.
            if (txtUserName.Text == "" || txtPassword.Text == "")
            {
                MessageBox.Show("请输入用户名和密码！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            vpnName = txtUserName.Text;
            vpnPwd = txtPassword.Text;
            // AppSettings gives null for a key missing from the config file, so these fields can
            // end up null.
            vpnServerIp = ConfigurationManager.AppSettings["vpnServerIp"];
            vpnIP = ConfigurationManager.AppSettings["vpnIP"];
            vpnNoteName = ConfigurationManager.AppSettings["vpnNoteName"];
            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
