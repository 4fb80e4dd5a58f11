using System;
using System.Reflection;
using System.Windows.Forms;


namespace EvteRex {
	public partial class AboutPelriMex : Form {
		public AboutPelriMex() {
			InitializeComponent();

			// Name and version are taken from the program's own assembly.
			Assembly assembly = typeof(AboutPelriMex).Assembly;
			lab_Name.Text = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(assembly, typeof(AssemblyProductAttribute))).Product;
			lab_Version.Text = "Version " + assembly.GetName().Version.ToString();
			}
		}
	}
