using System;
using System.IO;
using System.Text;

namespace PelriMex.Tests
{
    /// <summary>
    /// Writes an invented Losung file for a whole year: every text names its date, so a test can
    /// tell which day it was given.
    /// </summary>
    public static class Losungsdatei
    {
        /// <summary>Makes the Lehrtext longer than a line, so that wrapping shows.</summary>
        public const string Lang = "und noch einige erfundene Worte mehr, damit diese Zeile sicher umbrochen werden muss";

        public static string Schreibe(string ordner, int jahr)
        {
            Directory.CreateDirectory(ordner);
            StringBuilder xml = new StringBuilder("<FreeXml>");
            for (DateTime tag = new DateTime(jahr, 1, 1); tag.Year == jahr; tag = tag.AddDays(1))
            {
                string d = tag.ToString("yyyy-MM-dd");
                xml.Append("<Losungen><Datum>" + d + "T00:00:00</Datum><Wtag>Tag</Wtag>")
                   .Append(tag.DayOfWeek == DayOfWeek.Sunday ? "<Sonntag>Sonntag " + d + "</Sonntag>" : "")
                   .Append("<Losungstext>Losung " + d + "</Losungstext><Losungsvers>Vers " + d + "</Losungsvers>")
                   .Append("<Lehrtext>Lehrtext " + d + " " + Lang + "</Lehrtext><Lehrtextvers>Lehrvers " + d + "</Lehrtextvers></Losungen>");
            }
            string datei = Path.Combine(ordner, "Test " + jahr + ".xml");
            File.WriteAllText(datei, xml.Append("</FreeXml>").ToString());
            return datei;
        }
    }
}
