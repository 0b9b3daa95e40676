// Stand-in for the framework's Inventec.Common.Logging.LogSystem: writes each entry as a line on stderr.
using System;

namespace Inventec.Common.Logging
{
    public static class LogSystem
    {
        public static void Error(Exception ex)
        {
            Write("ERROR", null, ex);
        }

        public static void Error(string message)
        {
            Write("ERROR", message, null);
        }

        public static void Error(string message, Exception ex)
        {
            Write("ERROR", message, ex);
        }

        public static void Warn(Exception ex)
        {
            Write("WARN", null, ex);
        }

        public static void Warn(string message)
        {
            Write("WARN", message, null);
        }

        public static void Debug(string message)
        {
            Write("DEBUG", message, null);
        }

        private static void Write(string level, string message, Exception ex)
        {
            Console.Error.WriteLine("{0:yyyy-MM-dd HH:mm:ss} {1} {2}{3}", DateTime.Now, level, message, ex == null ? "" : " " + ex);
        }
    }
}
