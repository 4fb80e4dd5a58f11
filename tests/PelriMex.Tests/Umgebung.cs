using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// XMLParameter's document is static and WinForms is single-threaded: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelriMex.Tests
{
    /// <summary>
    /// A throwaway settings folder for one test: LocalApplicationData (XDG_DATA_HOME under Mono)
    /// points into a new temporary folder (a level down, as the "\\"-joined names of the settings
    /// land beside it under Mono), and the desktop key's wallpaper is cleared. The registry itself
    /// lies in the throwaway HOME that tests/run.sh sets for the run. A message box that opens is
    /// closed and its text kept, so no test waits on one.
    /// </summary>
    public sealed class Umgebung : IDisposable
    {
        public readonly string Basis = Path.Combine(Path.GetTempPath(), "PelriMex-" + Guid.NewGuid().ToString("N"));
        public readonly List<string> Meldungen = new List<string>();
        private readonly Timer meldungsTimer = new Timer { Interval = 50 };

        public Umgebung()
        {
            Directory.CreateDirectory(Path.Combine(Basis, "daten"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Basis, "daten"));
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
            {
                key.SetValue("Wallpaper", "");
                key.SetValue("WallpaperStyle", "0");
                key.SetValue("TileWallpaper", "0");
            }
            meldungsTimer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Meldungen.Add(box.Text + ": " + string.Join(" ", box.Controls.Cast<Control>().Select(c => c.Text)));
                    box.Close();
                }
            };
            meldungsTimer.Start();
        }

        /// <summary>The settings folder as the program builds its name.</summary>
        public string Einstellungen
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PelriMex"; }
        }

        public string Datei(string name)
        {
            return Einstellungen + "\\" + name;
        }

        /// <summary>A picture folder with a red and a blue picture; returns the red one.</summary>
        public string Bilderordner()
        {
            Editor.Bild(Path.Combine(Basis, "Bilder", "Blau.bmp"), System.Drawing.Color.Blue);
            return Editor.Bild(Path.Combine(Basis, "Bilder", "Rot.bmp"), System.Drawing.Color.Red);
        }

        /// <summary>Writes the settings file: the Parameter values given, then further sections.</summary>
        public void Parameter(string[] nameUndWert, string weitere = "")
        {
            Directory.CreateDirectory(Einstellungen);
            string xml = "<Losung><Parameter>";
            for (int i = 0; i < nameUndWert.Length; i += 2)
                xml += "<" + nameUndWert[i] + ">" + nameUndWert[i + 1] + "</" + nameUndWert[i] + ">";
            File.WriteAllText(Datei("XMLPelriMex.xml"), xml + "</Parameter>" + weitere + "</Losung>");
        }

        public void Parameter(params string[] nameUndWert)
        {
            Parameter(nameUndWert, "");
        }

        public static string Desktop(string name)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop"))
            {
                return (string)key.GetValue(name);
            }
        }

        public void Dispose()
        {
            meldungsTimer.Dispose();
            try { Directory.Delete(Basis, true); } catch (IOException) { }
        }
    }
}
