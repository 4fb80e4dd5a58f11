/*
 * Drives the editor window and the blind start end to end through xUnit facts, each inside an
 * Umgebung that is opened before any Editor so that, by the nesting of the using blocks, the
 * window is disposed first. A fact usually writes Losung files with Losungsdatei.Schreibe, opens
 * an Editor and works its controls, toolbar items and private fields, then checks the preview
 * bitmap, the per-monitor objects, the saved XML, the registry or files under u.Datei. Every
 * Editor.Antworte call is armed before the click or Close that opens the modal dialog, because its
 * timer can only tick inside that dialog's message loop.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvteRex;
using MelviRo;
using Microsoft.Win32;
using Xunit;

namespace PelriMex.Tests
{
    /// <summary>
    /// The editor's jobs, through the window as Program.Main makes it. A system dialog cannot be
    /// answered here, so such a job goes on from the call its handler makes with the dialog's
    /// answer.
    /// </summary>
    public class EditorTests
    {
        static string Tag(int tage = 0)
        {
            // The date is formatted as yyyy-MM-dd because the tests match a day's text against
            // "Losung " or "Lehrtext " followed by that string; Tag(1) is tomorrow.
            return DateTime.Now.AddDays(tage).ToString("yyyy-MM-dd");
        }

        static void Warte(int ms)
        {
            // Sleeping alone would stop the window's timers, so messages are pumped between 20 ms
            // sleeps; Warte(3000) makes roughly 150 passes.
            for (DateTime ende = DateTime.Now.AddMilliseconds(ms); DateTime.Now < ende; Thread.Sleep(20))
                Application.DoEvents();
        }

        // The window opens for monitor 1 with the saved Losung file; the preview shows today's text.
        [Fact]
        public void Start_ShowsTodaysLosungOnThePreview()
        {
            using (Umgebung u = new Umgebung())
            {
                // The Losung file path is stored as a parameter before the Editor is created, so
                // the window starts with it.
                u.Parameter("LosungsTextPath", Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year));
                using (Editor e = new Editor())
                {
                    // Index 0 of the screen list is monitor 1.
                    Assert.Equal(0, e.Control<ComboBox>("cb_ScreenNumber").SelectedIndex);
                    Assert.Contains("Losung " + Tag(), e.Control<RichTextBox>("rtbLosung").Text);
                    Bitmap vorschau = (Bitmap)e.Control<PictureBox>("i_HMLImage").Image;
                    // The preview is sized to the first screen's bounds, not to the picture box
                    // that shows it.
                    Assert.Equal(Screen.AllScreens[0].Bounds.Size, vorschau.Size);
                    // Andersfarbig returns Empty only when every pixel is white, so a non-empty
                    // rectangle proves that something was drawn.
                    Assert.False(Editor.Andersfarbig(vorschau, Color.White).IsEmpty);
                }
            }
        }

        // "-no" composes all monitors from the saved settings without a window; "-log" logs it.
        [Fact]
        public void BlindApply_WritesAndSetsPelriMexJpgAndLogs()
        {
            using (Umgebung u = new Umgebung())
            {
                // Application.Run returns only when the form closes, so this line also proves that
                // the blind start closes by itself.
                Application.Run(new EvteRex.PelriMex(true, true));

                Assert.Equal(u.Datei("PelriMex.jpg"), Umgebung.Desktop("Wallpaper"));
                using (Image jpg = Image.FromFile(u.Datei("PelriMex.jpg")))
                    Assert.Equal(Screen.AllScreens.Max(s => s.Bounds.Right), jpg.Width);
                // Screen indices start at 0, so the last screen logs Count - 1.
                Assert.Contains("Bild: " + (Screen.AllScreens.Length - 1), File.ReadAllText(u.Datei("PelriMex.log")));
                Assert.Empty(u.Meldungen);
            }
        }

        // A monitor's own display size, saved in the editor with free scaling, reaches "-no": that
        // monitor is composed at half its size.
        [Fact]
        public void DisplaySizeOfAMonitor_ReachesTheBlindApply()
        {
            using (Umgebung u = new Umgebung())
            {
                using (Editor e = new Editor())
                {
                    e.Item("stm_ScalingFree").PerformClick();
                    ComboBox groesse = e.Control<ComboBox>("cob_ShowViewSize_01");
                    groesse.Text = "50";
                    // Setting Text does not raise Leave, so the event is raised here to pass the
                    // value on the way leaving the field does.
                    Editor.Ereignis(groesse, "OnLeave", EventArgs.Empty);
                    // This is armed before Close, which brings up the save question modally;
                    // pb_Save stores the settings for the blind run below.
                    Editor.Antworte<SaveByCloseDialog>("pb_Save");
                    e.Fenster.Close();
                }
                Application.Run(new EvteRex.PelriMex(true, true));

                Rectangle halb = Screen.AllScreens[0].Bounds;
                // The same start point at half size; for example, 1920 x 1080 at (0, 0) becomes
                // 960 x 540 at (0, 0).
                halb.Size = new Size(halb.Width / 2, halb.Height / 2);
                Assert.Contains("Bild: 0, Startpos X: " + halb.X + ", Startpos Y: " + halb.Y + ", Bildbreite: " + halb.Width + ", Bildhöhe: " + halb.Height,
                                File.ReadAllText(u.Datei("PelriMex.log")));
                using (Image jpg = Image.FromFile(u.Datei("PelriMex.jpg")))
                    Assert.Equal(Screen.AllScreens.Skip(1).Select(s => s.Bounds.Right).Concat(new[] { halb.Right }).Max(), jpg.Width);
            }
        }

        // A Losung file of last year, loaded with the year check on, gives this year's file.
        [Fact]
        public void LoadLosungFile_YearCheckTakesThisYearsFile()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                string alt = Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year - 1);
                Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year);
                // The tick is read as it stands, so this fact follows whatever the window starts
                // with.
                bool jahreswechsel = ((ToolStripMenuItem)e.Item("tsm_jahreswechselBeruecksichtigen")).Checked;

                // LosungsTextFuerAlleLaden with the file the dialog returns.
                for (int i = 0; i < Screen.AllScreens.Length; i++)
                {
                    // The true result means this year's file was taken in place of last year's;
                    // every monitor is handled, as the loader for all monitors would do.
                    Assert.True(e.Monitor(i).SetLosungsDatei(alt, jahreswechsel, true));
                    e.Monitor(i).GetLosungsDateiEinlesen();
                    // The file has to be read before the text is set to today, or there is nothing
                    // to take the text from.
                    e.Monitor(i).SetLosungsTextNow();
                    Assert.Contains("Losung " + Tag(), e.Monitor(i).GetLosungsText());
                }
            }
        }

        // Browse by date, freeze and release the text, edit it, re-wrap it.
        [Fact]
        public void BrowseFreezeEditAndWrap()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter("LosungsTextPath", Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year));
                Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year + 1);
                // Files for the neighbouring years let a month step cross a year end, for example
                // from late December into next January.
                Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year - 1);
                using (Editor e = new Editor())
                {
                    RichTextBox box = e.Control<RichTextBox>("rtbLosung");
                    e.Control<Button>("pb_Next").PerformClick();
                    Assert.Contains("Losung " + Tag(1), box.Text);
                    e.Control<Button>("pb_NNext").PerformClick();
                    // The month step follows the day step, so the expected day is today plus one
                    // day, then plus one month.
                    Assert.Contains("Losung " + DateTime.Now.AddDays(1).AddMonths(1).ToString("yyyy-MM-dd"), box.Text);
                    e.Control<Button>("pb_PPriv").PerformClick();
                    e.Control<Button>("pb_Priv").PerformClick();
                    // The expectation replays the same steps with DateTime, because AddMonths
                    // clamps at month ends (the 31st plus a month can give the 30th), so stepping
                    // back need not return to the day before.
                    Assert.Contains("Losung " + DateTime.Now.AddDays(1).AddMonths(1).AddMonths(-1).AddDays(-1).ToString("yyyy-MM-dd"), box.Text);
                    e.Control<Button>("pb_Now").PerformClick();
                    Assert.Contains("Losung " + Tag(), box.Text);

                    // Freezing the text turns off browsing by date.
                    e.Control<Button>("pbDefinite").PerformClick();
                    Assert.False(e.Control<Button>("pb_Next").Enabled);
                    box.Text = "Eigener Text";
                    // An edit made while the text is frozen becomes monitor 0's fixed text.
                    Assert.Equal("Eigener Text", e.Monitor(0).GetLosungsTextFest());
                    e.Control<Button>("pbDefinite").PerformClick();
                    // A second press releases the text: the fixed text is emptied and browsing
                    // comes back.
                    Assert.Equal("", e.Monitor(0).GetLosungsTextFest());
                    Assert.True(e.Control<Button>("pb_Next").Enabled);

                    e.Control<ComboBox>("cb_ZeichenProZeile").Text = "40";
                    // Changing the line width rewraps the day's text, and the Lehrtext is still
                    // there afterwards.
                    Assert.Contains("Lehrtext " + Tag(), box.Text);
                    // Each line is at most 40 characters; the line itself is passed to the
                    // assertion so that a failure shows it.
                    Assert.All(box.Text.Split('\n'), zeile => Assert.True(zeile.Length <= 40, zeile));
                }
            }
        }

        // Position by the track bars, shade offsets, right-aligned lines, the whole text centred.
        [Fact]
        public void TextPositionCentringAndShade()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter("LosungsTextPath", Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year));
                using (Editor e = new Editor())
                {
                    TrackBar waagerecht = e.Control<TrackBar>("tbi_Horizontal"), senkrecht = e.Control<TrackBar>("tbi_Vertical");
                    waagerecht.Value = 100;
                    // The vertical bar counts from the bottom, so Maximum - 50 gives 50 pixels
                    // from the top, as the next assertion shows.
                    senkrecht.Value = senkrecht.Maximum - 50;
                    // Raising MouseUp on the horizontal bar alone takes over both bars' values.
                    Editor.Ereignis(waagerecht, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal(new Point(100, 50), e.Monitor(0).GetPosFromStartPoint());
                    Rectangle text = Editor.Andersfarbig(e.Vorschau(), Color.White);
                    // Up to 10 pixels are allowed between the start point and the first drawn
                    // pixel.
                    Assert.InRange(text.X, 100, 110);
                    Assert.InRange(text.Y, 50, 60);

                    // A shade offset that is no number does not stop the text from moving.
                    e.Control<ComboBox>("cb_Waggerecht").Text = "x";
                    // After a non-numeric shade offset, the scroll has to go through without an
                    // exception.
                    Editor.Ereignis(senkrecht, "OnScroll", EventArgs.Empty);
                    e.Control<ComboBox>("cb_Waggerecht").SelectedIndex = 3;
                    e.Control<ComboBox>("cb_Senkrecht").SelectedIndex = 4;
                    // Items 3 and 4 of the two lists give the offsets 3 and 4.
                    Assert.Equal(new Point(3, 4), e.Monitor(0).GetPosFromStartPointShade());

                    e.Item("tsbTextRechtsBuendig").PerformClick();
                    // Right alignment is stored as 2.
                    Assert.Equal(2, e.Monitor(0).GetAusrichten());

                    e.Item("tsb_LosungstextZentriert").PerformClick();
                    text = Editor.Andersfarbig(e.Vorschau(), Color.White);
                    Size bild = Screen.AllScreens[0].Bounds.Size;
                    // Centred means the left and right margins differ by at most 16 pixels; text
                    // from 500 to 1410 on a 1920-pixel image gives 500 - 510 = -10.
                    Assert.InRange(text.X - (bild.Width - text.Right), -16, 16);
                    Assert.InRange(text.Y - (bild.Height - text.Bottom), -16, 16);
                    // While the text is centred, the horizontal position bar is disabled.
                    Assert.False(waagerecht.Enabled);
                }
            }
        }

        // Fonts and colours, the transparent box and shade only behind the lines.
        [Fact]
        public void FontColourAndTransparentBox()
        {
            using (Umgebung u = new Umgebung())
            {
                u.Parameter("LosungsTextPath", Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year));
                using (Editor e = new Editor())
                {
                    // SetFonts and SetBackColor with the dialogs' answers.
                    e.Monitor(0).SetFonts(new Font("DejaVu Sans", 30), Color.Red, true);
                    // The setters are called directly with what the font and colour dialogs would
                    // return.
                    e.Monitor(0).SetBackColor(Color.Lime, false);
                    // A shade offset of 2 makes the shade visible next to the red text.
                    e.Control<ComboBox>("cb_Waggerecht").SelectedIndex = 2;
                    Bitmap bild = e.Vorschau();
                    Assert.Contains(Color.Red.ToArgb(), Farben(bild));
                    Assert.Contains(Color.Lime.ToArgb(), Farben(bild));

                    // A transparency of 250 still leaves the background colour button enabled.
                    e.Control<ComboBox>("cob_Transparent").Text = "250";
                    Assert.True(e.Control<Button>("prb_BackGroundColor").Enabled);
                    e.Monitor(0).SetTransparentColor(Color.Blue);
                    // The width of the drawn box is measured before the shade is limited to the
                    // text.
                    int kasten = Editor.Andersfarbig(e.Vorschau(), Color.White).Width;
                    e.Item("tsm_NurSchriftHintergrundSchatten").PerformClick();
                    Assert.True(e.Monitor(0).GetShadeOnlyText());
                    // With the shade only behind the lines, less of the image is non-white than
                    // with the full box.
                    Assert.True(Editor.Andersfarbig(e.Vorschau(), Color.White).Width < kasten);
                }
            }
        }

        static int[] Farben(Bitmap bild)
        {
            // Only every second column of the left half and the top quarter of the rows is
            // sampled; 1920 x 1080 gives 960 x 270 = 259,200 GetPixel calls, and Distinct reduces
            // them to the colours found.
            return Enumerable.Range(0, bild.Width / 2).SelectMany(x => Enumerable.Range(0, bild.Height / 4).Select(y => bild.GetPixel(2 * x, y).ToArgb())).Distinct().ToArray();
        }

        // A fixed picture, a picture folder from the folder list, a colour, "free", stretched, size in %.
        [Fact]
        public void BackgroundPictureFolderColourAndSize()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                Size monitor = Screen.AllScreens[0].Bounds.Size;
                string gruen = Editor.Bild(Path.Combine(u.Basis, "gruen.bmp"), Color.Lime);
                // Called as the load button's handler would call it, with the chosen file.
                e.Monitor(0).SetHintergrundbild(gruen); // tsbPictureLoad_Click with the file chosen
                Assert.Equal(Color.Lime.ToArgb(), e.Vorschau().GetPixel(monitor.Width / 2, monitor.Height / 2).ToArgb());
                e.Item("gestreckt").PerformClick();
                // Stretched, the 40 x 30 picture reaches the corner pixel (1, 1) as well.
                Assert.Equal(Color.Lime.ToArgb(), e.Vorschau().GetPixel(1, 1).ToArgb());

                string ordner = Path.Combine(u.Basis, "bilder");
                Editor.Bild(Path.Combine(ordner, "blau.bmp"), Color.Blue);
                // The ImageList dialog is answered with the folder typed in, then the New and
                // Finish buttons.
                e.Bilderordner(ordner);
                Assert.Equal(ordner, e.Monitor(0).GetOrderFromImage());
                Assert.True(((ToolStripMenuItem)e.Item("tsm_bilderpathAuswaehlen")).Checked);
                // Choosing a folder removes the tick from the single-picture option.
                Assert.False(((ToolStripMenuItem)e.Item("tsm_imageOpen")).Checked);
                Assert.Equal(Color.Blue.ToArgb(), e.Vorschau().GetPixel(monitor.Width / 2, monitor.Height / 2).ToArgb());
                e.Item("zentriert").PerformClick();
                // Centred, the small blue picture covers the middle but not the corner.
                Assert.NotEqual(Color.Blue.ToArgb(), e.Vorschau().GetPixel(1, 1).ToArgb());
                Assert.Equal(Color.Blue.ToArgb(), e.Vorschau().GetPixel(monitor.Width / 2, monitor.Height / 2).ToArgb());

                e.Monitor(0).SetBackColorPicture(Color.Yellow); // pbBackColor_Click with the colour chosen
                e.Control<Button>("pbBackFree").PerformClick();
                // Free clears the picture folder, so the chosen colour shows.
                Assert.Equal("", e.Monitor(0).GetOrderFromImage());
                Assert.Equal(Color.Yellow.ToArgb(), e.Vorschau().GetPixel(monitor.Width / 2, monitor.Height / 2).ToArgb());

                e.Control<ComboBox>("cob_ShowViewSize_01").SelectedIndex = 1;
                // Item 1 is 125 %: a 1920 x 1080 screen gives Math.Round to 2400 x 1350.
                Assert.Equal((int)Math.Round(monitor.Width * 1.25), e.Vorschau().Width);
                Assert.Equal((int)Math.Round(monitor.Width * 1.25) + " x " + (int)Math.Round(monitor.Height * 1.25), e.Control<Label>("lbl_sizeScreenView_01").Text);
                e.Item("stm_ScalingFree").PerformClick();
                // Free scaling is also stored for monitor index 1, not only for the monitor being
                // edited.
                Assert.True(e.Monitor(1).GetScalingFree());
                // With free scaling, the size box becomes a text field, so any percentage can be
                // typed in.
                Assert.Equal(ComboBoxStyle.Simple, e.Control<ComboBox>("cob_ShowViewSize_01").DropDownStyle);
            }
        }

        // Picture change on, and its interval in minutes.
        [Fact]
        public void PictureChangeAndInterval()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                ComboBox minuten = e.Control<ComboBox>("cb_ChangePictureTime");
                // The minutes box stays disabled until picture change is switched on.
                Assert.False(minuten.Enabled);
                e.Item("tsmi_ChangePictureActive").PerformClick();
                Assert.True(e.Monitor(0).GetBildwechselBeruecksichtigen());
                Assert.True(minuten.Enabled);
                minuten.SelectedIndex = 2;
                // Item 2 is 10 minutes.
                Assert.Equal(10, e.Monitor(0).GetBildwechselInMinuten());
            }
        }

        // Choose the second monitor; "all pictures different" off goes back to monitor 1.
        [Fact]
        public void ChooseMonitorAndAllPicturesDifferent()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                CheckBox alle = e.Control<CheckBox>("cb_AlleBilderNichtGleich");
                ComboBox monitor = e.Control<ComboBox>("cb_ScreenNumber");
                alle.Checked = true;
                // The monitor list is enabled only while "all pictures different" is ticked.
                Assert.True(monitor.Enabled);
                monitor.SelectedIndex = 1;
                // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so the
                // event is raised here by hand.
                Editor.Ereignis(monitor, "OnSelectionChangeCommitted", EventArgs.Empty);
                Size zweiter = Screen.AllScreens[1].Bounds.Size;
                Assert.Equal(zweiter, e.Control<PictureBox>("i_HMLImage").Image.Size);
                // The status bar shows the chosen monitor's size as width x height.
                Assert.Equal("Bildgröße: " + zweiter.Width + "x" + zweiter.Height, ((ToolStripStatusLabel)e.Item("tssl_ImageSize")).Text);

                alle.Checked = false;
                Assert.False(monitor.Enabled);
                // Unticking returns the list to monitor 1.
                Assert.Equal(0, monitor.SelectedIndex);
                // The setting is written to the XML at once, without a save.
                Assert.Contains("<AlleBilderNichtGleich>False</AlleBilderNichtGleich>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));
            }
        }

        // The composed wallpaper for the chosen seconds (pressed twice), then the previous one
        // and its values; saving afterwards ("all pictures different" off) composes all screens
        // again, as the preview did.
        [Fact]
        public void DesktopPreviewThenPreviousWallpaper()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop", true))
                {
                    key.SetValue("Wallpaper", "/alt.jpg");
                    // The previous wallpaper values are seeded so that their restoration can be
                    // checked.
                    key.SetValue("WallpaperStyle", "2");
                }
                e.Control<ComboBox>("cbPreview").SelectedIndex = 0;
                e.Control<Button>("pbView").PerformClick();
                // The second press is part of the flow being tested; the preview still has to end
                // up set afterwards.
                e.Control<Button>("pbView").PerformClick();
                Assert.Equal(u.Datei("Preview.jpg"), Umgebung.Desktop("Wallpaper"));
                // Every screen is composed: the largest right edge by the largest bottom edge.
                Size alle = new Size(Screen.AllScreens.Max(s => s.Bounds.Right), Screen.AllScreens.Max(s => s.Bounds.Bottom));
                using (Image vorschau = Image.FromFile(u.Datei("Preview.jpg")))
                    Assert.Equal(alle, vorschau.Size);

                // Messages are pumped while waiting, so the window's timer can put the old
                // wallpaper back.
                Warte(3000);
                Assert.Equal("/alt.jpg", Umgebung.Desktop("Wallpaper"));
                Assert.Equal("2", Umgebung.Desktop("WallpaperStyle"));
                // The restore also deletes the preview picture.
                Assert.False(File.Exists(u.Datei("Preview.jpg")));

                Editor.Antworte<SaveByCloseDialog>("pb_Save");
                e.Fenster.Close();
                // Saving on close composes all screens again, at the same size as the preview.
                using (Image jpg = Image.FromFile(u.Datei("PelriMex.jpg")))
                    Assert.Equal(alle, jpg.Size);
            }
        }

        // The numbered test picture is written; minimising the windows needs
        // Shell.Application, which Mono cannot create, so setting it stops there.
        [Fact]
        public void ScreenIdentifierWritesTheNumberedPicture()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                // The numbered picture is written before the exception, which is why the file is
                // read afterwards.
                Assert.Throws<NotImplementedException>(() => e.Item("tsb_ScreenIdentifier").PerformClick());
                using (Bitmap bild = new Bitmap(u.Datei("testbild.jpg")))
                {
                    Assert.Equal(Screen.AllScreens.Max(s => s.Bounds.Right), bild.Width);
                    Rectangle ziffern = Editor.Andersfarbig(bild, Color.Black);
                    // On the black picture, the digits begin between 100 and 200 pixels from the
                    // left.
                    Assert.InRange(ziffern.X, 100, 200);
                }
            }
        }

        // Autostart on writes the Run value with "-no", off removes it; the next start shows the state.
        [Fact]
        public void AutostartOnAndOff()
        {
            using (Umgebung u = new Umgebung())
            {
                // This is the same key that AutoStarts writes.
                const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
                using (Editor e = new Editor())
                {
                    e.Item("tsbActivStart").PerformClick();
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
                        Assert.Equal("\"" + Application.ExecutablePath + "\" -no", key.GetValue("PelriMex"));
                }
                using (Editor e = new Editor())
                {
                    // A fresh window takes its autostart state from the stored settings.
                    Assert.True(((ToolStripButton)e.Item("tsbActivStart")).Checked);
                    e.Item("tsbActivStart").PerformClick();
                    using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
                        Assert.Null(key.GetValue("PelriMex"));
                }
            }
        }

        // The task "PelriMexTS" runs PelriMexTaskScheduler.exe every minute; pressed again it goes.
        [Fact]
        public void TaskSchedulerServiceOnAndOff()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                // This is the path TaskFolder.Datei builds for the task name.
                string aufgabe = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler", "PelriMexTS.task");
                e.Item("tsbService").PerformClick();
                Assert.True(((ToolStripButton)e.Item("tsbService")).Checked);
                string text = File.ReadAllText(aufgabe);
                // Each ExecAction is written as "Action=path;Arguments=…", so the trailing
                // semicolon shows the path ends at the exe name.
                Assert.Contains("Action=" + Application.StartupPath + "\\PelriMexTaskScheduler.exe;", text);
                // A one-minute TimeSpan prints as 00:01:00 in the DailyTrigger line.
                Assert.Contains("Interval=00:01:00", text);

                e.Item("tsbService").PerformClick();
                Assert.False(((ToolStripButton)e.Item("tsbService")).Checked);
                // DeleteTask removes the task's file.
                Assert.False(File.Exists(aufgabe));
            }
        }

        // PelriMex.jpg goes to the image folder chosen (Tsb_SavePathClick's call).
        [Fact]
        public void ImageFolder()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                string ordner = Directory.CreateDirectory(Path.Combine(u.Basis, "bilder")).FullName;
                ((XMLParameter)e.Feld("xMLParameter")).SetImagePath(ordner);
                Editor.Antworte<SaveByCloseDialog>("pb_Save");
                e.Fenster.Close();
                // The picture name is joined to the folder with a backslash, so the expected path
                // is built the same way.
                Assert.True(File.Exists(ordner + "\\PelriMex.jpg"));
                Assert.Equal(ordner + "\\PelriMex.jpg", Umgebung.Desktop("Wallpaper"));
            }
        }

        // Cancel and save without closing keep the window; closing without saving brings
        // back the settings of the last save (autostart switched on after it is undone), saving and
        // closing keeps them.
        [Fact]
        public void CloseDialog()
        {
            using (Umgebung u = new Umgebung())
            {
                using (Editor e = new Editor())
                {
                    e.Control<ComboBox>("cb_ZeichenProZeile").Text = "45";
                    Editor.Antworte<SaveByCloseDialog>("pb_Cancel");
                    e.Fenster.Close();
                    // Cancel keeps the window open and saves nothing.
                    Assert.True(e.Fenster.Visible);
                    Editor.Antworte<SaveByCloseDialog>("pb_SaveExClose");
                    e.Fenster.Close();
                    Assert.True(e.Fenster.Visible);
                    // Saving without closing writes the XML at once.
                    Assert.Contains("<ZeichenProZeile>45</ZeichenProZeile>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));

                    // Autostart is switched on after the last save.
                    e.Item("tsbActivStart").PerformClick();
                    Editor.Antworte<SaveByCloseDialog>("pb_Close");
                    e.Fenster.Close();
                    // Closing without saving hides the window.
                    Assert.False(e.Fenster.Visible);
                }
                // The autostart switched on after the save has been undone in the stored settings.
                Assert.DoesNotContain("<AutoStart>True</AutoStart>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));
                // The value saved earlier is kept.
                Assert.Contains("<ZeichenProZeile>45</ZeichenProZeile>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));

                using (Editor e = new Editor())
                {
                    e.Control<ComboBox>("cb_ZeichenProZeile").Text = "50";
                    Editor.Antworte<SaveByCloseDialog>("pb_Save");
                    e.Fenster.Close();
                    Assert.False(e.Fenster.Visible);
                }
                Assert.Contains("<ZeichenProZeile>50</ZeichenProZeile>", File.ReadAllText(u.Datei("XMLPelriMex.xml")));
                // After saving and closing, no file named XMLPelriMex_Sicherung.xml remains.
                Assert.False(File.Exists(u.Datei("XMLPelriMex_Sicherung.xml")));
            }
        }

        // The info window shows name and version; its button closes it.
        [Fact]
        public void InfoWindow()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                string text = null;
                // The dialog's texts are collected before its button is pressed, because
                // afterwards the form is closed.
                Editor.Antworte<AboutPelriMex>("prb_Close", info => text = string.Join(" ", info.Controls.Cast<Control>().Select(c => c.Text)));
                e.Item("tsmiInfo").PerformClick();
                Assert.Contains("PelriMex", text);
                Assert.Contains(typeof(AboutPelriMex).Assembly.GetName().Version.ToString(), text);
                // Pressing prb_Close closed the info window.
                Assert.Empty(Application.OpenForms.OfType<AboutPelriMex>());
            }
        }

        // The year change tick belongs to the chosen monitor and is saved with it.
        [Fact]
        public void YearChangeOptionPerMonitor()
        {
            using (Umgebung u = new Umgebung())
            using (Editor e = new Editor())
            {
                ToolStripMenuItem haken = (ToolStripMenuItem)e.Item("tsm_jahreswechselBeruecksichtigen");
                string alt = Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year - 1);
                Losungsdatei.Schreibe(u.Basis, DateTime.Now.Year);
                haken.PerformClick();
                // A single click removes the tick, so it starts ticked.
                Assert.False(haken.Checked);
                Assert.False(e.Monitor(0).GetJahresWechselBeruecksichtigen());
                // Only the chosen monitor changes; monitor index 1 keeps its tick.
                Assert.True(e.Monitor(1).GetJahresWechselBeruecksichtigen());
                // LosungsTextLaden with the file chosen: without the year check the file stays.
                Assert.False(e.Monitor(0).SetLosungsDatei(alt, haken.Checked, false));

                Editor.Antworte<SaveByCloseDialog>("pb_Save");
                e.Fenster.Close();
                string datei = File.ReadAllText(u.Datei("XMLPelriMex.xml"));
                Assert.Contains("<JWBeruecksichtigen>False</JWBeruecksichtigen>", datei);
                // The saved path is last year's file, because it was kept without the year check.
                Assert.Contains("<LosungsTextPath>" + alt + "</LosungsTextPath>", datei);
            }
        }
    }
}
