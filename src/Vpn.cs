/*
 * Wraps Windows dial-up networking for one VPN connection whose name, server addresses and
 * credentials are read from static fields of LoginForm each time a property is accessed.
 * Reachability is checked with ICMP ping. Connecting and disconnecting launch rasdial.exe from the
 * system folder without waiting for it to finish. CreateVPN uses DotRas to add and dial a phone
 * book entry when none exists under the connection name, and otherwise falls back to ConnectToVPN.
 * The LoginForm fields must be set before any of these static operations run.
 */
using System;
using System.Linq;
using System.Diagnostics;
using DotRas;

namespace BeldaNia
{
    class Vpn
    {
        #region 变量


        public class VPN
        {
            #region 字段
            private static string WinDir = System.Environment.GetFolderPath(System.Environment.SpecialFolder.System);
            private static string fileName = @"\rasdial.exe";
            /// <summary>
            /// Full rasdial path, built from the system folder path followed by the
            /// leading-backslash file name. It is computed once when the class is first used.
            /// </summary>
            private static string VPNPROCESS = WinDir + fileName;
            private string _IPToPing = "";
            private bool _isConnected = false;
            #endregion

            #region 属性
            //是否连接
            public bool IsConnected
            {
                get { return _isConnected; }
            }
            //判断是否能连接到的IP
            public string IPToPing
            {
                // Reads LoginForm.vpnIP on every access. TestConnection() pings this address, and
                // CreateVPN uses it as the server address of a new entry.
                get { return LoginForm.vpnIP; }
            }
            //VPN服务器IP
            public string VpnServerIP
            {
                get
                {
                    return getVpnserverip();
                }
            }
            //VPN连接名称
            public string VPNConnectionName
            {
                get
                {
                    // Embeds LoginForm.vpnNoteName in square brackets. The phone book lookup in
                    // CreateVPN and both rasdial calls depend on this exact string, so an entry
                    // created under a different name would not be found.
                    return "某市服务群众工作信息管理平台虚拟专网[" + LoginForm.vpnNoteName + "]";
                }
            }
            //用户名
            public string UserName
            {
                get
                {
                    return getVpnName();
                }
            }
            //密码
            public string Password
            {
                get
                {
                    return getVpnPwd();
                }
            }
            #endregion


