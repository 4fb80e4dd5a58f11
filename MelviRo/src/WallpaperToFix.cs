/*
 * Composes a bitmap as large as the virtual screen from images keyed by monitor device name, saves
 * it as BMP and makes it the wallpaper. The outer CreateBackgroundImage allocates the canvas. The
 * middle one walks Screen.AllScreens with one shared Graphics, then saves and applies the result.
 * The inner one renders a single monitor: desktop colour, then the centred image, then a copy onto
 * the canvas. Negative monitor coordinates wrap around the canvas edge, and a monitor that crosses
 * x or y 0 is copied in two pieces.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Forms;

namespace MelviRo
{
    public class WallpaperToFix
    {
        private static uint SPI_SETDESKWALLPAPER = 0x0014;
        private static uint SPIF_UPDATEINIFILE = 0x0001;
        private static uint SPIF_SENDWININICHANGE = 0x0002;
        private bool logs;

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern int SystemParametersInfo(UInt32 uiAction, UInt32 uiParam, string pvParam, UInt32 fWinIni);

        public WallpaperToFix(bool _logs)
        {
            logs = _logs;
        }

        /// <summary>
        /// Applies an existing file as wallpaper without changing the registry values for style or
        /// tiling.
        /// </summary>
        public void SetImage(string filename)
        {
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 2, filename, SPIF_UPDATEINIFILE | SPIF_SENDWININICHANGE);
        }

        // Create background image covering all screens
        public void CreateBackgroundImage(Dictionary<string, Image> imageFiles, string bildpath)
        {
            // The canvas is sized from the WPF virtual screen metrics, which span all monitors.
            using (Bitmap backScreenPicture = new Bitmap(
                        (int)System.Windows.SystemParameters.VirtualScreenWidth,
                        (int)System.Windows.SystemParameters.VirtualScreenHeight))
            {
                CreateBackgroundImage(imageFiles, bildpath, backScreenPicture);
            }
        }

        // Start building background image covering all screens
        public void CreateBackgroundImage(Dictionary<string, Image> imageFiles, string bildpath, Bitmap backScreenPicture)
        {
            using (Graphics virtualScreenGraphic = Graphics.FromImage(backScreenPicture))
            {
                foreach (Screen screen in Screen.AllScreens)
                {
                    CreateBackgroundImage(imageFiles, bildpath, backScreenPicture, virtualScreenGraphic, screen);
                }

                // Saved as BMP at bildpath whatever its extension.
                backScreenPicture.Save(bildpath, System.Drawing.Imaging.ImageFormat.Bmp);
                backScreenPicture.Dispose();

                for (int i = 1; i < Screen.AllScreens.Length + 1; i++)
                {
                    imageFiles[i.ToString()] = null;
                }

            }

            // Only SPIF_UPDATEINIFILE is passed here, so the change is stored but no
            // setting-change message is broadcast, unlike in SetImage.
            SystemParametersInfo(SPI_SETDESKWALLPAPER, 2, bildpath, SPIF_UPDATEINIFILE);
        }

        // Continue building background image
        public void CreateBackgroundImage(Dictionary<string, Image> imageFiles, string bildpath, Bitmap backScreenPicture, Graphics virtualScreenGraphic, Screen screen)
        {
            string key = "";
            for (int i = 0; i < screen.DeviceName.Length; i++)
            {
                char character = screen.DeviceName[i];
                // The int takes the char's code. Only printable ASCII 33-126 is kept, so trailing
                // NULs in DeviceName are removed.
                int asciCode = character;
                if ((asciCode >= 33) && (asciCode <= 126))
                    key = key + character.ToString();
            }

            // A monitor whose key has no entry gets no image and shows only the desktop colour.
            // The key "\\.\DISPLAY2" built in Wallpaper matches a device name that reads
            // \\.\DISPLAY2 after filtering.
            Image desktopImage = imageFiles.ContainsKey(key) ? imageFiles[key] : null;
            Rectangle desktopBounds = screen.Bounds;
            if (logs)
                LogFileWriter.LogFile(screen.DeviceName + " Breite: " + screen.WorkingArea.Width + " Höhe: " +
                                    screen.WorkingArea.Height + " Bild Breite: " + (desktopImage != null ? desktopImage.Width : 0) +
                                    " Bild Höhe: " + (desktopImage != null ? desktopImage.Height : 0));

            // Renders the monitor at its own size first, then copies it onto the canvas.
            Bitmap result = new Bitmap(desktopBounds.Width, desktopBounds.Height);

            using (Graphics graphic = Graphics.FromImage(result))
            {
                Rectangle r;

                // Fill background (for example colour black in case image for monitor is smaller than that monitor's resolution)
                graphic.FillRectangle(SystemBrushes.Desktop, 0, 0, result.Width, result.Height);

                // Draw image for desktop
                if (desktopImage != null)
                {
                    DrawImageCentered(graphic, desktopImage, new Rectangle(0, 0, result.Width, result.Height));
                }

                int x, y;
                // A monitor at 0,0 goes to the canvas origin unchanged.
                if (desktopBounds.Top == 0 && desktopBounds.Left == 0)
                {
                    r = desktopBounds;
                }
                else if (desktopBounds.Left < 0 && desktopBounds.Width > -desktopBounds.Left ||
                        desktopBounds.Top < 0 && desktopBounds.Height > -desktopBounds.Top)
                {

                    // Crossing case, e.g. a virtual height of 1280 with a monitor at
                    // (1920,-200,1920,1080). GCTop is true and y becomes 1280-200=1080. Rows 200
                    // to 1080 of the monitor go to canvas rows 0 to 880, and the full copy at y
                    // 1080 leaves its top 200 rows in canvas rows 1080 to 1280. When a monitor
                    // crosses both axes, only the vertical split is made.
                    bool GCTop = desktopBounds.Top < 0 && desktopBounds.Bottom > 0;

                    x = desktopBounds.Left < 0 ? (int)SystemParameters.VirtualScreenWidth + desktopBounds.Left : desktopBounds.Left;
                    y = desktopBounds.Top < 0 ? (int)SystemParameters.VirtualScreenHeight + desktopBounds.Top : desktopBounds.Top;

                    Rectangle r2;

                    if (GCTop)
                    {
                        r = new Rectangle(x, 0, desktopBounds.Width, desktopBounds.Bottom);

                        r2 = new Rectangle(0,
                                           -desktopBounds.Top,
                                           desktopBounds.Width,
                                           desktopBounds.Height + desktopBounds.Top);
                    }
                    else
                    {
                        // Horizontal crossing: the part right of x 0 is copied to canvas x 0, and
                        // the full copy at VirtualScreenWidth plus Left supplies the part left of
                        // 0.
                        r = new Rectangle(0, y, desktopBounds.Right, desktopBounds.Height);

                        r2 = new Rectangle(-desktopBounds.Left,
                                           0,
                                           desktopBounds.Width + desktopBounds.Left,
                                           desktopBounds.Height);
                    }

                    virtualScreenGraphic.DrawImage(result, r, r2, GraphicsUnit.Pixel);

                    r = new Rectangle(x, y, desktopBounds.Width, desktopBounds.Height);

                }
                else
                {
                    // Monitors wholly at negative coordinates are shifted by the canvas size, e.g.
                    // Left -1920 on a 4480-wide canvas gives x 2560.
                    x = desktopBounds.Left < 0 ? (int)SystemParameters.VirtualScreenWidth + desktopBounds.Left : desktopBounds.Left;
                    y = desktopBounds.Top < 0 ? (int)SystemParameters.VirtualScreenHeight + desktopBounds.Top : desktopBounds.Top;

                    r = new Rectangle(x, y, desktopBounds.Width, desktopBounds.Height);


                }

                virtualScreenGraphic.DrawImage(result, r);

                graphic.Dispose();
                result.Dispose();
            }
        }

        // Draw an image in a specified portion of the screen
        private static void DrawImageCentered(Graphics g, Image img, Rectangle monitorRect)
        {
            float rY = (float)monitorRect.Height / (float)img.Height;
            float rX = (float)monitorRect.Width / (float)img.Width;

            int nh = monitorRect.Height;
            int nw = monitorRect.Width;
            int x = 0;
            int y = 0;

            if (rY > 1f && rX > 1f)
            {
                nh = img.Height;
                nw = img.Width;
                x = (int)((monitorRect.Width - nw) / 2f);
                y = (int)((monitorRect.Height - nh) / 2f);
            }
            else if (rY < rX)
            {
                nw = (int)(img.Width * rY);
                nh = (int)(img.Height * rY);
                x = (int)((monitorRect.Width - nw) / 2f);
            }
            else
            {
                nw = (int)(img.Width * rX);
                nh = (int)(img.Height * rX);
                y = (int)((monitorRect.Height - nh) / 2f);
            }

            Rectangle rect = new Rectangle(x, y, nw, nh);

            g.DrawImage(img, rect);
        }
    }
}
