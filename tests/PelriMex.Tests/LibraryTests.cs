using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MelviRo;
using Xunit;

namespace PelriMex.Tests
{
    /// <summary>The rules of the library that the jobs rest on.</summary>
    public class LibraryTests
    {
        static string Abschnitt(string name, params string[] nameUndWert)
        {
            string xml = "<" + name + ">";
            for (int i = 0; i < nameUndWert.Length; i += 2)
                xml += "<" + nameUndWert[i] + ">" + nameUndWert[i + 1] + "</" + nameUndWert[i] + ">";
            return xml + "</" + name + ">";
        }

        static HMHintergrundbild Monitor(int breite = 400, int hoehe = 300)
        {
            return new HMHintergrundbild(new Rectangle(0, 0, breite, hoehe), 0, new XMLParameter(), "", true, false);
        }

        static Color Mitte(Bitmap bild)
        {
            return bild.GetPixel(bild.Width / 2, bild.Height / 2);
        }

        // XMLParameter: a value comes back as int, bool or text; a missing one is written with its default.
        [Fact]
        public void XMLParameter_ReadsBackTypedValuesAndWritesMissingDefaults()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter("Zahl", "12", "Schalter", "True", "Text", "12.5", "ImagePath", "/gibt/es/nicht");
                XMLParameter p = new XMLParameter();
                p.SetRootPoint("Parameter");
                Assert.Equal(12, p.XMLParameterReader("Zahl", 0));
                Assert.Equal(true, p.XMLParameterReader("Schalter", false));
                Assert.Equal("12.5", p.XMLParameterReader("Text", ""));
                Assert.Equal(7, p.XMLParameterReader("Fehlt", 7));
                Assert.Equal(u.Einstellungen, p.GetImagePath());

