namespace MelviRo
{
    using System.Xml;
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Xml.XPath;
    using System.IO;
    using System.Drawing;
    using System.Drawing.Text;

    /// <summary>
    /// Keeps the display settings in XMLPelriMex.xml inside the PelriMex settings folder. A
    /// "current node" (xnXMLParameter) decides where the reader and writer look for parameters, and
    /// every write saves the whole file at once.
    /// </summary>
    public class XMLParameter
    {
        /// <summary>
        /// The document and root are static, so they are shared by all instances. Each new instance
        /// reloads them in XMLFileLaden and replaces them for every other instance.
        /// </summary>
        private static XmlDocument docXMLParameter;
        private static XmlElement rootXMLParameter;
        private XmlNode xnXMLParameter;
        private Dictionary<string, Color> textFarben;
        private string filename, startpath;
        private Color v_cFontCaptionColor;
        private Color v_cFontTextColor;

        /// <summary>
        /// Tries three base folders in turn: local application data, then
        /// Application.UserAppDataPath, then roaming application data. The next one is tried only
        /// if creating PelriMex in the one before it throws.
        /// </summary>
        public XMLParameter()
        {
            try
            {
                startpath = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                if (!Directory.Exists(startpath + "\\" + "PelriMex"))
                {
                    try
                    {
                        Directory.CreateDirectory(startpath + "\\" + "PelriMex");
                    }
                    catch (Exception)
                    {
                        startpath = Application.UserAppDataPath;
                        if (!Directory.Exists(startpath + "\\" + "PelriMex"))
                        {
                            try
                            {
                                Directory.CreateDirectory(startpath + "\\" + "PelriMex");
                            }
                            catch (Exception)
                            {
                                startpath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                                if (!Directory.Exists(startpath + "\\" + "PelriMex"))
                                {
                                    try
                                    {
                                        Directory.CreateDirectory(startpath + "\\" + "PelriMex");
                                    }
                                    catch (Exception)
                                    {
                                        MessageBox.Show("Es konnte die Parameterdatei nicht erstellt werden. Bitte schauen Sie nach " +
                                                             "ob Sie schreibrechte auf das Verzeichnis: " + startpath + " besitzen", "Hinweis",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                    }
                                }
                            }
                        }
                    }
                }
                // From here on startpath means the PelriMex folder itself. The backup, cancel and
                // image path methods all build their paths from it.
                startpath = startpath + "\\" + "PelriMex";
                this.filename = startpath + "\\XMLPelriMex.xml";

                // Kopiere die Datei von den Defaultpfad wenn nicht vorhanden
                if (!File.Exists(this.filename))
                {
                    // A settings file shipped next to the executable serves as the initial
                    // template when the user has none yet.
                    string DefaultPfad = Application.StartupPath;
                    if (File.Exists(DefaultPfad + "\\XMLPelriMex.xml"))
                    {
                        try
                        {
                            File.Copy(DefaultPfad + "\\XMLPelriMex.xml", startpath + "\\XMLPelriMex.xml", true);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show("Es konnte die Parameterdatei nicht kopiert werden. Bitte schauen Sie nach, " +
                                                 "ob Sie leserechte auf das Verzeichnis:\r\n\r\n" + startpath + "\r\n\r\nbesitzen." + ex.ToString(), "Hinweis",
                                                 MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        }
                    }
                }
                // Muss die kopie der Datei erstellen falls da etwas verhunzt wird mit der echten
                try
                {
                    if (File.Exists(startpath + "\\XMLPelriMex.xml"))
                    {
                        // The backup is taken before the file is loaded, so it holds the state
                        // from program start. SetCancelEdit copies it back and SetRetryFile
                        // refreshes it.
                        File.Copy(startpath + "\\XMLPelriMex.xml", startpath + "\\XMLPelriMex_Sicherung.xml", true);
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("Leider können Sie die Software nicht nutzen, Sie besitzen " +
                                    "nicht genügend Rechte um Ihre Einstellungen speichern zu dürfen.\r\nBitte wenden Siesich an Ihren Administrator, danke.",
                                     "Hinweis",
                                     MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Without a writable backup the process ends here, and the catch below is
                    // never reached.
                    Environment.Exit(0);
                }
                XMLFileLaden();
            }
            catch (Exception)
            {
                MessageBox.Show("Es konnte die Parameterdatei nicht erstellt werden. Bitte schauen Sie nach " +
                                "ob Sie schreibrechte auf das Verzeichnis: " + startpath + " besitzen", "Hinweis",
                                MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        public void setNulls()
        {
            docXMLParameter = null;
            rootXMLParameter= null;
            xnXMLParameter = null;
            textFarben = null;
            this.filename = null;
            this.startpath= null;
        }
        /// <summary>
        /// Lädt das XML File einlesen... 
        /// </summary>
        /// <returns></returns>
        public bool XMLFileLaden()
        {
            try
            {
                textFarben = new Dictionary<string, Color>();
                textFarben.Add("Caption", Color.Black);
                textFarben.Add("Body", Color.Black);
                docXMLParameter = new XmlDocument();
                // With a null resolver, loading never fetches external DTDs or entities.
                docXMLParameter.XmlResolver = null;
                if (!File.Exists(this.filename))
                {
                    // A missing file is replaced by an empty "Losung" root and saved at once. This
                    // lets later writes append to it.
                    rootXMLParameter = docXMLParameter.CreateElement("Losung");
                    docXMLParameter.AppendChild(rootXMLParameter);
                    docXMLParameter.Save(this.filename);

                }
                else
                {
                    // Read from a stream on the same name that Save writes; Load(string) would
                    // take the name as a URI.
                    using (FileStream fs = File.OpenRead(this.filename))
                        docXMLParameter.Load(fs);
                    rootXMLParameter = docXMLParameter.DocumentElement;
                }
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("Es konnte die Parameterdatei nicht gelesen werden. Bitte schauen Sie nach, " +
                                "ob Sie von dem Verzeichnis: " + startpath + " lesen dürfen", "Hinweis", MessageBoxButtons.OK );
            }
            return false;
        }
        /// <summary>
        /// Liefert die Existens der Datei, muss aber dennoch eine neue erstellt werden? 
        /// </summary>
        /// <returns></returns>
        public bool ExistFile()
        {
            // True once a document has been loaded or created, whether or not it has any
            // parameters.
            return rootXMLParameter != null;
        }
        /// <summary>
        /// Setzt den Defaultpunkt  
        /// </summary>
        /// <param name="str"></param>
        public void SetRootPoint(string str)
        {
            //Setze die Linie
            xnXMLParameter = docXMLParameter.SelectSingleNode("descendant::" + str);
            // SelectSingleNode with "descendant::" matches the first element of that name anywhere
            // in the document. If none exists, an empty element is written through
            // XMLParameterWriter and becomes the current node.
            if (xnXMLParameter == null)//Parameter existiert noch nicht
            {
                XMLParameterWriter(str, "");
                xnXMLParameter = docXMLParameter.SelectSingleNode("descendant::" + str);
            }
        }
        /// <summary>
        /// Liest zuerst die XML-Datei. Falls nicht verharden ist, wird die neu geschreiben.
        /// </summary>
        /// <param name="parameter">Ist der Name des Parameters </param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        public object XMLParameterReader(string parameter, object defvalue)
        {
            // An empty name returns the default without touching the document or the file.
            if (parameter.Equals(""))
            {
                return defvalue;
            }
            else
            {
                // If no current node is set, whether or not a document is loaded, the default is
                // returned and nothing is written.
                if (xnXMLParameter == null)//Es ist noch keine Node vorhanden ....
                {
                    return defvalue;
                }
                // Es gibt wohl kein treffer wird runter geschrieben..
                if (xnXMLParameter.SelectNodes(parameter).Count != 0)
                {
                    // The indexer returns the first child element with this name.
                    Object returnvalue = xnXMLParameter[parameter].InnerText;//(for "Text" specific)    
                    if (!returnvalue.Equals(null))
                    {
                        string s = (string)returnvalue;
                        try
                        {//für int-Werte                  
                            // Values are tried as int first. For example, "12" gives 12 (int),
                            // "True" gives true (bool), and "12.5" is returned as the string
                            // "12.5". Callers must therefore handle more than one type for the
                            // same key.
                            return Int32.Parse(s);
                        }
                        catch (Exception)
                        {//für andere Werte Text-zu-Bool oder Rückgabe als String
                            if (s == "False")
                            {
                                return false;
                            }
                            if (s == "True")
                            {
                                return true;
                            }
                            else
                            {
                                return returnvalue;
                            }
                        }
                    }
                }
                else
                {
                    // A missing parameter is created with its default and saved, so the next read
                    // finds it.
                    XMLParameterWriter(parameter, defvalue);
                }
            }
            return defvalue;
        }
        /// <summary>
        /// Beschreibt die XML-DATEI
        /// </summary>
        /// <param name="parameter"></param>
        /// <param name="defvalue"></param>
        /// <returns></returns>
        public bool XMLParameterWriter(string parameter, object defvalue)
        {
            bool retValue = false;
            try
            {
                // Only the first matching child is updated. Any duplicates keep their old text.
                XmlNode xnHelp = xnXMLParameter.SelectNodes(parameter).Item(0);
                if (xnHelp != null)
                {
                    xnHelp.InnerText = defvalue.ToString();
                }
                else
                {//Da die Selection ansich richtig ist,  wurde trotzdem null zurückgegeben. hmmmmm, läuft aber nun trotzdem.  
                    xnHelp = docXMLParameter.CreateElement(parameter);
                    xnXMLParameter.AppendChild(xnHelp);
                    xnHelp.InnerText = defvalue.ToString();
                }
                retValue = true;
            }
            catch (Exception)
            {
                // If the lookup throws, an empty element is added instead. It goes under the root
                // when there is no current node. retValue stays false in this case.
                XmlNode h = docXMLParameter.CreateElement(parameter);
                if (xnXMLParameter == null)                
                    rootXMLParameter.AppendChild(h);
                else
                    xnXMLParameter.AppendChild(h);
            }
            finally
            {
                // Saves on every call, including failures. SetFontCaption therefore saves the file
                // seven times.
                docXMLParameter.Save(this.filename);//in der Datei speichern.
            }
            return retValue;
        }
        /// <summary>
        ///Font in die XML-Datei schreiben .. 
        /// </summary>
        /// <param name="fnt"></param>
        /// <param name="fntColor"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public bool SetFontCaption(Font fnt, Color fntColor, bool caption)
        {
            // The current node is remembered so it can be restored after the font values are
            // written under Caption or Body.
            XmlNode currentPoint = xnXMLParameter;
            if (fnt == null)
                fnt = new Font(new FontFamily("Arial"), 12, FontStyle.Regular, GraphicsUnit.Pixel);
            string strCompare = caption == true ? "Caption" : "Body";
            XmlNode xnHelp = xnXMLParameter.SelectNodes(strCompare).Item(0);
            if (xnHelp == null)
            {
                xnHelp = docXMLParameter.CreateElement(strCompare);
                xnXMLParameter.AppendChild(xnHelp);
            }
            // Redirects the writes below into the Caption or Body child.
            xnXMLParameter = xnHelp;
            
            XMLParameterWriter("Schriftname", fnt.Name);
            XMLParameterWriter("FontUnderline", fnt.Underline);
            XMLParameterWriter("FontStrikeOut", fnt.Strikeout);
            XMLParameterWriter("FontItalic", fnt.Italic);
            XMLParameterWriter("FontBold", fnt.Bold);
            // A float size such as 12f is written as "12". On reading it comes back as an int, not
            // a float.
            XMLParameterWriter("Size", fnt.Size);
            // Colours are stored as signed ARGB ints. Color.FromArgb reverses this, e.g. opaque
            // black is -16777216.
            XMLParameterWriter("Color", fntColor.ToArgb());

            // Restores the caller's current node.
            xnXMLParameter = currentPoint;
            return true;
        }
        /// <summary>
        /// Lese Font wieder aus
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public Font GetFontCaption(bool caption)
        {

            // currentPoint stays null when there is no current node. In that case nothing is
            // restored at the end.
            XmlNode currentPoint = null, xnHelp;
            string ss = caption == true ? "Caption" : "Body";
            if (xnXMLParameter != null)
            {
                currentPoint = xnXMLParameter;
                xnHelp = xnXMLParameter.SelectNodes(ss).Item(0);
                if (xnHelp == null)
                {
                    xnHelp = docXMLParameter.CreateElement(ss);
                    xnXMLParameter.AppendChild(xnHelp);
                }
                xnXMLParameter = xnHelp;
            }
            else
            {
                xnHelp = docXMLParameter.CreateElement(ss);
                rootXMLParameter.AppendChild(xnHelp);
            }

            // Each flag is XORed onto Regular at most once, so the XOR only ever adds the flag.
            FontStyle fontstyle = FontStyle.Regular;
            if ((bool)XMLParameterReader("FontUnderline", false))
                fontstyle ^= FontStyle.Underline;
            if ((bool)XMLParameterReader("FontBold", false))
                fontstyle ^= FontStyle.Bold;
            if ((bool)XMLParameterReader("FontStrikeOut", false))
                fontstyle ^= FontStyle.Strikeout;
            if ((bool)XMLParameterReader("FontItalic", false))
                fontstyle ^= FontStyle.Italic;
            Font newFont = new Font(
(string)XMLParameterReader("Schriftname", "Arial")
, float.Parse(XMLParameterReader("Size", "10").ToString())
, fontstyle);

            if (caption == true)
                v_cFontCaptionColor = Color.FromArgb((int)XMLParameterReader("Color", Color.Black.ToArgb()));
            else
                v_cFontTextColor = Color.FromArgb((int)XMLParameterReader("Color", Color.Black.ToArgb()));

            // Returns to the node that was current before the Caption or Body child was entered.
            if (currentPoint != null)//Gehe an den alten Defaultpunkt
                xnXMLParameter = currentPoint;

            return newFont;
        }
        public bool SetBackColorShade(Color fntColor, bool caption)
        {
            string parameter = caption == true ? "BackColorCaption" : "BackColorBody";
            return XMLParameterWriter(parameter, fntColor.ToArgb());
        }
        public Color GetBackColorShade(bool caption)
        {
            string parameter = caption == true ? "BackColorCaption" : "BackColorBody";
            // The default is passed as a string and the result is reparsed. This works whether the
            // stored value came back as an int or as text.
            return Color.FromArgb(Int32.Parse(XMLParameterReader(parameter, Color.Black.ToArgb().ToString()).ToString()));
        }
        public bool SetBackColorPicture(Color color)
        {
            return XMLParameterWriter("BackColorImage", color.ToArgb());
        }
        public Color GetBackColorPicture()
        {
            // The default must stay an int, because the result is cast directly.
            return Color.FromArgb((int)XMLParameterReader("BackColorImage", Color.White.ToArgb()));
        }
        public Color GetTextFarbe(bool caption)
        {
            // These colours are set only by GetFontCaption. Before that call they are the default
            // Color value, which has ARGB 0.
            return caption == false ? v_cFontTextColor : v_cFontCaptionColor;
        }
        public void SetClearFile()
        {
            try
            {
                // Discards the backup. Errors are ignored, so a failed delete goes unnoticed.
                if (File.Exists(startpath + "\\XMLPelriMex_Sicherung.xml"))
                {
                    File.Delete(startpath + "\\XMLPelriMex_Sicherung.xml");
                }
            }
            catch (Exception)
            {
            }
        }
        public void SetCancelEdit()
        {
            try
            {
                if (File.Exists(startpath + "\\XMLPelriMex_Sicherung.xml"))
                {
                    // Puts the backup from start or from the last SetRetryFile back over the
                    // settings file and reloads it, so a later save does not write the edits back.
                    File.Copy(startpath + "\\XMLPelriMex_Sicherung.xml", startpath + "\\XMLPelriMex.xml", true);
                    XMLFileLaden();
                }
                // The backup is removed after restoring, so a second cancel has no effect.
                SetClearFile();
            }
            catch (Exception)
            {
            }
        }
        public void SetRetryFile()
        {
            try
            {
                if (File.Exists(startpath + "\\XMLPelriMex.xml"))
                {
                    // Confirms edits by making the current saved file the new backup point.
                    File.Copy(startpath + "\\XMLPelriMex.xml", startpath + "\\XMLPelriMex_Sicherung.xml", true);
                }
            }
            catch (Exception)
            {
            }
        }
        public string GetImagePath()
        {
            // Leaves the current node at the "Parameter" element after returning.
            SetRootPoint("Parameter");
            string s = (string)XMLParameterReader("ImagePath", startpath);
            // A folder that no longer exists falls back to the settings folder. The fallback is
            // also written back to the file.
            if (!Directory.Exists(s))
            {
                s = startpath;
                XMLParameterWriter("ImagePath", s);
            }
            return s;
        }
        public void SetImagePath(string path)
        {
            // Leaves the current node at the "Parameter" element. The path is stored without
            // checking that the folder exists.
            SetRootPoint("Parameter");
            XMLParameterWriter("ImagePath", path);
        }
    }
}
