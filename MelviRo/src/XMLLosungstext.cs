/*
 * Reads the text for a date from a yearly XML file of dated entries and formats it as lines for
 * display. The instance keeps a current date, which GetTextNow and the day and month steppers move
 * before each read through XMLLosungLesen. That method switches to the file for the date's year
 * from the same folder when needed and finds the first entry whose Datum contains the month and
 * day. It then joins a date header with the text fields wrapped by MaxStringProLine. The document
 * and its root are static, so every instance reads the file last loaded by any of them.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace MelviRo
{
    public class XMLLosungstext
    {
        private static XmlDocument docPelriMex;
        private static XmlElement rootPelriMex;
        private DateTime dt;
        private string losungsTxt;
        private string filename;
        private int anzahlZeichen = 60;

        public XMLLosungstext(string filena)
        {
            SetXMLFile(filena);
            dt = DateTime.Now;
        }

        public bool SetXMLFile(string filenam)
        {
            try
            {
                if (filenam.Equals(""))
                {
                    // An empty name selects the file for the current year next to the executable.
                    filename = Application.StartupPath + "\\Losungen Free " + DateTime.Now.Year.ToString() + ".xml";
                }
                else
                {
                    filename = filenam;
                }
                docPelriMex = new XmlDocument();
                // External resources are not resolved while loading.
                docPelriMex.XmlResolver = null;
                docPelriMex.Load(filename);
                rootPelriMex = docPelriMex.DocumentElement;
                return true;
            }
            catch (Exception)
            {
            }
            // On failure this returns false. docPelriMex is then already a new empty document,
            // while rootPelriMex keeps any earlier root.
            return false;
        }

        public bool ExistFile()
        {
            return rootPelriMex != null;
        }

        public string XMLLosungLesen(DateTime datum)
        {
            string tmp;
            XmlNodeList elemList;
            string searchDatum;

            // With no document loaded yet, tries the default file once. If that fails, the date
            // gets an empty string.
            if (rootPelriMex == null)
            {
                if (!SetXMLFile(""))
                {
                    return "";
                }
            }

            tmp = rootPelriMex.OwnerDocument.BaseURI;
            // BaseURI is a file URI, so the folder is cut at the last '/' and turned back into a
            // local path below.
            string path = tmp.Substring(0, tmp.LastIndexOf('/'));
            // The year is matched against the end of the file name, as in the search below, so a
            // folder name that holds the year does not count.
            if (!tmp.EndsWith(datum.Year.ToString() + ".xml"))
            {
                // Takes the first file in that folder whose name ends in the year and .xml.
                string[] file = Directory.GetFiles(new Uri(path).LocalPath, "*"+datum.Year.ToString()+".xml");
                // With no match, tmp becomes empty: the load fails, the warning is shown and the
                // date gets no text, while the loaded file stays.
                tmp = file.Length > 0 ? file[0] : "";

                try
                {
                    docPelriMex.Load(tmp);
                    rootPelriMex = docPelriMex.DocumentElement;
                }
                catch (Exception)
                {
                    MessageBox.Show("Die Losungsdatei für das Jahr " + datum.Year.ToString() + " ist nicht vorhanden", 
                        "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return "";
                }
            }

            tmp = "";
            // Month and day are padded to two digits, e.g. the fifth of March gives "03-05", and
            // matched anywhere in Datum.
            searchDatum = PlusNull(datum.Month.ToString()) + "-" + PlusNull(datum.Day.ToString());
            elemList = rootPelriMex.ChildNodes;
            foreach (XmlNode node in elemList)
            {
                tmp = node["Datum"].InnerText;
                if (tmp.IndexOf(searchDatum)>-1)
                {
                    tmp = GetDatumToText(node["Datum"].InnerText, node["Wtag"].InnerText);
                    if (node["Sonntag"] != null && !node["Sonntag"].InnerText.Equals(""))
                        tmp = tmp + MaxStringProLine(node["Sonntag"].InnerText).Trim() + "\n";
                    // A line holding one space separates the date header from the text.
                    tmp += " " +  "\n";
                    tmp = tmp + MaxStringProLine(node["Losungstext"].InnerText).Trim() + "\n";
                    tmp = tmp + MaxStringProLine(node["Losungsvers"].InnerText).Trim() + "\n\n";
                    tmp = tmp + MaxStringProLine(node["Lehrtext"].InnerText).Trim() + "\n";
                    tmp = tmp + MaxStringProLine(node["Lehrtextvers"].InnerText).Trim() + "\n";
                    break;
                }
            }

            // Drops the final "\n". If no node matched, tmp holds no such text (the last node's
            // Datum, or nothing), and the date gets no text.
            losungsTxt = tmp.EndsWith("\n") ? tmp.Substring(0, tmp.Length - 1) : "";

            return losungsTxt;
        }

        private static string PlusNull(string str)
        {
            if (str.Length < 2)
                str = "0" + str;
            return str;
        }

        private string MaxStringProLine(string str)
        {
            string retStr;
            string bstr = "";
            string astr = "";

            // Wraps at the last space before anzahlZeichen and recurses on the rest. With no space
            // in that range, a word longer than the line stays whole and the line ends at the
            // first space after it; a text without any space stays as it is.
            if (str.Length > anzahlZeichen && str.Contains(" "))
            {
                // With anzahlZeichen 10, "aaaa bbbb cccc" splits at the space at index 9 into
                // "aaaa bbbb" and "cccc".
                int pos = str.Substring(0, anzahlZeichen).LastIndexOf(" ");
                if (pos < 0)
                    pos = str.IndexOf(" ");
                astr = str.Substring(pos + 1);
                if (astr.Length > anzahlZeichen)
                {
                    bstr = MaxStringProLine(astr);
                }
                else
                {
                    bstr = astr;
                }
                retStr = str.Substring(0, pos) + "\n" + bstr;
            }
            else
            {
                retStr = str;
            }

            return retStr;
        }

        public string GetTextNow()
        {
            dt = DateTime.Now;
            return XMLLosungLesen(dt);
        }

        /// <summary>
        /// Changes the wrap width for texts read afterwards; the default is 60.
        /// </summary>
        public void SetAnzahlZeichen(int anz)
        {
            anzahlZeichen = anz;
        }

        /// <summary>
        /// AddMonths keeps the day where it exists and otherwise uses the month's last day, so
        /// stepping on from the 31st can move the day.
        /// </summary>
        public string GetPreviousMonth()
        {
            dt = dt.AddMonths(-1);
            return XMLLosungLesen(dt);
        }

        public string GetPreviousDay()
        {
            dt = dt.AddDays(-1);
            return XMLLosungLesen(dt);
        }

        public string GetNextDay()
        {
            dt = dt.AddDays(1);
            return XMLLosungLesen(dt);
        }

        public string GetNextMonth()
        {
            dt = dt.AddMonths(1);
            return XMLLosungLesen(dt);
        }

        public string GetLosungsText()
        {
            return XMLLosungLesen(dt);
        }

        /// <summary>
        /// Expects Datum to start with a four-digit year, then month and day at fixed positions, as
        /// in yyyy-MM-dd. Month 03 and day 05 give "wtag, 05. März yyyy".
        /// </summary>
        private string GetDatumToText(string datum, string wtag)
        {
            string[] monatname = {
                "Januar", "Februar", "März", "April", "Mai", "Juni",
                "Juli", "August", "September", "Oktober", "November", "Dezember"
            };

            return wtag + ", " + datum.Substring(8, 2) + ". " + monatname[int.Parse(datum.Substring(5, 2)) - 1] + " " + datum.Substring(0, 4) + "\n";
        }

        /// <summary>
        /// Returns the name chosen by SetXMLFile, not a file for another year that XMLLosungLesen
        /// may have loaded since.
        /// </summary>
        public string GetLosungsFile()
        {
            return filename;
        }
    }
}
