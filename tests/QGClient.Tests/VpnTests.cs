/*
 * Exercises the Vpn.VPN methods against the DotRas phone book file and loopback, with settings put
 * into LoginForm's static fields by the constructor, which xUnit runs before each test. Since
 * those fields and the phone book file are shared, the assembly attribute turns off parallel runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DotRas;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BeldaNia.Tests
{
    public class VpnTests
    {
        public VpnTests()
        {
            LoginForm.vpnName = "tester";
            LoginForm.vpnPwd = "secret";
            LoginForm.vpnServerIp = "127.0.0.1";
            LoginForm.vpnIP = "127.0.0.1";
            LoginForm.vpnNoteName = "测试";
        }

        [Fact]
        public void Connect_button_creates_the_phone_book_entry_once()
        {
            // The single-section check relies on this fresh note name giving a connection name not
            // already in the persistent phone book file.
            LoginForm.vpnNoteName = Guid.NewGuid().ToString("N");
            // OnClick is invoked through reflection because PerformClick does nothing on a window
            // that is never shown.
            MethodInfo onClick = typeof(Button).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);
            using (MainWindow window = new MainWindow())
            {
                onClick.Invoke(window.Controls["btnConnect"], new object[] { EventArgs.Empty });
                onClick.Invoke(window.Controls["btnConnect"], new object[] { EventArgs.Empty });
            }
            string header = "[" + new Vpn.VPN().VPNConnectionName + "]";
            string[] lines = File.ReadAllLines(RasPhoneBook.GetPhoneBookPath(RasPhoneBookType.AllUsers));
            Assert.Single(lines, header);
            // The line after the header is the PhoneNumber line that RasEntryCollection.Add writes
            // first.
            Assert.Equal("PhoneNumber=127.0.0.1", lines[Array.IndexOf(lines, header) + 1]);
        }

        [Fact]
        public void ConnectToVPN_dials_through_rasdial()
        {
            Assert.True(Vpn.VPN.ConnectToVPN());
        }

        [Fact]
        public void DisconnectFromVPN_hangs_up_through_rasdial()
        {
            Assert.True(Vpn.VPN.DisconnectFromVPN());
        }

        [Fact]
        public void Reachability_checks_answer_for_loopback_and_not_for_an_unknown_name()
        {
            Assert.True(Vpn.VPN.TestVpnConnection());
            Assert.True(Vpn.VPN.TestConnection());
            Assert.True(Vpn.VPN.TestConnection("127.0.0.1"));
            Assert.False(Vpn.VPN.TestConnection("nohost.invalid"));
            // Pointing both settings at an unresolvable .invalid name makes the parameterless
            // checks fail, showing they read these fields.
            LoginForm.vpnServerIp = "nohost.invalid";
            LoginForm.vpnIP = "nohost.invalid";
            Assert.False(Vpn.VPN.TestVpnConnection());
            Assert.False(Vpn.VPN.TestConnection());
        }
    }
}
