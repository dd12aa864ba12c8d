using System;
using System.IO;
using System.Reflection;

namespace Alvovik.Logging
{
    /// <summary>
    /// Writes exceptions to Log.txt beside the library while Enable is true.
    /// </summary>
    public static class Log
    {
        public static bool Enable;

        public static void WriteException(Exception e)
        {
            if (!Enable || e == null)
                return;
            string path = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Log.txt");
            File.AppendAllText(path, DateTime.Now.ToString("s") + " " + e + Environment.NewLine);
        }
    }
}
