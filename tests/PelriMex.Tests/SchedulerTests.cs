using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelriMexTaskScheduler;
using Xunit;

namespace PelriMex.Tests
{
    /// <summary>The scheduler's pass (job 18) and the rules it decides by.</summary>
    public class SchedulerTests
    {
        /// <summary>Image sections that hold the present screen bounds, and more values for Image1.</summary>
        static string Bildschirme(params string[] image1)
        {
            string xml = "";
            for (int n = 0; n < Screen.AllScreens.Length; n++)
            {
                Rectangle r = Screen.AllScreens[n].Bounds;
                xml += "<Image" + (n + 1) + "><ScreenX>" + r.X + "</ScreenX><ScreenY>" + r.Y + "</ScreenY><ScreenWidth>" + r.Width
                     + "</ScreenWidth><ScreenHeight>" + r.Height + "</ScreenHeight>";
                for (int i = 0; n == 0 && i < image1.Length; i += 2)
                    xml += "<" + image1[i] + ">" + image1[i + 1] + "</" + image1[i] + ">";
                xml += "</Image" + (n + 1) + ">";
            }
            return xml;
        }

        static string Heute
        {
            get { return DateTime.Now.Day.ToString(); }
        }

        // Job 18: one pass on fresh settings builds the wallpaper, saves it and sets it.
        [Fact]
        public void Job18_PassOnFreshSettings_WritesPelriMexJpgAndSetsIt()
        {
            using (Umgebung u = new Umgebung())
            {
                new Refresh();

                Assert.True(File.Exists(u.Datei("PelriMex.jpg")));
                Assert.Equal(u.Datei("PelriMex.jpg"), Umgebung.Desktop("Wallpaper"));
            }
        }

        // A new day or changed screen bounds rebuild the wallpaper and store the day and the bounds.
        [Fact]
        public void Refresh_NewDayOrChangedBoundsRebuild()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter(new[] { "Day", (DateTime.Now.Day % 28 + 1).ToString() }, Bildschirme());
                new Refresh();
                Assert.True(File.Exists(u.Datei("PelriMex.jpg")));
                Assert.Contains("<Day>" + Heute + "</Day>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));

                File.Delete(u.Datei("PelriMex.jpg"));
                u.Parameter(new[] { "Day", Heute }, Bildschirme().Replace("<ScreenWidth>" + Screen.AllScreens[0].Bounds.Width, "<ScreenWidth>1"));
                new Refresh();
                Assert.True(File.Exists(u.Datei("PelriMex.jpg")));
                Assert.Contains("<ScreenWidth>" + Screen.AllScreens[0].Bounds.Width + "</ScreenWidth>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));
            }
        }

        // When the picture-change interval has run out, a new random picture is taken and the
        // counter starts again.
        [Fact]
        public void Refresh_ExpiredIntervalTakesANewPicture()
        {
            using (Umgebung u = new Umgebung())
            {
                string rot = u.Bilderordner();
                u.Parameter(new[] { "Day", Heute }, Bildschirme("LosungsTextPath", Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year), "BilderOrdner", Path.GetDirectoryName(rot),
                    "Bildwechsel", "True", "BildwechselMinuten", "5", "ZaehlerFuerWechseln", "4", "PerZufallErmitteltesBild", rot, "BildAusrichtung", "1"));
                new Refresh();

                string datei = File.ReadAllText(u.Datei("XMLPelriMex.xml"));
                Assert.Contains("blau.bmp</PerZufallErmitteltesBild>", datei);
                Assert.Contains("<ZaehlerFuerWechseln>0</ZaehlerFuerWechseln>", datei);
                using (Bitmap bild = new Bitmap(u.Datei("PelriMex.jpg")))
                    Assert.True(bild.GetPixel(Screen.AllScreens[0].Bounds.Right - 20, Screen.AllScreens[0].Bounds.Bottom / 2).B > 200);
            }
        }

        // Otherwise nothing is drawn and only the counters advance; an error goes to Meldungen.log.
        [Fact]
        public void Refresh_OnlyCountersAdvance_ErrorsGoToTheLog()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter(new[] { "Day", Heute }, Bildschirme("Bildwechsel", "True", "BildwechselMinuten", "5", "ZaehlerFuerWechseln", "2"));
                new Refresh();
                Assert.False(File.Exists(u.Datei("PelriMex.jpg")));
                Assert.Contains("<ZaehlerFuerWechseln>3</ZaehlerFuerWechseln>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));

                string log = Application.StartupPath + "\\Meldungen.log";
                File.Delete(log);
                u.Parameter(new[] { "Day", Heute }, Bildschirme("Bildwechsel", "True", "ZaehlerFuerWechseln", "drei"));
                new Refresh();
                Assert.Contains("InvalidCastException", File.ReadAllText(log));
            }
        }
    }
}
