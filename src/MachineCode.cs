using System;
using System.Security.Cryptography;
using System.Text;

namespace 生成二维码
{
    public static class MachineCode
    {
        /// <summary>
        /// Identifies this machine: the MD5 of its name, as 32 hex digits. It stays the same
        /// across starts and needs no WMI.
        /// </summary>
        public static string GetMachineCodeString()
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(Environment.MachineName));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