            #region 方法
            /// <summary>
            /// 判断是否能连接到VPN服务器IP
            /// </summary>
            /// <returns>连接状态</returns>
            public static bool TestConnection()
            {
                bool flag = false;
                try
                {
                    VPN Profile = new VPN();

                    System.Net.NetworkInformation.Ping pingSend = new System.Net.NetworkInformation.Ping();
                    // Uses Ping's default timeout. Any exception, for example from a null host
                    // name, is caught below and reported as false rather than propagated.
                    if (pingSend.Send(Profile.IPToPing).Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                    pingSend.Dispose();
                    pingSend = null;
                }
                catch (System.Exception)
                {
                    flag = false;
                }
                return flag;
            } //End Function "TestConnection"

            /// <summary>
            /// 判断是否能连接到IP
            /// </summary>
            /// <returns>连接状态</returns>
            public static bool TestConnection(string ipaddress)
            {
                bool flag = false;
                try
                {
                    System.Net.NetworkInformation.Ping pingSend = new System.Net.NetworkInformation.Ping();
                    // Same check against a caller-supplied host, so an unreachable, unresolvable
                    // or null address all give false.
                    if (pingSend.Send(ipaddress).Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                    pingSend.Dispose();
                    pingSend = null;
                }
                catch (System.Exception)
                {
                    flag = false;
                }
                return flag;
            } //End Function "TestConnection"


            /// <summary>
            /// 判断是否能连接到VPN服务器IP
            /// </summary>
            /// <returns>连接状态</returns>
            public static bool TestVpnConnection()
            {

                bool flag = false;
                try
                {
                    System.Net.NetworkInformation.Ping pingSend = new System.Net.NetworkInformation.Ping();
                    // Unlike the other overloads, this waits at most 1000 ms for a reply and
                    // targets vpnServerIp rather than vpnIP.
                    if (pingSend.Send(LoginForm.vpnServerIp, 1000).Status == System.Net.NetworkInformation.IPStatus.Success)
                    {
                        flag = true;
                    }
                    else
                    {
                        flag = false;
                    }
                    pingSend.Dispose();
                    pingSend = null;
                }
                catch (System.Exception)
                {
                    flag = false;
                }
                return flag;
            } //End Function "TestVpnConnection"

            /// <summary>
            /// 连接VPN
            /// </summary>
            /// <returns>true=成功,false=失败</returns>
            public static bool ConnectToVPN()
            {
                VPN Profile = new VPN();
                bool retval = false;

                try
                {
                    // Produces the rasdial command line entry, user, password, each quoted by
                    // QuoteArgument so that values containing spaces stay single arguments.
                    string cmdArgs = string.Format("{0} {1} {2}",
                       QuoteArgument(Profile.VPNConnectionName), QuoteArgument(Profile.UserName), QuoteArgument(Profile.Password));
                    ProcessStartInfo processStartInfo = new
                       ProcessStartInfo(VPNPROCESS, cmdArgs);
                    processStartInfo.CreateNoWindow = true;
                    processStartInfo.UseShellExecute = false;
                    // The process object is disposed at once and its exit code is never read. True
                    // therefore only means rasdial was launched, not that the connection came up.
                    Process.Start(processStartInfo).Dispose();
                    retval = true;
                }
                catch (Exception)
                {
                    retval = false;
                }

                return retval;
            } //End Function "ConnectToVPN"

            /// <summary>
            /// 断开VPN
            /// </summary>
            /// <returns>true=成功,false=失败</returns>
            public static bool DisconnectFromVPN()
            {
                VPN Profile = new VPN();
                bool retval = false;

                try
                {
                    // rasdial given the entry name followed by /d hangs up that connection. As
                    // above, success reflects only that the process started.
                    string cmdArgs = string.Format("{0} /d",
                       QuoteArgument(Profile.VPNConnectionName));
                    ProcessStartInfo processStartInfo = new
                       ProcessStartInfo(VPNPROCESS, cmdArgs);
                    processStartInfo.CreateNoWindow = true;
                    processStartInfo.UseShellExecute = false;
                    Process.Start(processStartInfo).Dispose();
                    retval = true;
                }
                catch (Exception)
                {
                    retval = false;
                }

                return retval;
            } //End Function "DisconnectFromVPN"

            /// <summary>
            /// 为命令行参数加引号
            /// </summary>
            private static string QuoteArgument(string value)
            {
                // Wraps the value in double quotes and backslash-escapes inner quotes, for example
                // a"b becomes "a\"b". Null is treated as empty and becomes two quote characters.
                return "\"" + (value ?? "").Replace("\"", "\\\"") + "\"";
            }


            /// <summary>
            /// 建立VPN连接
            /// </summary>
            /// <returns>true=成功,false=失败</returns>
            public static bool CreateVPN()
            {
                VPN Profile = new VPN();
                System.ComponentModel.IContainer components = new
                   System.ComponentModel.Container();
                RasDialer MyRasDial = new RasDialer(components);
                RasPhoneBook MyPhoneBook = new RasPhoneBook(components);
                // Opens the phone book so its Entries can be searched by the connection name
                // below.
                MyPhoneBook.Open();

                // When the entry already exists, it is dialled through rasdial; this method does
                // not wait for it and returns only whether rasdial started.
                if (MyPhoneBook.Entries.Contains(Profile.VPNConnectionName))
                {
                    // The dialer and phone book are released before handing off. The result is
                    // whatever ConnectToVPN reports, so this path does not wait for the dial
                    // either.
                    components.Dispose();
                    return ConnectToVPN();
                }
                else
                {        
               
                    // Builds an L2TP-first VPN entry pointing at IPToPing, using the RAS device
                    // looked up by the name (L2TP) and device type vpn. Exceptions here are
                    // outside the try block and reach the caller.
                    RasEntry Entry = RasEntry.CreateVpnEntry(Profile.VPNConnectionName, Profile.IPToPing, RasVpnStrategy.L2tpFirst, RasDevice.GetDeviceByName("(L2TP)", "vpn"));
                    MyPhoneBook.Entries.Add(Entry);
                    MyRasDial.EntryName = Profile.VPNConnectionName;
                    // Points the dialer at the all-users phone book, where it resolves EntryName.
                    MyRasDial.PhoneBookPath = RasPhoneBook.GetPhoneBookPath(RasPhoneBookType.AllUsers);

                    try
                    {
                        MyRasDial.Credentials = new System.Net.NetworkCredential(Profile.UserName, Profile.Password);
                        // DialAsync returns immediately, so true means the dial was started, not
                        // that it connected.
                        MyRasDial.DialAsync();
                        return true;
                    }
                    catch (Exception)
                    {
                        // A failure while setting credentials or starting the dial disposes the
                        // dialer and phone book before reporting false.
                        components.Dispose();
                        return false;
                    }
                }
            } //End Function "CreateVPN"

            /// <summary>
            /// Pass-through to LoginForm.vpnPwd, read at call time and never cached here.
            /// </summary>
            public string getVpnPwd()
            {
                return LoginForm.vpnPwd;
            }
            /// <summary>
            /// Pass-through to LoginForm.vpnName, backing the UserName property.
            /// </summary>
            public string getVpnName()
            {
                return LoginForm.vpnName;

            }
            /// <summary>
            /// Pass-through to LoginForm.vpnServerIp, the same value TestVpnConnection pings.
            /// </summary>
            public string getVpnserverip()
            {
                return LoginForm.vpnServerIp; 

            }


            #endregion
        }
        #endregion
    }

}
