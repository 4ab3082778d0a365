/*
 * Appends error lines to a dated file in a Log folder under the application's base directory. The
 * two shorter overloads fill in the missing fields and pass them to the four-argument Write. That
 * overload creates the folder if needed, tab-joins a timestamp with the fields and flattens line
 * breaks, so each call stays one line.
 */
using System;
using System.IO;

namespace TN.ComLib.File
{
    /// <summary>
    /// Error log: one dated line per call, appended to Log/yyyyMMdd.log under the application's
    /// folder.
    /// </summary>
    public class Log
    {
        public static void Write(string where, string source, string message, string stackTrace)
        {
            string dir = Path.Combine(AppContext.BaseDirectory, "Log");
            Directory.CreateDirectory(dir);
            string line = string.Join("\t", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), where, source, message, stackTrace);
            // The file is named from today's date, so a call after midnight starts a new file.
            System.IO.File.AppendAllText(Path.Combine(dir, System.DateTime.Today.ToString("yyyyMMdd") + ".log"),
                                         line.Replace("\r", "").Replace("\n", " ") + Environment.NewLine);
        }

        public static void Write(string where, Exception ex)
        {
            Write(where, ex.Source, ex.Message, ex.StackTrace);
        }

        public static void Write(string where, string message)
        {
            Write(where, "", message, "");
        }
    }
}
