/*
 * Appends one line per call to Log.txt in the application's base directory, stamped with local
 * time to the second. The other two overloads build a string and pass it to the first, whose lock
 * keeps concurrent writers in this process from interleaving.
 */
using System;
using System.IO;

namespace 生成二维码
{
    /// <summary>
    /// Appends time-stamped entries to Log.txt beside the exe.
    /// </summary>
    public static class Log
    {
        private static readonly object sync = new object();

        public static void WriteLog(string message)
        {
            lock (sync)
            {
                File.AppendAllText(AppDomain.CurrentDomain.BaseDirectory + "Log.txt",
                    DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }

        public static void WriteLog(Exception ex)
        {
            WriteLog(ex.ToString());
        }

        public static void WriteLog(object[] values)
        {
            WriteLog(string.Join(" ", values));
        }
    }
}
