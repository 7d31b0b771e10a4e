// Stand-in for the Malibu platform's GenTools library: the log that AsmUp writes to.
using System;
using System.IO;
using System.Windows.Forms;

namespace GenTools
{
    public static class Log
    {
        private static readonly object _lock = new object();

        public static string LogPath { get; set; } = "";

        public static string LogFileName { get; set; } = "";

        /// <summary>
        /// Appends a dated line to LogPath\LogFileName, creating the folder when it is missing.
        /// </summary>
        public static void WriteString(string text)
        {
            lock (_lock)
            {
                if (LogPath != "")
                    Directory.CreateDirectory(LogPath);
                File.AppendAllText(Path.Combine(LogPath, LogFileName), DateTime.Now + " " + text + Environment.NewLine);
            }
        }

        public static void ExcSave(Exception ex)
        {
            ExcSave(ex, false);
        }

        public static void ExcSave(Exception ex, bool show)
        {
            WriteString(ex.ToString());
            if (show)
                MessageBox.Show(ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
