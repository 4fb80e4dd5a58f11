using System.IO;
using PelriMexTaskScheduler;
using Xunit;

namespace PelriMex.Tests
{
    public class SchedulerTests
    {
        // Job 18: one pass on fresh settings builds the wallpaper, saves it and sets it.
        [Fact]
        public void Job18_PassOnFreshSettings_WritesPelriMexJpgAndSetsIt()
        {
            using (Umgebung u = new Umgebung())
            {
                new Refresh();

                string bild = u.Einstellungen + "\\PelriMex.jpg";
                Assert.True(File.Exists(bild));
                Assert.Equal(bild, Umgebung.Desktop("Wallpaper"));
            }
        }
    }
}
