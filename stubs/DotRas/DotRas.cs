// Stand-in for the DotRas library and the Windows Remote Access Service it wraps: only the
// members that Vpn.cs calls. The phone book is an INI-style text file; dialling prints a line.
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Net;

namespace DotRas
{
    public enum RasVpnStrategy { L2tpFirst }

    public enum RasPhoneBookType { User, AllUsers }

    public sealed class RasDevice
    {
        /// <summary>
        /// Only these two fixed devices exist in this stub, whereas DotRas lists the devices
        /// actually installed on the machine.
        /// </summary>
        private static readonly RasDevice[] Devices =
        {
            new RasDevice("WAN Miniport (L2TP)", "vpn"),
            new RasDevice("WAN Miniport (PPTP)", "vpn")
        };

        private RasDevice(string name, string deviceType)
        {
            Name = name;
            DeviceType = deviceType;
        }

        public string Name { get; }
        public string DeviceType { get; }

        public static RasDevice GetDeviceByName(string name, string deviceType)
        {
            return Devices.FirstOrDefault(d => d.Name.Contains(name) && d.DeviceType == deviceType);
        }
    }

    public sealed class RasEntry
    {
        internal string Name, PhoneNumber;
        internal RasDevice Device;
        internal RasVpnStrategy VpnStrategy;

        public static RasEntry CreateVpnEntry(string name, string serverAddress, RasVpnStrategy strategy, RasDevice device)
        {
            if (string.IsNullOrEmpty(name)) throw new ArgumentException("The entry name is empty.", nameof(name));
            if (string.IsNullOrEmpty(serverAddress)) throw new ArgumentException("The server address is empty.", nameof(serverAddress));
            if (device == null) throw new ArgumentNullException(nameof(device));
            // This stub keeps only name, server, device and strategy, while DotRas fills in a full
            // set of entry properties.
            return new RasEntry { Name = name, PhoneNumber = serverAddress, Device = device, VpnStrategy = strategy };
        }
    }

    public sealed class RasEntryCollection
    {
        private readonly string path;

        internal RasEntryCollection(string path)
        {
            this.path = path;
        }

        /// <summary>The lines of the entry's section, or null when the phone book lacks it.</summary>
        internal string[] Find(string name)
        {
            string[] lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0];
            int i = Array.IndexOf(lines, "[" + name + "]");
            return i < 0 ? null : lines.Skip(i + 1).TakeWhile(l => !l.StartsWith("[")).ToArray();
        }

        public bool Contains(string name)
        {
            return Find(name) != null;
        }

        public void Add(RasEntry entry)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, string.Format("[{0}]\r\nPhoneNumber={1}\r\nDevice={2}\r\nVpnStrategy={3}\r\n\r\n",
                entry.Name, entry.PhoneNumber, entry.Device.Name, entry.VpnStrategy));
        }
    }

    public class RasPhoneBook : Component
    {
        public RasPhoneBook(IContainer container)
        {
            container.Add(this);
        }

        public RasEntryCollection Entries { get; private set; }

        public void Open()
        {
            Entries = new RasEntryCollection(GetPhoneBookPath(RasPhoneBookType.AllUsers));
        }

        public static string GetPhoneBookPath(RasPhoneBookType phoneBookType)
        {
            Environment.SpecialFolder folder = phoneBookType == RasPhoneBookType.User
                ? Environment.SpecialFolder.ApplicationData : Environment.SpecialFolder.CommonApplicationData;
            return Path.Combine(Environment.GetFolderPath(folder), "Microsoft", "Network", "Connections", "Pbk", "rasphone.pbk");
        }
    }

    public class RasDialer : Component
    {
        public RasDialer(IContainer container)
        {
            container.Add(this);
        }

        public string EntryName { get; set; }
        public string PhoneBookPath { get; set; }
        public NetworkCredential Credentials { get; set; }

        /// <summary>
        /// Nothing is dialled and no connection events are raised here: the stub only looks up the
        /// entry and prints a line, whereas DotRas starts a real asynchronous dial.
        /// </summary>
        public void DialAsync()
        {
            string[] entry = new RasEntryCollection(PhoneBookPath).Find(EntryName);
            if (entry == null) throw new InvalidOperationException("The entry " + EntryName + " is not in the phone book " + PhoneBookPath + ".");
            string server = entry.Where(l => l.StartsWith("PhoneNumber=")).Select(l => l.Substring("PhoneNumber=".Length)).FirstOrDefault();
            Console.WriteLine("DotRas: dialling {0} at {1} as {2}", EntryName, server, Credentials == null ? "" : Credentials.UserName);
        }
    }
}
