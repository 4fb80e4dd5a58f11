using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PelriMexTaskScheduler;
using Xunit;

namespace PelriMex.Tests
{
    /// <summary>The scheduler's pass and the rules it decides by.</summary>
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

        // One pass on fresh settings builds the wallpaper, saves it and sets it.
        [Fact]
        public void PassOnFreshSettings_WritesPelriMexJpgAndSetsIt()
        {
            using (Umgebung u = new Umgebung())
            {
                Assert.True(Durchlauf(u));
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

        /// <summary>Where the pass writes its errors (beside its own folder under Mono).</summary>
        static readonly string Meldungen = Application.StartupPath + "\\Meldungen.log";

        /// <summary>One pass; true when it wrote PelriMex.jpg. No pass on good input logs an error.</summary>
        static bool Durchlauf(Umgebung u)
        {
            File.Delete(u.Datei("PelriMex.jpg"));
            File.Delete(Meldungen);
            new Refresh();
            Assert.False(File.Exists(Meldungen));
            return File.Exists(u.Datei("PelriMex.jpg"));
        }

        /// <summary>A value of the section Image1 in the settings file.</summary>
        static string Wert(Umgebung u, string name)
        {
            string datei = File.ReadAllText(u.Datei("XMLPelriMex.xml"));
            int start = datei.IndexOf("<" + name + ">", datei.IndexOf("<Image1>")) + name.Length + 2;
            return datei.Substring(start, datei.IndexOf("</" + name + ">", start) - start).Trim();
        }

        // From settings as the editor saves them (Losung file for all monitors, a picture folder,
        // picture change every 5 minutes): the passes in between only count, the fifth pass after a
        // change takes another picture from the folder and starts the counter again.
        [Fact]
        public void Refresh_PictureChangeAtTheIntervalFromTheEditorsSettings()
        {
            using (Umgebung u = new Umgebung())
            {
                string ordner = Path.GetDirectoryName(u.Bilderordner());
                string losung = Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year);
                using (Editor e = new Editor())
                {
                    // LosungsTextFuerAlleLaden with the file chosen.
                    for (int i = 0; i < Screen.AllScreens.Length; i++)
                        e.Monitor(i).SetLosungsDatei(losung, true, true);
                    MelviRo.XMLParameter parameter = (MelviRo.XMLParameter)e.Feld("xMLParameter");
                    parameter.SetRootPoint("Parameter");
                    parameter.XMLParameterWriter("LosungsTextPath", losung);
                    e.Bilderordner(ordner);
                    e.Item("gestreckt").PerformClick();
                    e.Item("tsmi_ChangePictureActive").PerformClick();
                    e.Control<ComboBox>("cb_ChangePictureTime").SelectedIndex = 1;
                    Editor.Antworte<SaveByCloseDialog>("pb_Save");
                    e.Fenster.Close();
                }
                Assert.Equal("", Wert(u, "LosungsTextPath"));
                Assert.Equal("", Wert(u, "Hintergrundbild"));

                // The first passes rebuild for the new day and the screens; then the interval counts.
                int durchlaeufe = 0;
                while (!(Durchlauf(u) && Wert(u, "ZaehlerFuerWechseln") == "0"))
                    Assert.True(++durchlaeufe < 10);
                for (int minute = 1; minute < 5; minute++)
                {
                    Assert.False(Durchlauf(u));
                    Assert.Equal(minute.ToString(), Wert(u, "ZaehlerFuerWechseln"));
                }
                string bild = Wert(u, "PerZufallErmitteltesBild");
                Assert.True(Durchlauf(u));
                Assert.Equal("0", Wert(u, "ZaehlerFuerWechseln"));
                Assert.NotEqual(bild, Wert(u, "PerZufallErmitteltesBild"));
                Assert.Equal(ordner, Path.GetDirectoryName(Wert(u, "PerZufallErmitteltesBild")));
                Color farbe = Wert(u, "PerZufallErmitteltesBild").EndsWith("Blau.bmp") ? Color.Blue : Color.Red;
                using (Bitmap jpg = new Bitmap(u.Datei("PelriMex.jpg")))
                {
                    Color pixel = jpg.GetPixel(Screen.AllScreens[0].Bounds.Right - 20, Screen.AllScreens[0].Bounds.Bottom / 2);
                    Assert.True(Math.Abs(pixel.R - farbe.R) < 50 && Math.Abs(pixel.B - farbe.B) < 50, pixel.ToString());
                }
            }
        }

        // An error of the pass goes to Meldungen.log.
        [Fact]
        public void Refresh_ErrorsGoToTheLog()
        {
            using (Umgebung u = new Umgebung())
            {
                File.Delete(Meldungen);
                u.Parameter(new[] { "Day", Heute }, Bildschirme("Bildwechsel", "True", "ZaehlerFuerWechseln", "drei"));
                new Refresh();
                Assert.Contains("InvalidCastException", File.ReadAllText(Meldungen));
            }
        }
    }
}
