using Microsoft.Win32;


namespace EvteRex {
	public class AutoStarts {
		private const string RunSchluessel = @"Software\Microsoft\Windows\CurrentVersion\Run";

		// ************************************************************************************
		public void AutoStart(string pfad) {
			// A path writes the autostart entry with "-no", the start that only applies the
			// wallpaper (see Program.cs); an empty path removes the entry.
			RegistryKey key = Registry.CurrentUser.CreateSubKey(RunSchluessel);
			if (pfad.Equals(""))
				key.DeleteValue("PelriMex", false);
			else
				key.SetValue("PelriMex", "\"" + pfad + "\" -no");
			key.Close();
			}
		}
	}
