// Part of the stand-in for the broker's servers: finds its data files (stubdata/ beside the Stubs assembly)
// and tells whether a server host names this machine, where the stand-in servers run. While a file "offline" lies in
// stubdata/, the stand-in servers are down: their connections are lost and new ones fail until it is removed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Stubs
{
    internal static class DataFiles
    {
        public static string PathOf(string fileName)
        {
            string folder = Path.GetDirectoryName(typeof(DataFiles).Assembly.Location);
            return Path.Combine(Path.Combine(folder, "stubdata"), fileName);
        }

        /// <summary>The rows of a comma-separated data file, without blank lines and '#' comments; the first row is the header.</summary>
        public static List<Dictionary<string, string>> ReadCsv(string fileName)
        {
            List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
            string[] header = null;
            foreach (string rawLine in File.ReadAllLines(PathOf(fileName)))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] cells = line.Split(',');
                if (header == null) { header = cells; continue; }
                Dictionary<string, string> row = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                for (int i = 0; i < header.Length; i++)
                    row[header[i].Trim()] = i < cells.Length ? cells[i].Trim() : "";
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>True while the file stubdata/offline exists: the stand-in servers of this machine are down.</summary>
        public static bool Offline { get { return File.Exists(PathOf("offline")); } }

        public static bool IsThisMachine(string host)
        {
            if (string.IsNullOrEmpty(host)) return false;
            try
            {
                IPAddress[] addresses;
                IPAddress parsed;
                if (IPAddress.TryParse(host, out parsed)) addresses = new IPAddress[] { parsed };
                else addresses = Dns.GetHostAddresses(host);
                List<IPAddress> own = new List<IPAddress>();
                try { own.AddRange(Dns.GetHostAddresses(Dns.GetHostName())); } catch (SocketException) { }
                foreach (IPAddress address in addresses)
                    if (IPAddress.IsLoopback(address) || own.Contains(address)) return true;
            }
            catch (SocketException) { }
            return false;
        }
    }
}
