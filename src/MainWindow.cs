/*
 * Asks for a login when the window loads and closes the window unless the dialog returns OK. Its
 * three buttons then connect, disconnect or test the VPN through static Vpn.VPN methods, writing
 * each outcome into the status label.
 */
using System;
using System.Windows.Forms;

namespace BeldaNia
{
    public partial class MainWindow : Form
    {
        public MainWindow()
        {
            InitializeComponent();
        }

        #region 事件
        /// <summary>
        /// 启动时先登录，未登录则退出程序
        /// </summary>
        private void MainWindow_Load(object sender, EventArgs e)
        {
            using (LoginForm login = new LoginForm())
            {
                if (login.ShowDialog(this) != DialogResult.OK)
                {
                    Close();
                }
            }
        }

        //连接VPN
        private void btnConnect_Click(object sender, EventArgs e)
        {
            // On success the label shows the connection name, read from a new VPN instance.
            lblStatus.Text = Vpn.VPN.CreateVPN() ? "正在连接" + new Vpn.VPN().VPNConnectionName + "……" : "连接失败";
        }

        //断开VPN
        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            lblStatus.Text = Vpn.VPN.DisconnectFromVPN() ? "已断开" : "断开失败";
        }

        //测试连接
        private void btnTest_Click(object sender, EventArgs e)
        {
            // Two separate checks, the server and the intranet address, are each reported on their
            // own.
            lblStatus.Text = "VPN服务器" + (Vpn.VPN.TestVpnConnection() ? "可以连通" : "无法连通")
                + "，内网地址" + (Vpn.VPN.TestConnection() ? "可以连通" : "无法连通");
        }
        #endregion
    }
}
