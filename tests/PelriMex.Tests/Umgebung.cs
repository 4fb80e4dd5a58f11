using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

// XMLParameter's document is static and WinForms is single-threaded: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PelriMex.Tests
{
    /// <summary>
    /// A throwaway settings folder for one test: LocalApplicationData (XDG_DATA_HOME under Mono)
    /// points into a new temporary folder (a level down, as the "\\"-joined names of the settings
    /// land beside it under Mono), and the desktop key's wallpaper is cleared. The registry
    /// itself lies in the throwaway HOME that tests/run.sh sets for the run.
    /// </summary>
    public sealed class Umgebung : IDisposable
    {
        public readonly string Basis = Path.Combine(Path.GetTempPath(), "PelriMexTest-" + Guid.NewGuid().ToString("N"));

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
        }

        /// <summary>The settings folder as the program builds its name.</summary>
        public string Einstellungen
        {
            get { return Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\PelriMex"; }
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
            try { Directory.Delete(Basis, true); } catch (IOException) { }
        }
    }
}
