/*
 * Builds one bitmap spanning every monitor from the per-monitor HMHintergrundbild images and makes
 * it the desktop wallpaper, by writing values under HKCU\Control Panel\Desktop and calling
 * SystemParametersInfo. FullScreenBitmap measures the canvas. SetBackgroundImage draws each
 * monitor's image at its offset, saves the result as JPEG or else BMP, and applies it tiled.
 * SetPreview and GetPreview share orgBildValue and vorschauAktiv: the first keeps the user's
 * registry values and shows a preview, and the second writes them back and deletes the preview
 * file. SetScreenIndent shows each monitor's number for two seconds and restores the same way. The
 * single-image overload hands its work to WallpaperToFix.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;

namespace MelviRo
{
    /// <summary>
    /// Klasse Wallpaper
    /// </summary>
    public class Wallpaper
    {
        /// <summary>
        /// SystemParametersInfo action code for setting the desktop wallpaper. The two flags below
        /// store the change in the user profile and broadcast the setting change to running
        /// windows.
        /// </summary>
        private const int SPI_SETDESKWALLPAPER = 0x0014;
        private const int SPIF_UPDATEINIFILE = 0x0001;
        private const int SPIF_SENDWININICHANGE = 0x0002;
        /// <summary>
        /// Monitor images passed to the constructor. FullScreenBitmap and SetScreenIndent take
        /// their bounds from this field, so SetBackgroundImage sizes its canvas from it even though
        /// it draws the array passed as its parameter.
        /// </summary>
        HMHintergrundbild[] hMHintergrundbild;
        /// <summary>
        /// When true, sizes and positions are appended to the log file through LogFileWriter.
        /// </summary>
        bool logs;

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern int SystemParametersInfo(int uAction, int uParam, string lpvParam, int fuWinIni);

        /// <summary>
        /// The user's wallpaper path, style and tile values. They are filled from the registry
        /// before a preview or the screen-number display and written back by GetPreview. Until the
        /// first fill, all three are empty strings.
        /// </summary>
        Dictionary<string, string> orgBildValue = new Dictionary<string, string>() {
            {"Wallpaper", "" },
            {"WallpaperStyle", "" },
            {"TileWallpaper", "" }
        };

        /// <summary>
        /// True from SetPreview until GetPreview has put the user's wallpaper back; meanwhile
        /// orgBildValue holds the user's values and is not read again.
        /// </summary>
        bool vorschauAktiv;

        #region Knstruktor

        /// <summary>
        /// Kontruktor der Klasse Wallpaper
        /// </summary>
        public Wallpaper(bool _logs, HMHintergrundbild [] _hMHintergrundbild)
        {
            logs = _logs;
            hMHintergrundbild = _hMHintergrundbild;
        }

        #endregion

        #region Methoden

        public enum Style : int
        {
            Tiled,
            Centered,
            Stretched
        }

        /// <summary>
        /// Writes the path and the registry pair for the chosen style, then calls
        /// SystemParametersInfo so the image is shown. A missing file throws FileNotFoundException
        /// before the registry is touched.
        /// </summary>
        private void SetWallpaper(string path, Style style)
        {
            if (System.IO.File.Exists(path))
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
                key.SetValue(@"Wallpaper", path);
                switch (style)
                {
                    case Style.Stretched:
                        key.SetValue(@"WallpaperStyle", "2");
                        key.SetValue(@"TileWallpaper", "0");
                        break;
                    case Style.Centered:
                        key.SetValue(@"WallpaperStyle", "1");
                        key.SetValue(@"TileWallpaper", "0");
                        break;
                    // Tiled sets TileWallpaper to 1. Every call in this class uses this style for
                    // the composed all-monitor bitmap.
                    case Style.Tiled:
                        key.SetValue(@"WallpaperStyle", "1");
                        key.SetValue(@"TileWallpaper", "1");
                        break;
                }
                key.Close();

                SystemParametersInfo(SPI_SETDESKWALLPAPER, 0, path, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
            }
            else
            {
                throw new System.IO.FileNotFoundException();
            }
        }

        private Point GetMaxPoint(Point[] aPoint)
        {
            Point point = new Point(aPoint[0].X, aPoint[0].Y);
            for (int i = 1; i < aPoint.Length; i++)
            {
                point.X = point.X + (aPoint[i].X < 0 ? aPoint[i].X * -1 : aPoint[i].X);
                point.Y = point.Y + (aPoint[i].Y < 0 ? aPoint[i].Y * -1 : aPoint[i].Y);
            }

            return point;
        }

        /// <summary>
        /// Uses the default file name, PelriMex.jpg in the configured image folder.
        /// </summary>
        public void SetBackgroundImage(HMHintergrundbild[] hMHintergrundbild)
        {
            SetBackgroundImage(hMHintergrundbild, "");
        }

        public void SetBackgroundImage(HMHintergrundbild[] hMHintergrundbild, string bildname)
        {
            try
            {
                #region Bitmap im Arbeitsspeicher zusammenstellen und anzeigen lassen

                // Settings come from the "Parameter" section: the image folder and whether each
                // monitor gets its own image.
                XMLParameter xpram = new XMLParameter();
                xpram.SetRootPoint("Parameter");


                if (bildname.Equals(""))
                    bildname = xpram.GetImagePath() + "\\PelriMex.jpg";

                HMHintergrundbild hM;
                // When the flag is false, screen 0's image object is reused for every monitor. Its
                // screen is set to each monitor in turn before it is drawn, and set back after the
                // loop.
                Rectangle screen0 = hMHintergrundbild[0].GetScreen();
                bool alleUnterschielichesBild = (bool)xpram.XMLParameterReader("AlleBilderNichtGleich", true);

                // maxBild.X and .Y hold how far the monitors reach into negative coordinates, and
                // Width and Height hold the far right and bottom edges, so the canvas size is
                // their sum. Example: a monitor at (-1920,0,1920,1080) and one at (0,0,2560,1440)
                // give X 1920, Width 2560 and Height 1440, which makes a 4480 x 1440 canvas.
                Rectangle maxBild = FullScreenBitmap();

                Bitmap hMBild = new Bitmap(maxBild.X + maxBild.Width, maxBild.Y + maxBild.Height);
                Graphics graphics = Graphics.FromImage(hMBild);

                if (logs)
                    LogFileWriter.LogFile("Setzt die Bilder auf das grosse Bild");

                for (int i = 0; i < hMHintergrundbild.Length; i++)
                {
                    hM = alleUnterschielichesBild ?
                            hMHintergrundbild[i] :
                            hMHintergrundbild[0];
                    hM.SetScreen(hMHintergrundbild[i].GetScreen());
                    // Adding maxBild.X and .Y moves the monitor's origin onto the canvas. In the
                    // example above, the left monitor lands at x 0 and the one at 0 lands at x
                    // 1920.
                    graphics.DrawImage(hM.GetHintergrundbildMitLosung(), maxBild.X + hMHintergrundbild[i].GetScreen().X,
                                                                maxBild.Y + hMHintergrundbild[i].GetScreen().Y);
                    if (logs)
                        LogFileWriter.LogFile("Bild: " + i + ", Startpos X: " + hMHintergrundbild[i].GetScreen().X +
                                                                ", Startpos Y: " + hMHintergrundbild[i].GetScreen().Y +
                                                                ", Bildbreite: " + hMHintergrundbild[i].GetScreen().Width +
                                                                ", Bildhöhe: " + hMHintergrundbild[i].GetScreen().Height);
                }
                // Puts screen 0's own bounds back, since the shared image object was given the
                // last monitor's bounds in the loop.
                hMHintergrundbild[0].SetScreen(screen0);
                graphics.Dispose();

                // Falls back to BMP in the image folder if JPEG saving fails. The name changes to
                // Preview or PelriMex depending on whether it is a preview.
                if (!JpegBildKomprimieren(hMBild, 99, bildname))
                {
                    // For example, a name ending in Preview.jpg becomes Preview.bmp and any other
                    // becomes PelriMex.bmp. The BMP always goes to the image folder, not the
                    // requested one.
                    bildname = bildname.ToLower().IndexOf("preview") >= 0 ? "Preview.bmp": "PelriMex.bmp"; 
                    hMBild.Save(xpram.GetImagePath() + "\\"+ bildname, ImageFormat.Bmp);
                    SetWallpaper(xpram.GetImagePath() + "\\" + bildname, Style.Tiled);
                }
                else
                {
                    // On success the JPEG is at bildname itself, which can be outside the image
                    // folder, as with SetPreview.
                    SetWallpaper(bildname, Style.Tiled);
                };
                hMBild.Dispose();

                #endregion
            }
            catch (Exception ex)
            {
                // Shows the file name with the error and rethrows, so the caller still gets the
                // exception.
                MessageBox.Show(bildname +" "+ ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Renders only one monitor. The key "\\.\DISPLAY" plus pos must match a device name as
        /// WallpaperToFix filters it, e.g. pos 2 matches \\.\DISPLAY2. Every other monitor is
        /// filled with the desktop colour, and the result is saved as BMP at bildname whatever its
        /// extension.
        /// </summary>
        public void SetBackgroundImage(HMHintergrundbild hMHintergrundbild, int pos, string bildname)
        {
            try
            {

                WallpaperToFix wallpaper = new WallpaperToFix(logs);
                Dictionary<string, Image> image = new Dictionary<string, Image>();

                image.Add(@"\\.\DISPLAY" + pos.ToString(), hMHintergrundbild.GetHintergrundbildMitLosung());
                wallpaper.CreateBackgroundImage(image, bildname);
            }
            catch (Exception ex)
            {
                MessageBox.Show(bildname + " " + ex.Message);
                throw;
            }
        }

        /// <summary>
        /// Call SetPreview any number of times, then GetPreview to restore the user's wallpaper.
        /// </summary>
        public void SetPreview(HMHintergrundbild[] hMHintergrundbild, string path)
        {
            // Saves the current values before the preview overwrites them; only the first
            // preview of a sequence records them, a later one finds its own preview there.
            if (!vorschauAktiv)
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", false);

                // Missing values default to an empty path, style "0" and tile "1".
                orgBildValue["Wallpaper"] = (string)key.GetValue(@"Wallpaper", "");
                orgBildValue["WallpaperStyle"] = (string)key.GetValue(@"WallpaperStyle", "0");
                orgBildValue["TileWallpaper"] = (string)key.GetValue(@"TileWallpaper", "1");
                key.Close();
            }

            SetBackgroundImage(hMHintergrundbild, path + "\\Preview.jpg");
            // Set only after the preview was applied, so if SetBackgroundImage throws, the flag
            // stays false and the next call reads the registry again.
            vorschauAktiv = true;
        }

        /// <summary>
        /// Clears vorschauAktiv and writes orgBildValue back. Called without an earlier SetPreview
        /// or SetScreenIndent, it writes the three empty strings from the initializer. path is the
        /// folder that holds the preview file.
        /// </summary>
        public void GetPreview(string path)
        {
            vorschauAktiv = false;
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true);
            key.SetValue(@"Wallpaper", orgBildValue["Wallpaper"]);
            key.SetValue(@"WallpaperStyle", orgBildValue["WallpaperStyle"]);
            key.SetValue(@"TileWallpaper", orgBildValue["TileWallpaper"]);
            key.Close();

            try
            {
                // Errors from deleting are swallowed, so the wallpaper is restored even when
                // deletion fails.
                System.IO.File.Delete(path + "\\Preview.jpg");
            }
            catch (Exception)
            {
                try //fall wenn aus Preview auf .NET umgestellt wird
                {
                    System.IO.File.Delete(path + "\\Preview.bmp");
                }
                catch (Exception) 
                {
                }
            }

            // Makes Windows load the restored path and broadcast the change, with the same flags
            // as SetWallpaper.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 2, orgBildValue["Wallpaper"], SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        /// <summary>
        /// Komprimiert die bildnames bitmap.
        /// </summary>
        /// <param name="quellBild">Quellbild für die Komprimierung</param>
        /// <param name="qualitaet">Wertefür die Komprimierung</param>
        /// <param name="speicherPfad">Prefix für Dateinamen</param>
        /// <returns>Gibt true bei Erfolg sonst false zurück</returns>
        private bool JpegBildKomprimieren(System.Drawing.Image quellBild, int qualitaet, string speicherPfad)
        {
            // Returns false on any exception, including when no encoder with MIME type image/jpeg
            // is found and Save gets a null codec. Callers then write a BMP instead.
            bool ret = true;
            try
            {
                ImageCodecInfo myImageCodecInfo = null;
                // Quality uses the JPEG encoder's 0 to 100 scale; every caller here passes 99.
                EncoderParameter myEncoderParameter = new EncoderParameter(Encoder.Quality, qualitaet);
                ImageCodecInfo[] myEncoders = ImageCodecInfo.GetImageEncoders();
                EncoderParameters myEncoderParameters = new EncoderParameters(1);
                myEncoderParameters.Param[0] = myEncoderParameter;

                for (int ji = 0; ji < myEncoders.Length; ji++)
                {
                    if (myEncoders[ji].MimeType == "image/jpeg")
                    {
                        myImageCodecInfo = myEncoders[ji];
                        break;
                    }
                }
                quellBild.Save(speicherPfad, myImageCodecInfo, myEncoderParameters);
            }
            catch (Exception)
            {
                ret = false;
            }

            return ret;
        }

        /// <summary>
        /// Returns offsets, not a plain rectangle. X and Y are the distances from the most negative
        /// monitor edge to 0, or 0 when no monitor lies left of or above the origin. Width and
        /// Height are the largest right and bottom edges. Both loops start from 0, so the origin
        /// always lies inside the result.
        /// </summary>
        private Rectangle FullScreenBitmap()
        {
            int minX = 0;
            int minY = 0;
            for (int i = 0; i < hMHintergrundbild.Length; i++)
            {
                if (hMHintergrundbild[i].GetScreen().X < minX)
                    minX = hMHintergrundbild[i].GetScreen().X;
                if (hMHintergrundbild[i].GetScreen().Y < minY)
                    minY = hMHintergrundbild[i].GetScreen().Y;
            }

            // Negation turns the minimum into a positive shift, e.g. -1920 becomes 1920.
            minX *= -1;
            minY *= -1;

            int maxX = 0;
            int maxY = 0;

            for (int i = 0; i < hMHintergrundbild.Length; i++)
            {
                if (maxX < hMHintergrundbild[i].GetScreen().X + hMHintergrundbild[i].GetScreen().Width)
                    maxX = hMHintergrundbild[i].GetScreen().X + hMHintergrundbild[i].GetScreen().Width;
                if (maxY < hMHintergrundbild[i].GetScreen().Y + hMHintergrundbild[i].GetScreen().Height)
                    maxY = hMHintergrundbild[i].GetScreen().Y + hMHintergrundbild[i].GetScreen().Height;
            }

            if (logs)
                LogFileWriter.LogFile("Die Bildschirmgröße X: " + maxX + ", Y: " + maxY);

            return new Rectangle(minX, minY, maxX, maxY);
        }

        /// <summary>
        /// Shows each monitor's number, 1-based in array order, in white 200-point text 100 pixels
        /// from its top-left on an otherwise empty canvas. It keeps this on screen for two seconds
        /// with all windows minimized, then restores the wallpaper and the windows. The calling
        /// thread is blocked for that time.
        /// </summary>
        public void SetScreenIndent()
        {
            XMLParameter xpram = new XMLParameter();
            xpram.SetRootPoint("Parameter");
            Rectangle maxBild = FullScreenBitmap();
            var backgroundColor = new int[] {
                System.Drawing.Color.Blue.ToArgb(),
                System.Drawing.Color.Red.ToArgb(),
                System.Drawing.Color.Yellow.ToArgb()
            };

            // Uses the same canvas size and offsets as SetBackgroundImage, so each number lands on
            // its own monitor.
            Bitmap hMBild = new Bitmap(maxBild.X + maxBild.Width, maxBild.Y + maxBild.Height);
            Graphics graphics = Graphics.FromImage(hMBild);
            SolidBrush drawBrush = new SolidBrush(System.Drawing.Color.White);
            Font drawFont = new Font("Arial Regular", 200);

            if (logs)
                LogFileWriter.LogFile("Setzt die Bilder auf das grosse Bild");

            for (int i = 0; i < hMHintergrundbild.Length; i++)
            {
                graphics.DrawString((i + 1).ToString(),
                                    drawFont,
                                    drawBrush,
                                    maxBild.X + hMHintergrundbild[i].GetScreen().X + 100,
                                    maxBild.Y + hMHintergrundbild[i].GetScreen().Y + 100);

                if (logs)
                    LogFileWriter.LogFile("Bild: " + i + ", Startpos X: " + hMHintergrundbild[i].GetScreen().X +
                                            ", Startpos Y: " + hMHintergrundbild[i].GetScreen().Y +
                                            ", Bildbreite: " + hMHintergrundbild[i].GetScreen().Width +
                                            ", Bildhöhe: " + hMHintergrundbild[i].GetScreen().Height);
            }
            graphics.Dispose();
            drawFont.Dispose();
            drawBrush.Dispose();

            // The test image goes to testbild.jpg in the image folder, or to testbild.bmp if JPEG
            // saving fails.
            string bildname = xpram.GetImagePath() + "\\testbild.jpg";
            if (!JpegBildKomprimieren(hMBild, 99, bildname))
            {
                bildname = xpram.GetImagePath() + "\\testbild.bmp";
                hMBild.Save(bildname, ImageFormat.Bmp);
            }
            hMBild.Dispose();

            // During a desktop preview the user's values are already kept.
            if (!vorschauAktiv)
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", false);

                orgBildValue["Wallpaper"] = (string)key.GetValue(@"Wallpaper", "");
                orgBildValue["WallpaperStyle"] = (string)key.GetValue(@"WallpaperStyle", "0");
                // Here a missing tile value defaults to "0", unlike the "1" used by SetPreview.
                orgBildValue["TileWallpaper"] = (string)key.GetValue(@"TileWallpaper", "0");
                key.Close();
            }

            MinimizeAll();

            SetWallpaper(bildname, Style.Tiled);

            // The pause is how long the numbers stay visible. GetPreview then restores
            // orgBildValue and clears vorschauAktiv, even if a preview was active before this
            // call.
            Thread.Sleep(2000);
            GetPreview(xpram.GetImagePath());

            UndoMinimizeAll();
        }

        /// <summary>
        /// Calls the shell's MinimizeAll through late-bound COM on Shell.Application, so the
        /// desktop and its wallpaper are visible. UndoMinimizeAll reverses it the same way.
        /// </summary>
        void MinimizeAll()
        {
            Type ShellAppType = Type.GetTypeFromProgID("Shell.Application");
            object ShellApp =Activator.CreateInstance(ShellAppType);
            ShellAppType.InvokeMember("MinimizeAll", BindingFlags.InvokeMethod, null, ShellApp, null);
        }

        void UndoMinimizeAll()
        {
            Type ShellAppType = Type.GetTypeFromProgID("Shell.Application");
            object ShellApp = Activator.CreateInstance(ShellAppType);
            ShellAppType.InvokeMember("UndoMinimizeAll", BindingFlags.InvokeMethod, null, ShellApp, null);
        }
        #endregion
    }
}