                string datei = File.ReadAllText(u.Datei("XMLPelriMex.xml"));
                Assert.Contains("<Fehlt>7</Fehlt>", datei);
                Assert.Contains("<ImagePath>" + u.Einstellungen + "</ImagePath>", datei);
            }
        }

        // XMLParameter: the backup from the start, refreshed by retry, brought back by cancel; a
        // write after the cancel keeps what the cancel brought back.
        [Fact]
        public void XMLParameter_BackupRetryAndCancel()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter("Wert", "1");
                XMLParameter p = new XMLParameter();
                p.SetRootPoint("Parameter");
                p.XMLParameterWriter("Wert", 2);
                p.SetRetryFile();
                p.XMLParameterWriter("Wert", 3);
                p.SetCancelEdit();
                Assert.Contains("<Wert>2</Wert>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));
                Assert.False(File.Exists(u.Datei("XMLPelriMex_Sicherung.xml")));
                p.SetRootPoint("Parameter");
                p.XMLParameterWriter("Anderer", 4);
                Assert.Contains("<Wert>2</Wert>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));
            }
        }

        // XMLParameter on fresh settings: a new section becomes the current node, so the first
        // value written there is kept; without a current node the font comes with its defaults.
        [Fact]
        public void XMLParameter_FreshSettings()
        {
            using (Umgebung u = new Umgebung())
            {
                string ordner = Directory.CreateDirectory(Path.Combine(u.Basis, "bilder")).FullName;
                new XMLParameter().SetImagePath(ordner);
                Assert.Equal(ordner, new XMLParameter().GetImagePath());
                Assert.Equal(10, new XMLParameter().GetFontCaption(true).Size);
            }
        }

        // XMLLosungstext: the date key finds the month end; date line, Sunday and texts in order.
        [Fact]
        public void XMLLosungstext_FindsTheDayAndFormatsIt()
        {
            using (Umgebung u = new Umgebung())
            {
                int jahr = DateTime.Now.Year;
                XMLLosungstext losung = new XMLLosungstext(Losungsdatei.Schreibe(u.Basis, jahr));
                losung.SetAnzahlZeichen(500);
                DateTime ende = new DateTime(jahr, 1, 31);
                string d = ende.ToString("yyyy-MM-dd");
                string sonntag = ende.DayOfWeek == DayOfWeek.Sunday ? "Sonntag " + d + "\n" : "";
                Assert.Equal("Tag, 31. Januar " + jahr + "\n" + sonntag + " \nLosung " + d + "\nVers " + d + "\n\nLehrtext " + d + " " + Losungsdatei.Lang + "\nLehrvers " + d,
                             losung.XMLLosungLesen(ende));
            }
        }

        // XMLLosungstext: lines are wrapped at the last space before the limit, no word is lost.
        [Fact]
        public void XMLLosungstext_WrapsAtTheCharactersPerLine()
        {
            using (Umgebung u = new Umgebung())
            {
                XMLLosungstext losung = new XMLLosungstext(Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year));
                losung.SetAnzahlZeichen(25);
                string[] zeilen = losung.GetTextNow().Split('\n');
                Assert.All(zeilen, z => Assert.True(z.Length <= 25, z));
                Assert.Contains(Losungsdatei.Lang, string.Join(" ", zeilen));

                // A word longer than the line stays whole.
                losung.SetAnzahlZeichen(8);
                string d = DateTime.Now.ToString("yyyy-MM-dd");
                Assert.Contains("\nLosung\n" + d + "\nVers\n" + d + "\n\nLehrtext\n" + d + "\n", losung.GetTextNow());
            }
        }

        // XMLLosungstext: a date of another year is read from that year's file in the same folder
        // (a year in the folder's name does not count); without such a file a warning and no text.
        [Fact]
        public void XMLLosungstext_TakesTheFileOfTheDatesYear()
        {
            using (Umgebung u = new Umgebung())
            {
                int jahr = DateTime.Now.Year;
                string ordner = Path.Combine(u.Basis, "Losungen " + (jahr + 1));
                XMLLosungstext losung = new XMLLosungstext(Losungsdatei.Schreibe(ordner, jahr));
                Losungsdatei.Schreibe(ordner, jahr + 1);
                Assert.Contains("Losung " + (jahr + 1) + "-01-05", losung.XMLLosungLesen(new DateTime(jahr + 1, 1, 5)));

                Assert.Equal("", losung.XMLLosungLesen(new DateTime(jahr + 2, 1, 5)));
                Assert.Equal(new[] { "Hinweis: OK" }, u.Meldungen);
            }
        }

        // HMHintergrundbild: a fixed picture wins over a picture folder, a folder (capitals in its
        // path and its picture's name) over the colour.
        [Fact]
        public void HMHintergrundbild_FixedPictureBeforeFolderBeforeColour()
        {
            using (Umgebung u = new Umgebung())
            {
                string gruen = Editor.Bild(Path.Combine(u.Basis, "gruen.bmp"), Color.Lime);
                string ordner = Path.Combine(u.Basis, "Bilder2");
                Editor.Bild(Path.Combine(ordner, "Vier.bmp"), Color.Blue);
                string rot = Color.Red.ToArgb().ToString();

                u.Parameter(new string[0], Abschnitt("Image1", "Hintergrundbild", gruen, "BilderOrdner", ordner, "BackColorImage", rot));
                Assert.Equal(Color.Lime.ToArgb(), Mitte(Monitor().GetHintergrundbild()).ToArgb());
                u.Parameter(new string[0], Abschnitt("Image1", "BilderOrdner", ordner, "BackColorImage", rot));
                Assert.Equal(Color.Blue.ToArgb(), Mitte(Monitor().GetHintergrundbild()).ToArgb());
                Assert.Empty(u.Meldungen);
                u.Parameter(new string[0], Abschnitt("Image1", "BackColorImage", rot));
                Assert.Equal(Color.Red.ToArgb(), Mitte(Monitor().GetHintergrundbild()).ToArgb());
            }
        }

        // HMHintergrundbild: the display size in % scales the working size; a non-number leaves it.
        [Fact]
        public void HMHintergrundbild_DisplaySizeInPercent()
        {
            using (Umgebung u = new Umgebung())
            {
                HMHintergrundbild bild = Monitor();
                bild.SetShowViewSize("50%", false);
                Assert.Equal(new Size(200, 150), bild.GetScreen().Size);
                bild.SetShowViewSize("viel", false);
                Assert.Equal(new Size(200, 150), bild.GetScreen().Size);
            }
        }

        // HMHintergrundbild: centred horizontally only keeps the height; a start point past the
        // picture is clamped so the text stays inside, a negative one becomes 0.
        [Fact]
        public void HMHintergrundbild_CentredHorizontallyAndStartPointClamp()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter("LosungsTextPath", Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year));
                HMHintergrundbild bild = Monitor(1200, 800);
                Rectangle text = Editor.Andersfarbig(bild.GetHintergrundbildMitLosung(99999, 99999, 0, 0), Color.White);
                Assert.InRange(1200 - text.Right, 0, 20);
                Assert.InRange(800 - text.Bottom, 0, 20);

                bild.SetNurMittig(true);
                text = Editor.Andersfarbig(bild.GetHintergrundbildMitLosung(0, 200, 0, 0), Color.White);
                Assert.InRange(text.X - (1200 - text.Right), -16, 16);
                Assert.InRange(text.Y, 200, 210);

                bild.SetPosFromStartPoint(-50, -60);
                Assert.Equal(Point.Empty, bild.GetPosFromStartPoint());
            }
        }

        // HMHintergrundbild.GetFileList: .bmp and .jpg in any case anywhere in the name, sub folders
        // too, each path as the folder lists it.
        [Fact]
        public void HMHintergrundbild_GetFileListFilter()
        {
            using (Umgebung u = new Umgebung())
            {
                string ordner = Path.Combine(u.Basis, "Bilder");
                Directory.CreateDirectory(Path.Combine(ordner, "unter"));
                foreach (string name in new[] { "a.jpg", "B.BMP", "c.png", "unter/d.jpg", "e.jpg.txt" })
                    File.WriteAllText(Path.Combine(ordner, name), "");
                string zweiter = Directory.CreateDirectory(Path.Combine(u.Basis, "zwei")).FullName;
                File.WriteAllText(Path.Combine(zweiter, "f.bmp"), "");

                List<string> dateien = Monitor().GetFileList(ordner + ";" + zweiter);
                Assert.Equal(new[] { "B.BMP", "a.jpg", "e.jpg.txt", "unter/d.jpg" }.Select(n => Path.Combine(ordner, n)).Concat(new[] { Path.Combine(zweiter, "f.bmp") }),
                             dateien.OrderBy(n => n, StringComparer.Ordinal));
            }
        }

        // Wallpaper: monitors at negative offsets are shifted into one picture as wide as all of them.
        [Fact]
        public void Wallpaper_ComposesMonitorsAtNegativeOffsets()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter(new string[0], Abschnitt("Image1", "BackColorImage", Color.Red.ToArgb().ToString()) + Abschnitt("Image2", "BackColorImage", Color.Blue.ToArgb().ToString()));
                XMLParameter p = new XMLParameter();
                HMHintergrundbild[] bilder = {
                    new HMHintergrundbild(new Rectangle(-300, 0, 300, 200), 0, p, "", true, false),
                    new HMHintergrundbild(new Rectangle(0, 0, 400, 300), 1, p, "", true, false) };
                string datei = Path.Combine(u.Basis, "ganz.jpg");
                new Wallpaper(false, bilder).SetBackgroundImage(bilder, datei);

                using (Bitmap ganz = new Bitmap(datei))
                {
                    Assert.Equal(new Size(700, 300), ganz.Size);
                    Assert.True(ganz.GetPixel(150, 100).R > 200 && ganz.GetPixel(150, 100).B < 50);
                    Assert.True(ganz.GetPixel(500, 100).B > 200 && ganz.GetPixel(500, 100).R < 50);
                }
                Assert.Equal(datei, Umgebung.Desktop("Wallpaper"));
            }
        }

        // Wallpaper: where the JPEG cannot be written, a BMP named after the preview or the wallpaper
        // goes to the image folder and is set instead.
        [Fact]
        public void Wallpaper_BmpFallbackName()
        {
            using (Umgebung u = new Umgebung())
            {
                HMHintergrundbild[] bilder = { Monitor(200, 100) };
                Wallpaper wallpaper = new Wallpaper(false, bilder);
                wallpaper.SetBackgroundImage(bilder, Path.Combine(u.Basis, "fehlt", "Preview.jpg"));
                Assert.Equal(u.Datei("Preview.bmp"), Umgebung.Desktop("Wallpaper"));
                wallpaper.SetBackgroundImage(bilder, Path.Combine(u.Basis, "fehlt", "Bild.jpg"));
                Assert.Equal(u.Datei("PelriMex.bmp"), Umgebung.Desktop("Wallpaper"));
                using (Bitmap bmp = new Bitmap(u.Datei("PelriMex.bmp")))
                    Assert.Equal(new Size(200, 100), bmp.Size);
            }
        }

        // WallpaperToFix scales a monitor's picture into the monitor keeping its aspect
        // (a smaller one is centred at its own size) and hands the file to the desktop. Composing
        // over the virtual screen takes its size from WPF's SystemParameters, which Mono lacks.
        [Fact]
        public void WallpaperToFix_FitsThePictureAndSetsTheFile()
        {
            using (Umgebung u = new Umgebung())
            {
                Func<Size, Rectangle> zeichne = groesse =>
                {
                    using (Bitmap monitor = new Bitmap(1920, 1080))
                    using (Graphics g = Graphics.FromImage(monitor))
                    {
                        typeof(WallpaperToFix).GetMethod("DrawImageCentered", BindingFlags.NonPublic | BindingFlags.Static)
                            .Invoke(null, new object[] { g, Editor.BildFarbe(Color.Lime, groesse), new Rectangle(0, 0, 1920, 1080) });
                        return Editor.Andersfarbig(monitor, Color.FromArgb(0));
                    }
                };
                Assert.Equal(new Rectangle(0, 270, 1920, 540), zeichne(new Size(3840, 1080)));
                Assert.Equal(new Rectangle(860, 490, 200, 100), zeichne(new Size(200, 100)));

                string datei = Path.Combine(u.Basis, "fix.bmp");
                new WallpaperToFix(false).SetImage(datei);
                Assert.Equal(datei, File.ReadAllText(Environment.GetEnvironmentVariable("HOME") + "/.user32_wallpaper").Trim());
                Assert.Throws<FileNotFoundException>(() => new WallpaperToFix(false).CreateBackgroundImage(new Dictionary<string, Image>(), datei, new Bitmap(10, 10)));
            }
        }
    }
}
