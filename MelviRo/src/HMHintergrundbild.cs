/*
 * Keeps one screen's background bitmap and draws a multi-line text onto a screen-sized copy of it,
 * with the first line in a caption font and the rest in a body font. The background comes from a
 * fixed picture file or a random picture out of one or more folders; when neither yields a path,
 * it is a plain colour. SetHMHintergrundbild runs setup in a fixed order: it reads the settings
 * from the XMLParameter section "Image"+n, scales the target size by the view-size percentage,
 * reads the current text from the text file and then loads the background.
 * GetHintergrundbildMitLosung measures the text into v_pTextGroesse, clamps and optionally centres
 * the start point, and draws a shadow pass followed by the text pass. SaveAllParameter writes the
 * settings back to the same section.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace MelviRo
{
    /// <summary>
    /// Each instance serves one screen and keeps its settings under its own "Image"+n section of
    /// the shared XMLParameter.
    /// </summary>
    public class HMHintergrundbild
    {
        /// <summary>
        /// The first bitmap is the screen-sized background without text, replaced by BildLaden and
        /// Erstelle_Hintergrundbild; the second is rebuilt from a clone of it on every
        /// GetHintergrundbildMitLosung call.
        /// </summary>
        private Bitmap v_bHinterGrundBildOriginal, v_bHinterGrundBildMitLosungsText;
        /// <summary>
        /// v_rScreenOriginal keeps the rectangle as passed in; v_rScreen is that rectangle scaled
        /// by RefreshScreen or replaced by SetScreen, and every bitmap built here takes the size of
        /// v_rScreen.
        /// </summary>
        private Rectangle v_rScreenOriginal, v_rScreen;

        private XMLParameter v_xMLParameter;
        private XMLLosungstext v_xMLLosungstext;

        /// <summary>
        /// When non-empty, this text is copied over v_sAktuellerText each time text is drawn, so it
        /// wins over any day navigation.
        /// </summary>
        private string v_sLosungsTextFest = "";
        /// <summary>
        /// Lines are separated by '\n'; the first line is drawn in the caption font and colours,
        /// all later lines in the body ones.
        /// </summary>
        private string v_sAktuellerText = "";

        /// <summary>
        /// Handed to the XMLLosungstext reader before text is fetched, and persisted as
        /// "ZeichenProZeile".
        /// </summary>
        private int v_iMaxAnzahlZeichenProZeile = 60;

        /// <summary>
        /// A non-empty fixed picture name takes precedence over the folder; the folder string may
        /// list several folders separated by ';'.
        /// </summary>
        private string v_sHinterGrundBildName = "";
        private string v_sBilderOrdner = "";
        private string v_sLosungsdatei = "";

        private Color v_cHintergrundfarbe;

        /// <summary>
        /// Text alignment inside the measured block: 0 left, 1 centred, 2 right; both centring
        /// modes force 1.
        /// </summary>
        private int v_iTextAusrichtung;
        /// <summary>
        /// Picture layout: 1 stretch, 2 tile, anything else centred; BildLaden treats it as 0
        /// whenever the view size is not "100".
        /// </summary>
        private int v_iBildAusrichtung;

        /// <summary>
        /// v_pTextGroesse holds the widest line width and the summed line heights in pixels, as
        /// measured by GetTextGroese.
        /// </summary>
        private Point v_pStartPunkt, v_pShade, v_pTextGroesse;

        /// <summary>
        /// The 1-based screen number used to build the section name.
        /// </summary>
        private int v_iPos;
        private int v_iPosX;
        /// <summary>
        /// The configured start point is stored raw; negative values are only clamped to 0 when
        /// GetPosFromStartPoint reads them.
        /// </summary>
        private int v_iPosY;

        /// <summary>
        /// Shadow offsets are added to the text start point for the shadow pass.
        /// </summary>
        private int v_iSchattenX;
        private int v_iSchattenY;

        private Color v_cFontCaptionColor = Color.Black;
        private Color v_cFontCaptionShadeColor = Color.Black;
        private Color v_cFontTextColor = Color.Black;
        private Color v_cFontTextShadeColor = Color.Black;

        private Font v_fCaption, v_fBody;

        /// <summary>
        /// v_bTextToCenter centres the block on both axes, while v_bTextToLineCenter centres it
        /// only horizontally.
        /// </summary>
        private bool v_bTextToCenter, v_bTextToLineCenter;
        /// <summary>
        /// When true, SetLosungsDatei looks for a file named for the current year next to the
        /// configured one.
        /// </summary>
        private bool v_bJWBeruecksichtigen = true;
        /// <summary>
        /// When true, SaveAllParameter stores an empty per-screen path, so the next GetAllParameter
        /// falls back to the global "Parameter" section.
        /// </summary>
        private bool v_bFuerAlleLosungsTextGleich = true;
        /// <summary>
        /// With v_bBildaktu false, GetRandomFromImage returns the stored selection instead of
        /// drawing a new picture.
        /// </summary>
        private bool v_bChangePicture, v_bRahmen, v_bBildaktu;
        /// <summary>
        /// With v_bBackGroundOnlyText true, the translucent backing is drawn behind each line;
        /// otherwise one rectangle is drawn behind the whole block.
        /// </summary>
        private bool v_bBackGroundOnlyText, logs;

        /// <summary>
        /// Interval and Enabled are set only in GetAllParameter, from the stored minutes and the
        /// picture-change flag.
        /// </summary>
        private Timer timer;
        /// <summary>
        /// The counter is -1 while picture change is off and 1 right after it is switched on; the
        /// default branch of GetHintergrundbild compares it with the minutes.
        /// </summary>
        private int v_iChangePitureTime, v_iCounterForRefresh;
        /// <summary>
        /// The path last picked from the folder, persisted as "PerZufallErmitteltesBild".
        /// </summary>
        private string v_sSelectetPicture = "";

        /// <summary>
        /// The alpha value for Color.FromArgb, which throws for values outside 0..255; 0 turns the
        /// backing off.
        /// </summary>
        private int v_iTransparent;
        private Color v_cTransparentColor = Color.White;

        /// <summary>
        /// The percentage without its '%' sign; only "100" keeps the configured picture layout.
        /// </summary>
        private string v_sShowViewSize="100";
        /// <summary>
        /// Persisted as "Scaling".
        /// </summary>
        private bool v_bScalling;

        /// <summary>
        /// Selects how GetHintergrundbild(false) picks a folder picture: 0 draws a new one on every
        /// call, 1 and 2 count calls in the XML, and other values reuse the in-memory selection.
        /// </summary>
        private int v_iRefreshPerTask;

        /// <summary>
        /// The mode is stored before setup, because SetHMHintergrundbild ends in
        /// GetHintergrundbild, which reads it.
        /// </summary>
        public HMHintergrundbild(Rectangle screen, int pos, XMLParameter xMLParameter, string screenNumber, bool bildaktu, int change, bool _logs)
        {
            v_iRefreshPerTask = change;
            SetHMHintergrundbild(screen, pos, xMLParameter, screenNumber, bildaktu, _logs);
        }
        /// <summary>
        /// v_iRefreshPerTask keeps its default 0 here, so every non-reload call picks a new random
        /// folder picture.
        /// </summary>
        public HMHintergrundbild(Rectangle screen, int pos, XMLParameter xMLParameter, string screenNumber, bool bildaktu, bool _logs)
        {
            SetHMHintergrundbild(screen, pos, xMLParameter, screenNumber, bildaktu, _logs);
        }

        /// <summary>
        /// The steps must stay in this order: the timer must exist before GetAllParameter sets it,
        /// the size must be scaled before any bitmap is built, and the text reader must exist
        /// before text is read.
        /// </summary>
        public void SetHMHintergrundbild(Rectangle screen, int pos, XMLParameter xMLParameter, string screenNumber, bool bildaktu, bool _logs)
        {
            // The caller's index is 0-based, so pos 0 selects section "Image1"; the parameter
            // itself is incremented as well.
            v_iPos = pos += 1;
            // GetAllParameter overwrites this with the stored counter whenever the read reaches
            // that key.
            v_iCounterForRefresh = -1;
            v_xMLParameter = xMLParameter;
            v_xMLParameter.SetRootPoint("Image"+ v_iPos.ToString());

            v_rScreenOriginal =screen;
            v_rScreen =screen;

            // Tick is wired to RefreshPicture.
            timer = new Timer();
            timer.Tick += new EventHandler(RefreshPicture);

            v_bBildaktu = bildaktu;
            logs =_logs;

            // Read errors are swallowed inside, so every field after the failing key keeps the
            // value it had before.
            GetAllParameter();

            // Scales v_rScreen so that the background built below already has the displayed size.
            RefreshScreen();
            // An empty path means no text source is known; otherwise today's text is read and the
            // start point is copied into v_pStartPunkt with negatives clamped.
            if (!v_sLosungsdatei.Equals(""))
            {
                GetLosungsDateiEinlesen();
                GetPosFromStartPoint();
            }
            // The returned bitmap is ignored here because it is also kept in
            // v_bHinterGrundBildOriginal.
            GetHintergrundbild();
        }

        /// <summary>
        /// Releases the bitmaps and the timer and resets every setting; afterwards the string
        /// fields and XML helpers are null, so the loading and drawing methods would throw on them.
        /// </summary>
        public void SetNulls()
        {
            if (v_bHinterGrundBildOriginal != null)
            {
                v_bHinterGrundBildOriginal.Dispose();
            }
            if (v_bHinterGrundBildMitLosungsText != null)
            {
                v_bHinterGrundBildMitLosungsText.Dispose();
            }
            v_xMLParameter = null;
            v_xMLLosungstext = null;
            v_fCaption = null;
            v_fBody = null;
            // The timer is stopped and released before it is dereferenced.
            timer.Dispose();
            timer = null;
            v_iBildAusrichtung = 0;
            v_iTextAusrichtung = 0;
            v_iPos = 0;
            v_iPosX = 0;
            v_iPosY = 0;
            v_iSchattenX = 0;
            v_iSchattenY = 0;
            v_iMaxAnzahlZeichenProZeile = 0;
            v_iChangePitureTime = 0;
            v_iCounterForRefresh = 0;
            v_iTransparent = 0;
            v_sLosungsTextFest = null;
            v_sAktuellerText = null;
            v_sHinterGrundBildName = null;
            v_sBilderOrdner = null;
            v_sLosungsdatei = null;
            v_sSelectetPicture = null;
            v_bTextToCenter = false;
            v_bTextToLineCenter = false;
            v_bJWBeruecksichtigen = false;
            v_bFuerAlleLosungsTextGleich = false;
            v_bChangePicture = false;
            v_bRahmen = false;
            v_bBildaktu = false;
            v_bBackGroundOnlyText = false;
            v_bScalling = false;
        }

        public Rectangle GetScreen()
        {
            return v_rScreen;
        }

        /// <summary>
        /// Only X, Y, Width and Height are copied; a later RefreshScreen recomputes Width and
        /// Height from v_rScreenOriginal but keeps the X and Y set here.
        /// </summary>
        public void SetScreen(Rectangle screen)
        {
            v_rScreen =screen;
        }

        /// <summary>
        /// Liest das Losung in die Klasse
        /// </summary>
        public void GetLosungsDateiEinlesen()
        {
            // Does nothing until SetLosungsDatei has created a reader; the per-line limit is
            // handed over before GetTextNow is called.
            if(v_xMLLosungstext!=null)
            {
                v_xMLLosungstext.SetAnzahlZeichen(v_iMaxAnzahlZeichenProZeile);
                SetLosungsText(v_xMLLosungstext.GetTextNow());
            }
        }

        /// <summary>
        /// Setzt das Losung "so wie es ist" in die Zwischenvariable
        /// </summary>
        /// <param name="str"></param>
        public void SetLosungsText(string str)
        {
            v_sAktuellerText = str;
        }

        /// <summary>
        /// Return das Bild ohne den Losungstext
        /// </summary>
        /// <returns>Bitmap des Losungstext OHNE Losung</returns>
        public Bitmap GetHintergrundbild()
        {
            // Uses the refresh mode in v_iRefreshPerTask instead of forcing a new pick.
            return GetHintergrundbild(false);
        }

        /// <summary>
        /// Return das Bild ohne den Losungstext, mit der anweisung ein neues zu laden (besonders furr den wechsel)
        /// </summary>
        /// <param name="neuladen"></param>
        /// <returns></returns>
        public Bitmap GetHintergrundbild(bool neuladen)
        {
            // The fixed picture name wins; only an empty name lets the folder logic choose a path,
            // and a path that is still empty at the end yields a plain colour background.
            string str = v_sHinterGrundBildName;
            if (!str.Equals(""))
            {
                //macht nichts, muss nur angegeben sein, um die weitere Unterscheidung zu ermoeglichen..
                //(keine Bilderdateien..., kann gleich das Programm "Bilder zu Losung" benutzen)
            }
            else if (!v_sBilderOrdner.Equals(""))
            {
                // A forced reload, as SetOrderFromImage requests, always draws a new picture from
                // the folder.
                if (neuladen)
                {
                    str = GetRandomFromImage();

                    // The selection is written to the XML only while picture change is on.
                    if (v_bChangePicture)
                    {
                        v_xMLParameter.XMLParameterWriter("PerZufallErmitteltesBild", v_sSelectetPicture);
                    }
                }
                else
                {
                    //Zum nachschauen ob das Bild auch gewechselt werden soll
                        int zaehlerFuerWechseln=-1;
                    // With a folder configured, v_sHinterGrundBildName is empty here, so any
                    // branch that assigns nothing leaves str empty.
                    switch (v_iRefreshPerTask)
                    {
                        // A new random picture on every call.
                        case 0:
                            str = GetRandomFromImage();
                            break;
                        // The counter lives in the XML, not in v_iCounterForRefresh, and advances
                        // by one per call. With BildwechselMinuten 1440 and a stored 1439, it
                        // becomes 1440, 1440<=1440 holds, and a new picture is drawn with the
                        // counter reset to 0; a stored 10 becomes 11, and the old picture is
                        // reused with 11 written back.
                        case 1:
                        case 2:
                            // A missing key gives -1, which the increment turns into 0 on the
                            // first call.
                            zaehlerFuerWechseln = (int)v_xMLParameter.XMLParameterReader("ZaehlerFuerWechseln",-1);

                            zaehlerFuerWechseln++;
                            
                            // The flag is read from the XML section the root currently points at,
                            // not from v_bChangePicture.
                            if ((bool)v_xMLParameter.XMLParameterReader("Bildwechsel", false))
                            {
                                if ((int)v_xMLParameter.XMLParameterReader("BildwechselMinuten", 1440)<=zaehlerFuerWechseln)
                                {
                                    str = GetRandomFromImage();

                                    v_xMLParameter.XMLParameterWriter("ZaehlerFuerWechseln", 0);
                                    v_xMLParameter.XMLParameterWriter("PerZufallErmitteltesBild", v_sSelectetPicture);
                                }
                                else
                                {
                                    // An empty stored path leads to the plain colour background
                                    // below.
                                    str = (string)v_xMLParameter.XMLParameterReader("PerZufallErmitteltesBild", "");
                                    v_xMLParameter.XMLParameterWriter("ZaehlerFuerWechseln", zaehlerFuerWechseln);
                                }
                            }
                            else
                            {
                                // Picture change is off, so the stored picture is kept, but the
                                // counter still advances.
                                str = (string)v_xMLParameter.XMLParameterReader("PerZufallErmitteltesBild", "");
                                v_xMLParameter.XMLParameterWriter("ZaehlerFuerWechseln", zaehlerFuerWechseln);
                            }
                            break;
                        // The in-memory selection is reused while change is on and the counter
                        // differs from the minutes; otherwise str stays empty and a colour
                        // background is built.
                        default:
                            if (v_bChangePicture && v_iChangePitureTime != v_iCounterForRefresh)
                            {
                                str = v_sSelectetPicture;
                            }
                            break;
                    }

                }
            }

            // An empty path means no picture is available, so a background is filled with
            // v_cHintergrundfarbe.
            if (!str.Equals(""))
            {
                BildLaden(str);
            }
            else
            {
                Erstelle_Hintergrundbild();
            }

            // If loading failed, this is still the bitmap that was there before the call.
            return v_bHinterGrundBildOriginal;
        }

        public string GetHintergrundbildName()
        { 
            return v_sHinterGrundBildName; 
        }

        /// <summary>
        /// Return nur das BildMitLosungstext
        /// </summary>
        /// <param name="start_x"></param>
        /// <param name="start_y"></param>
        /// <param name="start_x_shade"></param>
        /// <param name="start_y_shade"></param>
        /// <returns></returns>
        public Bitmap GetHintergrundbildMitLosung(int start_x, int start_y, int start_x_shade, int start_y_shade)
        {
            // Gives the largest start position that keeps the whole text block on the original,
            // and measures the text as a side effect.
            Point maxSizePoint = GetMaximalBildGroesseFuerLosungstext();

            // ResizeImage disposes the bitmap it is given, so it must receive a clone; the
            // original stays usable for the next call.
            Bitmap neuImage = (Bitmap)v_bHinterGrundBildOriginal.Clone();
            //wichtig!
            v_bHinterGrundBildMitLosungsText = ResizeImage(neuImage, v_rScreen.Width, v_rScreen.Height);

            // Only an upper bound is applied here. A text block larger than the picture makes the
            // bound negative, and the start point becomes negative with it.
            v_pStartPunkt.X = start_x > maxSizePoint.X ? maxSizePoint.X : start_x;
            v_pStartPunkt.Y = start_y > maxSizePoint.Y ? maxSizePoint.Y : start_y;

            // With full centring on, this call overwrites v_iPosX/v_iPosY with centred values, and
            // GetPosFromStartPoint replaces the clamped start with them.
            if (GetLosungstextMittigSetzen())
            {
                GetPosFromStartPoint();
            }
            // Horizontal-only centring runs last, so its X wins over both the clamped and the
            // fully centred X.
            GetLosungstextNurMittigSetzen();

            // The shadow is drawn first at start plus offset, so the text drawn second lies on top
            // of it.
            SetLosungsTextAufDasBild(true, v_pStartPunkt.X + start_x_shade, v_pStartPunkt.Y + start_y_shade);

            SetLosungsTextAufDasBild(false, v_pStartPunkt.X, v_pStartPunkt.Y);

            return v_bHinterGrundBildMitLosungsText;
        }

        /// <summary>
        /// Wird benoetigt, um wenn kein Bildname angegeben ist ein Hintergrundbild (Farbe die Angefordert wird) zu erstellen
        /// </summary>
        /// <returns>false, wenn das Bild nicht erstellt werden konnte</returns>
        private bool Erstelle_Hintergrundbild()
        {
            // An empty name requests a bitmap filled with the stored background colour.
            return Erstelle_Hintergrundbild("");
        }

        /// <summary>
        /// A non-empty name only creates a blank screen-sized bitmap, which BildLaden then
        /// replaces. The Bitmap constructor throws for a zero width or height, for example with a
        /// view size of "0", and false is then returned.
        /// </summary>
        private bool Erstelle_Hintergrundbild(string name)
        {
            bool returns = true;
            try
            {
                v_bHinterGrundBildOriginal = new Bitmap(v_rScreen.Width, v_rScreen.Height);
                if (name.Equals(""))
                {
                    SetHinterGrundFarbe(v_cHintergrundfarbe);
                }
            }
            catch (Exception e)
            {
                returns = false;
            }
            return returns;
        }

        /// <summary>
        /// Also stores the colour, and fills the current original pixel by pixel with SetPixel; a
        /// 1920x1080 background takes 2,073,600 calls.
        /// </summary>
        private void SetHinterGrundFarbe(Color color)
        {
            v_cHintergrundfarbe = color;
            for (int i = 0; i < v_bHinterGrundBildOriginal.Width; i++)
            {
                for (int j = 0; j < v_bHinterGrundBildOriginal.Height; j++)
                {
                    v_bHinterGrundBildOriginal.SetPixel(i, j, color);
                }
            }
        }

        /// <summary>
        /// Wird nur fuer den Text nutzbar gemacht
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public void SetAusrichten(int pos)
        {
            // The centring modes reset this to 1 whenever they run.
            v_iTextAusrichtung = pos;
        }

        /// <summary>
        /// Wird nur fuer den Text nutzbar gemacht
        /// </summary>
        /// <returns></returns>
        public int GetAusrichten()
        {
            return v_iTextAusrichtung;
        }

        /// <summary>
        /// Laedt das Bild in die Klasse
        /// </summary>
        /// <param name="name"></param>
        private void BildLaden(string name)
        {
            // Builds a new screen-sized background from a picture file according to the layout;
            // any failure shows a message box and clears the fixed name, so later loads fall back
            // to the folder or to a colour.
            try
            {
                // An original must exist, because it is disposed and replaced further down.
                if (v_bHinterGrundBildOriginal == null)
                {
                    if (!Erstelle_Hintergrundbild(name))
                    {
                        return;
                    }
                }

                Graphics flaeche;
                Bitmap neuBild;
                // A blank canvas of the scaled screen size, which the tiled and centred layouts
                // draw into.
                Bitmap neuImage = new Bitmap(v_rScreen.Width, v_rScreen.Height);

                flaeche = Graphics.FromImage(neuImage);

                // An empty name reloads the current picture, as SetImagePosView does after
                // changing alignment: the fixed one, or in folder mode the one picked from it.
                if (name == null || name.Equals(""))
                {
                    name = v_sBilderOrdner.Equals("") ? v_sHinterGrundBildName : v_sSelectetPicture;
                    neuBild = (Bitmap)System.Drawing.Image.FromFile(name);
                }
                else
                {
                    neuBild = (Bitmap)System.Drawing.Image.FromFile(name);
                }

                int x = 0;
                int y = 0;
                int ausrichtung = v_iBildAusrichtung;

                // Stretching and tiling apply only at 100 %; any other percentage centres the
                // picture unscaled on the smaller or larger canvas.
                if (!v_sShowViewSize.Equals("100"))
                {
                    ausrichtung = 0;
                }

                switch (ausrichtung)
                {
                    case 1:
                        // The blank bitmap and its graphics are released before the stretched
                        // picture replaces it; disposing flaeche again below does no harm.
                        flaeche.Dispose();
                        neuImage.Dispose();
                        // ResizeImage also disposes neuBild; disposing it again at the end has no
                        // further effect.
                        neuImage = ResizeImage(neuBild);

                        break;
                    case 2:

                        // The picture is drawn row by row at its own size. For a 1920x1080 screen
                        // and an 800x600 picture, x takes 0, 800 and 1600, then y moves to 600,
                        // and the loop stops when y reaches 1200, after 6 draws.
                        while (true)
                        {
                            flaeche.DrawImage(neuBild, x, y, neuBild.Width, neuBild.Height);
                            x += neuBild.Width;
                            if (x >= v_rScreen.Width)
                            {
                                y += neuBild.Height;
                                x = 0;
                                if (y >= v_rScreen.Height)
                                {
                                    break;
                                }
                            }
                        }
                        break;
                    default:
                        SetHinterGrundFarbe(Color.White);
                        // For a 1920-wide screen and a 1000-wide picture, x = 960 - 500 = 460; a
                        // picture larger than the screen gets negative offsets and is cropped on
                        // both sides.
                        x = (v_rScreen.Width / 2) - (neuBild.Width / 2);
                        y = (v_rScreen.Height / 2) - (neuBild.Height / 2);
                        flaeche.DrawImage(neuBild, x, y, neuBild.Width, neuBild.Height);
                        break;
                }
                // A clone is kept because neuImage is disposed just below; the old original is
                // released first.
                v_bHinterGrundBildOriginal.Dispose();
                v_bHinterGrundBildOriginal = (Bitmap)neuImage.Clone();

                flaeche.Dispose();
                neuImage.Dispose();
                neuBild.Dispose();
            }
            catch (Exception e)
            { 
                // Covers a missing or unreadable file, as well as an image that cannot be cast to
                // Bitmap.
                MessageBox.Show("Konnte das Hintergrundbild für den Losungstext nicht laden.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                v_sHinterGrundBildName = "";
            }
        }

        private Bitmap ResizeImage(Bitmap imgToResize)
        {
            // Scales to the current v_rScreen size.
            return ResizeImage(imgToResize,v_rScreen.Width,v_rScreen.Height);
        }

        private Bitmap ResizeImage(Bitmap imgToResize, int width, int height)
        {
            // Draws the whole input stretched to width x height with bicubic interpolation, so the
            // aspect ratio is not kept, then disposes the input; callers must not use their bitmap
            // after this call.
            Bitmap b = new Bitmap(width, height);
            Graphics g = Graphics.FromImage(b);

            g.InterpolationMode = InterpolationMode.HighQualityBicubic;
            g.DrawImage(imgToResize, 0, 0, width, height);
            g.Dispose();
            imgToResize.Dispose();

            return b;
        }

        /// <summary>
        /// Nur den Losungstext "so wie er ist"
        /// </summary>
        /// <returns></returns>
        public string GetLosungsText()
        {
            return v_sAktuellerText;
        }

        public Point GetMaximalBildGroesseFuerLosungstext()
        {
            // GetTextGroese refreshes v_pTextGroesse first. For a 1920x1080 original and a 600x200
            // block, the result is (1320, 880).
            GetTextGroese();

            return new Point(v_bHinterGrundBildOriginal.Width - v_pTextGroesse.X, v_bHinterGrundBildOriginal.Height - v_pTextGroesse.Y);
        }
         
        /// <summary>
        /// Berechnet die maximale Bildgroesse fuer den Losungstext,
        /// nachdem auf das Bild noch der Text gesetzt worden ist rechtuet sich die Groesse selber nach dem letzten gesetzen Text
        /// </summary>
        /// <returns>Point fuer die Rechnung</returns>
        public Point GetMaximalBildGroesse()
        {
            // Once a text-bearing bitmap exists its size is used, which is v_rScreen's size when
            // it was last built.
            if (v_bHinterGrundBildMitLosungsText == null)
            {
                return new Point(v_bHinterGrundBildOriginal.Width, v_bHinterGrundBildOriginal.Height);
            }
            return new Point(v_bHinterGrundBildMitLosungsText.Width, v_bHinterGrundBildMitLosungsText.Height);
        }

        public bool SetHintergrundbild(string str)
        {
            // Switches to fixed-picture mode by clearing the folder; the method returns true
            // whatever the load did, and a failed load shows a message and clears the name again.
            v_sHinterGrundBildName = str;
            v_sBilderOrdner = "";
            BildLaden(v_sHinterGrundBildName);

            return true;
        }

        /// <summary>
        /// Setzt die Fonteinstellungen, kann ind en "TEXT" (caption)schrift sein, oder im "Lostext" (body)
        /// </summary>
        /// <param name="fnt"></param>
        /// <param name="fntColor"></param>
        /// <param name="caption"></param>
        /// <returns></returns>
        public bool SetFonts(Font fnt, Color fntColor, bool caption)
        {
            try
            {
                // The style is rebuilt from the four flags; each flag is toggled at most once from
                // Regular, so XOR acts like OR. The new Font uses the constructor's default point
                // unit.
                FontStyle fs = FontStyle.Regular;
                if (fnt.Underline)
                {
                    fs ^= FontStyle.Underline;
                }
                if (fnt.Bold)
                {
                    fs ^= FontStyle.Bold;
                }
                if (fnt.Strikeout)
                {
                    fs ^= FontStyle.Strikeout;
                }
                if (fnt.Italic)
                {
                    fs ^= FontStyle.Italic;
                }
                if (caption)
                {
                    v_fCaption = new Font(fnt.Name, fnt.Size, fs);

                }
                else
                {
                    v_fBody = new Font(fnt.Name, fnt.Size, fs);

                }

                if (caption)
                {
                    v_cFontCaptionColor = fntColor;
                }
                else
                {
                    v_cFontTextColor = fntColor;
                }

                return true;
            }
            catch (Exception e)
            {
                // A failure, such as a null font, leaves both the font and its colour unchanged.
                return false;
            }
        }

        public void SetBackColor(Color cd, bool caption)
        {
            // These colours are used for the shadow pass of the caption and body lines.
            if (caption)
            {
                v_cFontCaptionShadeColor = cd;
            }
            else
            {
                v_cFontTextShadeColor = cd;
            }
        }

        /// <summary>
        /// Aendert die Darstellungsart im Hintergrundbild (bei nicht 100% Bildergroesse sowiso auf 0 gesetzt)
        /// </summary>
        /// <param name="posAusrichtung"></param>
        public void SetImagePosView(int posAusrichtung)
        {
            // The empty name makes BildLaden reload the current fixed or selected picture with the
            // new layout.
            v_iBildAusrichtung = posAusrichtung;
            BildLaden("");
        }

        public int GetImagePosView()
        {
            return v_iBildAusrichtung;
        }

        public void SetBackColorPicture(Color cd)
        {
            // Repaints the current original directly; the next picture load or colour rebuild
            // replaces it.
            v_cHintergrundfarbe = cd;
            SetHinterGrundFarbe(cd);
        }

        private string GetLaengsteZeile()
        {
            // Compares lengths in characters; on a tie the earlier line stays.
            string temp = "";
            string[]str=v_sAktuellerText.Split('\n');
            foreach (var item in str)
            {
                if (temp.Length < item.Length)
                {
                    temp = item;
                }
            }
            return temp;
        }

        private void GetTextGroese()
        {
            // Both fonts must be set, since MeasureString does not accept a null font. Measuring
            // happens on whichever bitmap is current, so the result follows that bitmap's
            // Graphics.
            v_pTextGroesse.X = 0;
            v_pTextGroesse.Y = 0;

            string[] str = v_sAktuellerText.Split('\n');
            Font f;
            SizeF s;
            Graphics fleaceTemp;

            if (v_bHinterGrundBildMitLosungsText == null)
            {
              fleaceTemp=  Graphics.FromImage(v_bHinterGrundBildOriginal);
            }
            else
            {
              fleaceTemp = Graphics.FromImage(v_bHinterGrundBildMitLosungsText);
            }

            bool b = true;
            foreach (var item in str)
            {
                string tempStr = item;
                // An empty line is measured as "." so that blank lines still add height to the
                // block.
                if (tempStr.Equals(""))
                {
                    tempStr = ".";
                }
                f = b ? v_fCaption : v_fBody;
                s = fleaceTemp.MeasureString(tempStr, f);
                if (v_pTextGroesse.X < s.Width)
                {
                    v_pTextGroesse.X = (int)s.Width;
                }
                // Widths take the maximum and heights are summed after truncation: a 30.4 caption
                // line and two 20.7 body lines give 30 + 20 + 20 = 70.
                v_pTextGroesse.Y += (int)s.Height;
                b = false;
            }
            fleaceTemp.Dispose();
        }

        private void SetLosungsTextAufDasBild(bool shade, float start_x, float start_y)
        {
            // Fixed text replaces the navigated text here, so the shadow pass already copies it
            // and the text pass finds it in place.
            if (!v_sLosungsTextFest.Equals(""))
            {
                v_sAktuellerText = v_sLosungsTextFest;
            }

            // Without any text nothing is drawn, and the bitmap stays as the plain resized
            // background.
            if (v_sAktuellerText.Equals(""))
            {
                return;

            }

            // The block size is measured again on the text-bearing bitmap, which alignment and the
            // backing rectangle depend on.
            GetTextGroese();

            // fm is the running vertical offset, and fmTemp is the last non-zero line height, used
            // for lines that measure zero.
            float fm=0 ;
            float fmTemp = 0;

            float fTempX = 0;

            Font fTemp;
            SizeF fStringSize = new SizeF();

            string[] str = v_sAktuellerText.Split('\n');

            Graphics flaeche = Graphics.FromImage(v_bHinterGrundBildMitLosungsText);

            // Each pass begins with the caption brush and switches to the body brush after the
            // first line.
            SolidBrush solidB = new SolidBrush(v_cFontCaptionColor);
            SolidBrush nextSolidB = new SolidBrush(v_cFontTextColor);
            SolidBrush currentSolidB = solidB;


            SolidBrush solidBShade = new SolidBrush(v_cFontCaptionShadeColor);
            SolidBrush nextSolidBShade = new SolidBrush(v_cFontTextShadeColor);
            SolidBrush currentSolidBShade = solidBShade;

            bool b = true;

            //erstmal den Rahmen zeichnen!
           Brush transparentR = new SolidBrush(Color.FromArgb(v_iTransparent, v_cTransparentColor));
           // The whole-block backing is drawn only once, during the shadow pass, so the text pass
           // does not paint over the shadow.
           if (v_iTransparent > 0 & shade & !v_bBackGroundOnlyText)
            {
                Rectangle r = new Rectangle();
                // The shadow pass receives start plus shadow offset, so subtracting the offset
                // again aligns the rectangle with the text. With start 100 and offset 3, X = 103 -
                // 3 - 10 = 90, and the width is the block width plus 20, leaving 10 px on each
                // side.
                r.X = (int)start_x-v_iSchattenX - 10;
                r.Y = (int)start_y-v_iSchattenY - 10;
                r.Width = v_pTextGroesse.X + 20;
                r.Height = v_pTextGroesse.Y + 20;
                flaeche.FillRectangle(transparentR, r);
            }

            foreach (var item in str)
            {
                fTemp = b ? v_fCaption : v_fBody;

                fStringSize = flaeche.MeasureString(item, fTemp);

                // With a 600 px block and a 400 px line, centring adds 100 and right alignment
                // adds 200 to start_x; with any other value fTempX keeps its previous value, which
                // is 0 for the first line.
                switch (v_iTextAusrichtung)
                {
                    case 0:
                        fTempX = start_x;
                        break;
                    case 1:
                        fTempX = start_x + (v_pTextGroesse.X / 2 - fStringSize.Width / 2);
                        break;
                    case 2:
                        fTempX = start_x + v_pTextGroesse.X - fStringSize.Width;
                        break;
                }

                if (shade)
                {
                    // In text-only mode each line gets its own backing, sized to its measured box,
                    // during the shadow pass.
                    if (v_iTransparent > 0 & shade & v_bBackGroundOnlyText)
                    {
                        flaeche.FillRectangle(transparentR, fTempX, start_y + fm, fStringSize.Width, fStringSize.Height);
                    }
                    flaeche.DrawString(item, fTemp, currentSolidBShade, fTempX, start_y + fm);
                }
                else
                {
                    flaeche.DrawString(item, fTemp, currentSolidB, fTempX, start_y  + fm);
                }

                // A line that measures zero height still advances by the previous line's height,
                // so the spacing stays even.
                if (fStringSize.Height != 0)
                {
                    fm += fStringSize.Height;
                    fmTemp = fStringSize.Height;
                }
                else
                {
                    fm += fmTemp;
                }

                // All lines after the first use the body brushes.
                currentSolidB = nextSolidB;
                currentSolidBShade = nextSolidBShade;
                b = false;
            }
            flaeche.Dispose();
            solidB.Dispose();
            nextSolidB.Dispose();
            solidBShade.Dispose();
            nextSolidBShade.Dispose();
            transparentR.Dispose();
        }

        public void SetPosFromStartPoint(int start_x, int start_y, int start_x_shade, int start_y_shade)
        {
            // Values are stored unclamped; GetPosFromStartPoint clamps them when it reads them.
            v_iPosX = start_x;
            v_iPosY = start_y;
            v_iSchattenX = start_x_shade;
            v_iSchattenY = start_y_shade;
        }

        public void SetPosFromStartMittigPoint(int start_x)
        {
            // Only X is changed; the horizontal-only centring uses this so that the centred X is
            // persisted.
            v_iPosX = start_x;
        }

        public void SetPosFromStartPoint(int start_x, int start_y)
        {
            v_iPosX = start_x;
            v_iPosY = start_y;
        }

        public void SetPosFromStartPointShade(int start_x, int start_y)
        {
            v_iSchattenX = start_x;
            v_iSchattenY = start_y;
        }

        public Point GetPosFromStartPoint()
        {
            // Negative coordinates become 0, so (-50, 20) yields (0, 20); the result also
            // overwrites v_pStartPunkt, which the drawing uses.
            v_pStartPunkt.X = v_iPosX < 0 ? 0 : v_iPosX;
            v_pStartPunkt.Y = v_iPosY < 0 ? 0 : v_iPosY;

            return v_pStartPunkt;
        }

        public Point GetPosFromStartPointShade()
        {
            v_pShade.X = v_iSchattenX;
            v_pShade.Y = v_iSchattenY;

            return v_pShade;
        }

        public Color GetTextFarbe(bool caption)
        {
            if (caption)
            {
                return v_cFontCaptionColor;
            }
            else
            {
                return v_cFontTextColor;
            }
        }

        public Color GetBackColorShade(bool caption)
        {
            if (caption)
            {
                return v_cFontCaptionShadeColor;
            }
            else
            {
                return v_cFontTextShadeColor;
            }
        }

        /// <summary>
        /// Return Caption oder den Text-font (Winforms)
        /// </summary>
        /// <param name="caption"></param>
        /// <returns></returns>
        public Font GetFontCaption(bool caption)
        {
            if (caption)
            {
                return v_fCaption;
            }
            else
            {
                return v_fBody;
            }
        }

        /// <summary>
        /// Renders with the stored start point and shadow offsets; the size returned by
        /// GetMaximalBildGroesse is not used.
        /// </summary>
        public Bitmap GetHintergrundbildMitLosung()
        {
            Point p = GetPosFromStartPoint();
            Point p2 = GetPosFromStartPointShade();

            GetHintergrundbildMitLosung(p.X, p.Y, p2.X, p2.Y);
            GetMaximalBildGroesse();

            return v_bHinterGrundBildMitLosungsText;
        }

        public void SetLosungstextMittigSetzen(bool mittig)
        {
            v_bTextToCenter = mittig;
        }

        /// <summary>
        /// With centring on, this is not a plain getter: it sets alignment 1 and overwrites the
        /// stored start point, which SaveAllParameter later persists.
        /// </summary>
        public bool GetLosungstextMittigSetzen()
        {
            if (v_bTextToCenter)
            {
                SetAusrichten(1);
                GetTextGroese();
                Point gr = GetMaximalBildGroesse();
                // For a 1920x1080 bitmap and a 600x200 block, the start becomes (960 - 300, 540 -
                // 100) = (660, 440).
                SetPosFromStartPoint((gr.X / 2 - v_pTextGroesse.X / 2), (gr.Y / 2 - v_pTextGroesse.Y / 2));
            }
            return v_bTextToCenter;
        }

        public bool GetLosungstextNurMittigSetzen()
        {
            if (v_bTextToLineCenter)
            {
                SetAusrichten(1);
                GetTextGroese();
                Point gr = GetMaximalBildGroesse();
                // Only X is centred and written both to the drawing start and to v_iPosX; Y keeps
                // its value.
                v_pStartPunkt.X = gr.X / 2 - v_pTextGroesse.X / 2;
                
                SetPosFromStartMittigPoint(v_pStartPunkt.X);
            }
            return v_bTextToLineCenter;
        }


        /// <summary>
        /// Switches to folder mode and forces a new random pick, which is written to the XML when
        /// picture change is on.
        /// </summary>
        public void SetOrderFromImage(string orderFromImage)
        {
            v_sBilderOrdner = orderFromImage;
            v_sHinterGrundBildName = "";
            GetHintergrundbild(true);
        }

        public string GetOrderFromImage()
        {
            return v_sBilderOrdner;
        }

        private string GetRandomFromImage()
        {
            string str = "";
            // This root path yields no picture, so the caller falls back to the colour background.
            if (v_sBilderOrdner.Equals("C:\\"))
            {
                return str;
            }
            // With updating off, the stored selection is returned unchanged and nothing is listed.
            if (v_bBildaktu)
            {
                System.Collections.Generic.List<string> files = GetFileList(v_sBilderOrdner);

                int anzahl = files.Count;
                if (anzahl > 0)
                {
                    Random rand = new Random();

                    int aktu = 0;
                    // With more than one file, the draw repeats until it differs from the current
                    // selection: with 3 files and the current one at index 1, only 0 or 2 is
                    // accepted.
                    do
                    {
                        aktu = rand.Next(0, anzahl);
                    } while (anzahl > 1 && v_sSelectetPicture == files[aktu]);

                    str = files[aktu];

                    SetSelectetPicture(str);
                }
                else
                {
                    // No picture files were found, so folder mode is dropped and later loads build
                    // the colour background.
                    v_sBilderOrdner = "";
                }
            }

            else
            {
                str = v_sSelectetPicture;

            }

            return str;
        }

        /// <summary>
        /// Root may hold several folders separated by ';', each searched recursively. Paths are
        /// returned as the directory listing gives them.
        /// </summary>
        public System.Collections.Generic.List<string> GetFileList(string Root)
        {
            // Lists .bmp and .jpg files; each folder is searched recursively, and Files collects
            // the results in listing order.
            System.Collections.Generic.List<string> Files = new System.Collections.Generic.List<string>();

            // Each folder is read on its own, so one missing folder does not hide the others.
            foreach (var item in Root.Split(';'))
            {
                try
                {
                    // An error in listing either the files or the subfolders drops that folder and
                    // everything under it, and its path is still searched after splitting.
                    string[] rootFiles = System.IO.Directory.GetFiles(item);
                    string[] SubDirs = System.IO.Directory.GetDirectories(item);

                    for (int rs = 0; rs < rootFiles.Length; rs++)
                    {
                        string temp = rootFiles[rs].ToLower();
                        // The test looks for the extension anywhere after the first character and
                        // ignores case, so "a.JPG" and "a.jpg.bak" match, while ".jpeg" and ".png"
                        // files do not.
                        if (temp.IndexOf(".bmp") > 0 || temp.IndexOf(".jpg") > 0)
                        {
                            Files.Add(rootFiles[rs]);
                        }
                    }
                    for (int d = 0; d < SubDirs.Length; d++)
                    {
                        // Each subfolder goes through the same ';' split and error handling.
                        Files.AddRange(GetFileList(SubDirs[d]));
                    }
                }
                catch (Exception e) { }
            }
            return Files;
        }

        /// <summary>
        /// Clears both picture sources and fills a new background with the stored colour.
        /// </summary>
        public void SetBackColorFree()
        {
            v_sHinterGrundBildName = "";
            v_sBilderOrdner = "";
            Erstelle_Hintergrundbild();
        }

        /// <summary>
        /// The reader must exist; the text is refreshed through GetLosungsText, not GetTextNow.
        /// </summary>
        public void SetCharOfLine(int anz)
        {
            v_iMaxAnzahlZeichenProZeile = anz;
            v_xMLLosungstext.SetAnzahlZeichen(anz);
            v_sAktuellerText = v_xMLLosungstext.GetLosungsText();
        }

        public string GetCharOfLine()
        {
            return v_iMaxAnzahlZeichenProZeile.ToString();
        }

        /// <summary>
        /// The navigation methods replace the current text with the reader's answer and need a
        /// reader created by SetLosungsDatei.
        /// </summary>
        public void SetLosungsTextNow()
        {
            v_sAktuellerText = v_xMLLosungstext.GetTextNow();
        }

        public void SetLosungsTextPreviousMonth()
        {
            v_sAktuellerText = v_xMLLosungstext.GetPreviousMonth();
        }

        public void SetLosungsTextPreviousDay()
        {
            v_sAktuellerText = v_xMLLosungstext.GetPreviousDay();
        }

        public void SetLosungsTextNextDay()
        {
            v_sAktuellerText = v_xMLLosungstext.GetNextDay();           
        }

        public void SetLosungsTextNextMonth()
        {
            v_sAktuellerText = v_xMLLosungstext.GetNextMonth();
        }

        public void SetNurMittig(bool nurMittig)
        {
            v_bTextToLineCenter = nurMittig;
        }

        public bool GetNurMittig()
        {
            return v_bTextToLineCenter;
        }

        /// <summary>
        /// A non-empty value overrides the current text on every drawing pass; an empty string lets
        /// the navigated text show again.
        /// </summary>
        public void SetLosungsTextFest(string str)
        {
            v_sLosungsTextFest = str;
        }
        public string GetLosungsTextFest()
        {
            return v_sLosungsTextFest;
        }

        public bool GetJahresWechselBeruecksichtigen()
        {
            return v_bJWBeruecksichtigen;
        }

        public void SetJahresWechselBeruecksichtigen(bool jahreswechsel)
        {
            v_bJWBeruecksichtigen = jahreswechsel;
        }
        public bool GetBildwechselBeruecksichtigen()
        {
            return v_bChangePicture;
        }
        /// <summary>
        /// Toggles picture change; switching it off clears the selection and sets the counter to
        /// -1, while switching it on sets the counter to 1. The timer is not touched here.
        /// </summary>
        public void SetBildWechselBeruecksichtigen()
        {
            if (v_bChangePicture)
            {
                v_bChangePicture = false;
                v_iCounterForRefresh = -1;
                SetSelectetPicture("");

            }
            else
            {
                v_bChangePicture = true;
                v_iCounterForRefresh = 1;
            }
        }

        public int GetBildwechselInMinuten()
        {
            return v_iChangePitureTime;
        }

        public void SetBildwechselInMinuten(int minuten)
        {
            v_iChangePitureTime = minuten;
        }

        public int GetBildwechselCounter()
        {
            return v_iCounterForRefresh;
        }

        public void SetBildwechselCounter(int count)
        {
            v_iCounterForRefresh  = count;
        }

        public string GetSelectetPicture()
        {
            return v_sSelectetPicture;
        }
        public void SetSelectetPicture(string picture)
        {
            v_sSelectetPicture = picture;
        }

        public int GetTransparent()
        {
            return v_iTransparent;
        }
        /// <summary>
        /// The value must lie in 0..255, because drawing passes it to Color.FromArgb as alpha.
        /// </summary>
        public void SetTransparent(int transparent)
        {
            v_iTransparent = transparent;
        }

        public Color GetTransparentColor()
        {
            return v_cTransparentColor;
        }

        public void SetTransparentColor(Color transparentColor)
        {
            v_cTransparentColor = transparentColor;
        }

        public bool GetShadeOnlyText()
        {
            return v_bBackGroundOnlyText;
        }

        public void SetShadeOnlyText(bool onlyShadeOfText)
        {
            v_bBackGroundOnlyText = onlyShadeOfText;
        }

        public string GetShowViewSize()
        {
            return v_sShowViewSize + "%";
        }

        /// <summary>
        /// A non-numeric value leaves v_rScreen as it was, because RefreshScreen's TryParse fails.
        /// </summary>
        public void SetShowViewSize(string _showViewSize, bool _refresh)
        {
            v_sShowViewSize = _showViewSize.Replace("%", "");
            RefreshScreen();
            if (_refresh)
            {
                // In folder mode the fixed name is empty, so BildLaden reloads the selected folder
                // picture at the new size.
                BildLaden(v_sHinterGrundBildName);
            }
        }

        public bool GetScalingFree()
        {
            return v_bScalling;
        }

        /// <summary>
        /// Rescales v_rScreen and optionally reloads the picture, the same way SetShowViewSize
        /// does.
        /// </summary>
        public void SetScalingFree(bool _scalingFree, bool _refresh)
        {
            v_bScalling = _scalingFree;
            RefreshScreen();
            if (_refresh)
            {
                BildLaden(v_sHinterGrundBildName);
            }
        }

        /// <summary>
        /// Creates the text reader for a file. It returns true only when a year-named file had to
        /// be searched and one was found; an empty name or a failed search returns false without
        /// changing the reader.
        /// </summary>
        public bool SetLosungsDatei(string _datei, bool jwberuechsichtigen, bool fuerAlle)
        {
            bool newFile = false;
            if (_datei.Equals(""))
            {
                return newFile;
            }
            // Without the year check the given file is used as it is.
            string str = jwberuechsichtigen ? "" : _datei;
            v_bJWBeruecksichtigen = jwberuechsichtigen;
            v_bFuerAlleLosungsTextGleich = fuerAlle;

            // For a current year Y, a name ending in "Y.xml" is used directly; otherwise the
            // folder is searched for "*Y.xml", then "*(Y-1).xml", then "*(Y+1).xml", and the first
            // match in listing order is taken.
            if (jwberuechsichtigen)
            {
                System.DateTime dt = System.DateTime.Now;
                string path = System.IO.Path.GetDirectoryName(_datei);

                // A file whose name already ends in the current year is kept; otherwise a file
                // ending in that year is searched in the same folder, then last year's, then next
                // year's.
                if (_datei.EndsWith(dt.Year.ToString() + ".xml"))
                {

                    str = _datei;
                }
                else
                {
                    newFile = true;
                    // The folder must be an absolute path, since the Uri constructor throws for a
                    // relative or empty one.
                    string[] fl = System.IO.Directory.GetFiles(new Uri(path).LocalPath, "*" + dt.Year.ToString() + ".xml");
                    if (fl.Length != 0)
                    {
                        str = fl[0];
                    }
                    if (str.Equals(""))
                    {
                        fl = System.IO.Directory.GetFiles(new Uri(path).LocalPath, "*" + (dt.Year - 1).ToString() + ".xml");
                        if (fl.Length != 0)
                        {
                            str = fl[0];
                        }
                    }

                    if (str.Equals(""))
                    {
                        fl = System.IO.Directory.GetFiles(new Uri(path).LocalPath, "*" + (dt.Year + 1).ToString() + ".xml");
                        if (fl.Length != 0)
                        {
                            str = fl[0];
                        }
                    }
                }
            }
            if (str.Equals(""))
                return false;

            v_sLosungsdatei = str;
            // The chosen path becomes the screen's text file, and a new reader is built from it.
            v_xMLLosungstext = new XMLLosungstext(v_sLosungsdatei);

            return newFile;
        }
        /// <summary>
        /// Casts require each stored value to have the type of its default, and a failed cast or
        /// read ends the whole read at that key.
        /// </summary>
        private void GetAllParameter()
        {
            try
            {
                v_xMLParameter.SetRootPoint("Image" + v_iPos.ToString());

                v_sLosungsTextFest = (string)v_xMLParameter.XMLParameterReader("Losungstext", "");
                v_iMaxAnzahlZeichenProZeile = (int)v_xMLParameter.XMLParameterReader("ZeichenProZeile", 60);

                //Text...:
                v_fCaption = v_xMLParameter.GetFontCaption(true);
                v_cFontCaptionColor = v_xMLParameter.GetTextFarbe(true);
                v_cFontCaptionShadeColor = Color.FromArgb((int)v_xMLParameter.XMLParameterReader("BackColorCaption", Color.Black.ToArgb()));

                //Text...:
                v_fBody = v_xMLParameter.GetFontCaption(false);
                v_cFontTextColor = v_xMLParameter.GetTextFarbe(false);
                v_cFontTextShadeColor = Color.FromArgb((int)v_xMLParameter.XMLParameterReader("BackColorBody", Color.Black.ToArgb()));

                v_sBilderOrdner = (string)v_xMLParameter.XMLParameterReader("BilderOrdner", "");
                v_sHinterGrundBildName = (string)v_xMLParameter.XMLParameterReader("Hintergrundbild", "");
                v_cHintergrundfarbe = v_xMLParameter.GetBackColorPicture();
                v_iBildAusrichtung = (int)v_xMLParameter.XMLParameterReader("BildAusrichtung", 0);
                v_iTextAusrichtung = (int)v_xMLParameter.XMLParameterReader("Ausrichtung", 0);
                v_iPosX = (int)v_xMLParameter.XMLParameterReader("StartPunkt_X", 0);
                v_iPosY = (int)v_xMLParameter.XMLParameterReader("StartPunkt_Y", 0);
                v_iSchattenX = (int)v_xMLParameter.XMLParameterReader("StartPunktShade_X", 0);
                v_iSchattenY = (int)v_xMLParameter.XMLParameterReader("StartPunktShade_Y", 0);
                v_bTextToCenter = (bool)v_xMLParameter.XMLParameterReader("LosungstextMittig", false);
                v_bTextToLineCenter = (bool)v_xMLParameter.XMLParameterReader("NurMittig", false);
                v_bJWBeruecksichtigen = (bool)v_xMLParameter.XMLParameterReader("JWBeruecksichtigen", true);
                v_sLosungsdatei = (string)v_xMLParameter.XMLParameterReader("LosungsTextPath", "");
                v_bChangePicture = (bool)v_xMLParameter.XMLParameterReader("Bildwechsel", false);
                v_iChangePitureTime = (int)v_xMLParameter.XMLParameterReader("BildwechselMinuten", 1440);
                v_iCounterForRefresh = (int)v_xMLParameter.XMLParameterReader("ZaehlerFuerWechseln", -1);
                v_sSelectetPicture = (string)v_xMLParameter.XMLParameterReader("PerZufallErmitteltesBild", "");
                v_iTransparent = (int)v_xMLParameter.XMLParameterReader("Transparentstaerke", 0);
                v_cTransparentColor = Color.FromArgb((int)v_xMLParameter.XMLParameterReader("BackTransparentColor", Color.White.ToArgb()));
                v_bBackGroundOnlyText = (bool)v_xMLParameter.XMLParameterReader("NurSchattenHinterDerSchrift", false);
                // Minutes become milliseconds, so 1440 gives 86,400,000. Timer.Interval rejects
                // values of 0 or less, so 0 minutes, or more than 35791 minutes (which overflows
                // int), throws and skips every later setting.
                timer.Interval = v_iChangePitureTime * 60 * 1000;
                timer.Enabled = v_bChangePicture;
                
                // Without a per-screen verse file the global "Parameter" section is used; the root
                // is then switched back, so the settings read after this come from the screen's own
                // section.
                if (v_sLosungsdatei.Equals(""))
                {
                    //Dann nach "Globalen" einstellungen vorgehen
                    v_xMLParameter.SetRootPoint("Parameter");

                    v_sLosungsdatei = (string)v_xMLParameter.XMLParameterReader("LosungsTextPath", "");
                    v_xMLParameter.SetRootPoint("Image" + v_iPos.ToString());
                }
                
                // After a year search, the path is taken from the reader and the reader is rebuilt
                // from it.
                if (SetLosungsDatei(v_sLosungsdatei,v_bJWBeruecksichtigen,false))
                {
                    //wenn Losungsdatei umgeschrieben werden musste.... 
                    v_sLosungsdatei = v_xMLLosungstext.GetLosungsFile();
                    v_xMLLosungstext = new XMLLosungstext(v_sLosungsdatei);
                }

                // ToString accepts the percentage whether it was stored as text or as a number.
                v_sShowViewSize = v_xMLParameter.XMLParameterReader("ShowViewSize", "100").ToString();
                v_sShowViewSize = v_sShowViewSize.Replace("%","");
                
                v_bScalling = (bool)v_xMLParameter.XMLParameterReader("Scaling", false);
            }
            catch(Exception e)
            { }
        }

        /// <summary>
        /// Writes every setting to this screen's section, so the next GetAllParameter reads them
        /// back.
        /// </summary>
        public void SaveAllParameter()
        {
            v_xMLParameter.SetRootPoint("Image" + v_iPos.ToString());

            v_xMLParameter.XMLParameterWriter("Losungstext", v_sLosungsTextFest);
            v_xMLParameter.XMLParameterWriter("ZeichenProZeile", v_iMaxAnzahlZeichenProZeile);

            //Text...:
            v_xMLParameter.SetFontCaption(v_fCaption, v_cFontCaptionColor, true);
            v_xMLParameter.XMLParameterWriter("BackColorCaption", v_cFontCaptionShadeColor.ToArgb());

            //Text...:
            v_xMLParameter.SetFontCaption(v_fBody, v_cFontTextColor, false);
            v_xMLParameter.XMLParameterWriter("BackColorBody", v_cFontTextShadeColor.ToArgb());

            v_xMLParameter.XMLParameterWriter("BilderOrdner", v_sBilderOrdner);
            v_xMLParameter.XMLParameterWriter("Hintergrundbild", v_sHinterGrundBildName);
            v_xMLParameter.SetBackColorPicture(v_cHintergrundfarbe);
            v_xMLParameter.XMLParameterWriter("BildAusrichtung", v_iBildAusrichtung);
            v_xMLParameter.XMLParameterWriter("Ausrichtung", v_iTextAusrichtung);
            v_xMLParameter.XMLParameterWriter("StartPunkt_X", v_iPosX);
            v_xMLParameter.XMLParameterWriter("StartPunkt_Y", v_iPosY);
            v_xMLParameter.XMLParameterWriter("StartPunktShade_X", v_iSchattenX);
            v_xMLParameter.XMLParameterWriter("StartPunktShade_Y", v_iSchattenY);
            v_xMLParameter.XMLParameterWriter("LosungstextMittig", v_bTextToCenter);
            v_xMLParameter.XMLParameterWriter("NurMittig", v_bTextToLineCenter);
            v_xMLParameter.XMLParameterWriter("Bildwechsel", v_bChangePicture);
            v_xMLParameter.XMLParameterWriter("BildwechselMinuten", v_iChangePitureTime);
            v_xMLParameter.XMLParameterWriter("ZaehlerFuerWechseln", v_iCounterForRefresh);
            v_xMLParameter.XMLParameterWriter("JWBeruecksichtigen", v_bJWBeruecksichtigen);
            v_xMLParameter.XMLParameterWriter("ZaehlerFuerWechseln", v_iCounterForRefresh);
            v_xMLParameter.XMLParameterWriter("PerZufallErmitteltesBild", v_sSelectetPicture);
            v_xMLParameter.XMLParameterWriter("Transparentstaerke", v_iTransparent);
            v_xMLParameter.XMLParameterWriter("BackTransparentColor", v_cTransparentColor.ToArgb());
            v_xMLParameter.XMLParameterWriter("NurSchattenHinterDerSchrift", v_bBackGroundOnlyText);
            v_xMLParameter.XMLParameterWriter("ShowViewSize", v_sShowViewSize);
            v_xMLParameter.XMLParameterWriter("Scaling", v_bScalling);

            // An empty per-screen path makes GetAllParameter fall back to the global "Parameter"
            // path.
            if (v_bFuerAlleLosungsTextGleich)
            {
                v_xMLParameter.XMLParameterWriter("LosungsTextPath", "");
            }
            else
            {
                v_xMLParameter.XMLParameterWriter("LosungsTextPath", v_sLosungsdatei);
            }
        }

        private void RefreshPicture(object sender, EventArgs e)
        {
            XMLParameter xMLParameter = new XMLParameter();
            xMLParameter.SetRootPoint("Parameter");
            string str = xMLParameter.GetImagePath()+@"\PelriMex.jpg";
        }

        public void SetRahmen(bool rahmen)
        {
            v_bRahmen = rahmen;
        }

        public bool GetRahmen()
        {
            return v_bRahmen;
        }

        /// <summary>
        /// Persists only the current selection, resetting the root first because other calls may
        /// have moved it.
        /// </summary>
        public void SaveSelectetPicture()
        {
            v_xMLParameter.SetRootPoint("Image" + v_iPos.ToString());
            v_xMLParameter.XMLParameterWriter("PerZufallErmitteltesBild", v_sSelectetPicture);
        }

        /// <summary>
        /// Scales only Width and Height from the original rectangle; X and Y stay as they are.
        /// </summary>
        private void RefreshScreen()
        {
            double temp = 0;
            if(double.TryParse(v_sShowViewSize, out temp))
            {
                temp = temp / 100;
                // "150" gives 1.5, so 1920x1080 becomes 2880x1620; "33" gives 633.6, which rounds
                // to 634.
                v_rScreen.Width = (int)Math.Round(v_rScreenOriginal.Width * temp);
                v_rScreen.Height = (int)Math.Round(v_rScreenOriginal.Height * temp);

            }
        }
    }
}
