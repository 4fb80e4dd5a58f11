using System;


namespace PelriMexTaskScheduler {
	static class Program {
		[STAThread]
		static void Main() {
			// Ein Durchlauf je Start; die Aufgabenplanung startet das Programm jede Minute.
			new Refresh();
			}
		}
	}
