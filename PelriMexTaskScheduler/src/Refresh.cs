/*
 * Decides whether the desktop wallpaper needs redrawing and, if it does, builds one image object
 * per monitor and hands them to the wallpaper writer. The decision uses values kept by an
 * XMLParameter instance: the stored day of month, each monitor's saved bounds and a per-monitor
 * change counter. CheckRefeshScreen both reads and updates these values and moves the parameter
 * root between sections, so the constructor sets the root again afterwards. Any exception ends the
 * work and its text goes to a log file beside the executable.
 */
using System;
using System.IO;
using MelviRo;
using System.Windows.Forms;

namespace PelriMexTaskScheduler
{
    class Refresh
{
        private XMLParameter xMLParameter;

        public Refresh()
        {
            try
            {
                int monitorAnzahl = SystemInformation.MonitorCount;

                xMLParameter = new XMLParameter();
                xMLParameter.SetRootPoint("Parameter");

                // A nonzero result means the wallpaper is rebuilt, and the value, 1 or 2, is
                // passed to every per-monitor image object.
                int nRefresh = CheckRefeshScreen(monitorAnzahl);
                if (nRefresh > 0)
                {
                    HMHintergrundbild[] hintergrundbild = new HMHintergrundbild[monitorAnzahl];

                    Screen[] monitor = Screen.AllScreens;
                    for (int n = 0; n < monitorAnzahl; n++)
                    {
                        hintergrundbild[n] = new HMHintergrundbild(Screen.AllScreens[n].Bounds, n, xMLParameter, monitor[n].DeviceName, true, nRefresh, false);
                    }
                    Wallpaper wallpaper = new Wallpaper(false, hintergrundbild);
                    wallpaper.SetBackgroundImage(hintergrundbild, xMLParameter.GetImagePath() + @"\PelriMex.jpg");

                    // The check can leave the root on an Image section, so it is switched back
                    // before Day is read again.
                    xMLParameter.SetRootPoint("Parameter");
                    xMLParameter.XMLParameterReader("Day", DateTime.Now.Day.ToString());
                }
            }
            catch (Exception ex)
            {
                SetInfo(ex.ToString());
            }
        }
        
        private int CheckRefeshScreen(int monitorAnzahl)
        {
            // Reads under the Parameter root that the constructor set before this call; a missing
            // entry yields 0, which forces a refresh.
            int nDay = int.Parse(xMLParameter.XMLParameterReader("Day", "0").ToString());
            if (nDay == 0  || nDay != DateTime.Now.Day)
            {
                xMLParameter.XMLParameterWriter("Day", DateTime.Now.Day.ToString());
                return (1);
            }

            // Bounds are stored under Image1, Image2 and so on; the first monitor that differs
            // saves its new bounds and returns at once, so later monitors are only compared on a
            // later call.
            for (int n = 0; n < monitorAnzahl; n++)
            {
                xMLParameter.SetRootPoint("Image" + (n + 1).ToString());
                int nScreenX = int.Parse(xMLParameter.XMLParameterReader("ScreenX", "-999999").ToString());
                int nScreenY = int.Parse(xMLParameter.XMLParameterReader("ScreenY", "-999999").ToString());
                int nScreenWidth = int.Parse(xMLParameter.XMLParameterReader("ScreenWidth", "0").ToString());
                int nScreenHeight = int.Parse(xMLParameter.XMLParameterReader("ScreenHeight", "0").ToString());
                if (nScreenWidth == 0 || nScreenHeight == 0 || (nScreenX != Screen.AllScreens[n].Bounds.X || nScreenY != Screen.AllScreens[n].Bounds.Y || nScreenWidth != Screen.AllScreens[n].Bounds.Width || nScreenHeight != Screen.AllScreens[n].Bounds.Height))
                {
                    xMLParameter.XMLParameterWriter("ScreenX", Screen.AllScreens[n].Bounds.X);
                    xMLParameter.XMLParameterWriter("ScreenY", Screen.AllScreens[n].Bounds.Y);
                    xMLParameter.XMLParameterWriter("ScreenWidth", Screen.AllScreens[n].Bounds.Width);
                    xMLParameter.XMLParameterWriter("ScreenHeight", Screen.AllScreens[n].Bounds.Height);
                    return (1);
                }

                // With Bildwechsel on, 2 is returned when the counter is one short of the
                // interval, for example counter 1439 with 1440 minutes; a missing counter reads as
                // -1.
                if ((bool)xMLParameter.XMLParameterReader("Bildwechsel", false))
                {
                    int nZaehler = (int)xMLParameter.XMLParameterReader("ZaehlerFuerWechseln", -1);
                    int nMinuten = (int)xMLParameter.XMLParameterReader("BildwechselMinuten", 1440);
                    if (nZaehler + 1 == nMinuten) return (2);
                }
            }

            // Reached only when nothing needs redrawing: each monitor with Bildwechsel has its
            // counter raised by one, so 1438 becomes 1439 and the next call returns 2.
            for (int n = 0; n < monitorAnzahl; n++)
            {
                xMLParameter.SetRootPoint("Image" + (n + 1).ToString());
                if ((bool)xMLParameter.XMLParameterReader("Bildwechsel", false))
                {
                    int nZaehler = (int)xMLParameter.XMLParameterReader("ZaehlerFuerWechseln", -1);
                    xMLParameter.XMLParameterWriter("ZaehlerFuerWechseln", ++nZaehler);
                }
            }

            return (0);
        }


        private static void SetInfo(string info)
        {
            // Overwrites the file on each call, so only the latest exception text is kept.
            File.WriteAllText(Application.StartupPath + "\\Meldungen.log", info);
        }

    }
}
