/*
 * Starts the main form with two flags from the command line: "-no" as first argument sets nogui,
 * "-log" as first or second sets log.
 */
using System;
using System.Windows.Forms;


namespace EvteRex {
	static class Program {
		[STAThread]
		static void Main(string[] args) {
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);

			bool nogui = false;
			bool log = false;

			if (args.Length >= 1) {
				if (args[0] == "-no")
					nogui = true;
				if (args[0] == "-log" || (args.Length > 1 && args[1] == "-log"))
					log = true;
				}

			Application.Run(new PelriMex(nogui, log));
			}
		}
	}
