/*
 * Fills in and submits a shown LoginForm, then checks the static fields it sets; the expected IP
 * addresses and note name must match the test project's app config.
 */
using System.Windows.Forms;
using Xunit;

namespace BeldaNia.Tests
{
    public class LoginFormTests
    {
        [Fact]
        public void Login_sets_the_account_and_the_VPN_settings()
        {
            using (LoginForm login = new LoginForm())
            {
                // PerformClick raises Click only on a selectable, hence visible, button, so the
                // form is shown first.
                login.Show();
                login.Controls["txtUserName"].Text = "zhang";
                login.Controls["txtPassword"].Text = "secret";
                ((Button)login.Controls["btnLogin"]).PerformClick();
            }
            Assert.Equal("zhang", LoginForm.vpnName);
            Assert.Equal("secret", LoginForm.vpnPwd);
            Assert.Equal("127.0.0.1", LoginForm.vpnServerIp);
            Assert.Equal("127.0.0.1", LoginForm.vpnIP);
            Assert.Equal("本机", LoginForm.vpnNoteName);
        }
    }
}
