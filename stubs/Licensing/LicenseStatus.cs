// Stands in for the vendor's licensing library: licence status (always "not licensed") and this machine's hardware id.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace dXNVZbD4i1JFa5JSQS3
{
    public static class mgshwGDK1DGh0AiPkNe
    {
        /// <summary>
        /// Licence status. No licence server is reachable from here, so the answer is always
        /// "not licensed".
        /// </summary>
        public static bool p3OATpltSGt()
        {
            return false;
        }

        /// <summary>
        /// Hardware id of this machine: the flags choose which parts go in (processor, machine id,
        /// system disk, network adapter); the parts are hashed, so the id is the same on every run.
        /// </summary>
        public static string QatATql6k7v(bool cpu, bool machine, bool disk, bool network)
        {
            var sb = new StringBuilder();
            if (cpu)
                sb.Append(Environment.ProcessorCount).Append(Environment.GetEnvironmentVariable("PROCESSOR_IDENTIFIER")).Append(ReadLine("/proc/cpuinfo", "model name"));
            if (machine)
                sb.Append(Environment.MachineName).Append(ReadLine("/etc/machine-id", ""));
            if (disk)
                sb.Append(DriveInfo.GetDrives().Where(d => d.IsReady).Select(d => d.Name + d.TotalSize).FirstOrDefault());
            if (network)
                sb.Append(NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString()).OrderBy(a => a).FirstOrDefault());
            using (var sha = SHA256.Create())
            {
                var hash = sha.ComputeHash(Encoding.UTF8.GetBytes(sb.ToString()));
                return string.Join("-", Enumerable.Range(0, 4).Select(i => BitConverter.ToString(hash, i * 4, 4).Replace("-", "")));
            }
        }

        private static string ReadLine(string path, string prefix)
        {
            return File.Exists(path) ? File.ReadLines(path).FirstOrDefault(l => l.StartsWith(prefix)) : null;
        }
    }
}
