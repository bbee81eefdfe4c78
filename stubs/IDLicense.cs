// Stand-in for VelmeTraLicense, the vendor's licence library, which can't be had.
// GetProcID and GetAllMacID read this PC; DecryptLic always refuses, so no licence can be made
// or read and the licence check in frmMain_Load stays in force.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace VelmeTraLicense
{
    public class IDLicense
    {
        /// <summary>
        /// A 16-character ID of this machine (hex of a hash of its name).
        /// </summary>
        public string GetProcID()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.ASCII.GetBytes(Environment.MachineName));
                return BitConverter.ToString(hash, 0, 8).Replace("-", "");
            }
        }

        /// <summary>
        /// This PC's MAC addresses, 12 hex digits each; loopback and empty addresses are left out.
        /// </summary>
        public List<string> GetAllMacID()
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Select(n => n.GetPhysicalAddress().ToString())
                .Where(mac => mac.Length == 12 && mac != "000000000000")
                .ToList();
        }

        public string DecryptLic(string lic_crypt)
        {
            throw new NotSupportedException("Licence library not available: the licence cannot be read");
        }
    }
}
