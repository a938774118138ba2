/*
 * Account and machine helpers for the licence checks: the symmetric cipher shared with the
 * account server (DESFileClass's DES with an 8-character key and vector), the password hash sent
 * to it, and the machine code that identifies this computer.
 */
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;
using Customerinfo.operateHelp;

namespace Customerinfo.SearchEngine
{
    public class RegCheck
    {
        public string Encode(string data, string key, string iv)
        {
            return DESFileClass.Encode(data, key, iv);
        }

        public string Decode(string data, string key, string iv)
        {
            return DESFileClass.Decode(data, key, iv);
        }

        /// <summary>MD5 of the password's UTF-8 bytes, as 32 lower-case hex digits.</summary>
        public string UserMd5(string password)
        {
            using (MD5 md5 = MD5.Create())
            {
                return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(password ?? "")));
            }
        }

        /// <summary>
        /// The machine code: 16 upper-case hex digits of the MD5 of the machine name and the
        /// hardware addresses of the network cards, so it stays the same across runs.
        /// </summary>
        public string GetComputerCode()
        {
            string macs = string.Join(",", NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(a => a.Length > 0)
                .OrderBy(a => a));
            using (MD5 md5 = MD5.Create())
            {
                return Hex(md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName + "|" + macs))).Substring(0, 16).ToUpperInvariant();
            }
        }

        private static string Hex(byte[] bytes)
        {
            StringBuilder sb = new StringBuilder(bytes.Length * 2);
            foreach (byte b in bytes)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }
    }
}
