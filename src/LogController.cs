using System;
using System.IO;

namespace Punto_venta
{
    /// <summary>
    /// Appends dated lines to log.txt beside the program.
    /// </summary>
    static class LogController
    {
        public static void WriteLog(string mensaje)
        {
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log.txt"),
                DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + mensaje + Environment.NewLine);
        }
    }
}
