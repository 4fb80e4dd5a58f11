using System;
using System.IO;

namespace MelviRo
{
    public static class LogFileWriter
    {
        /// <summary>
        /// Schreibt die Logging Daten in eine Datei auf die Festplatte
        /// </summary>
        /// <param name="log">LogText</param>
        public static void LogFile(string log)
        {
            // Appends to the log file and creates it if it is missing. The PelriMex folder under
            // LocalApplicationData must already exist, otherwise this throws.
            using (StreamWriter w = File.AppendText(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + "\\PelriMex\\PelriMex.log"))
            {
                //Write a line of text to the file
                w.WriteLine(log);
            }
        }
    }
}
