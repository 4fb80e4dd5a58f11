/*
 * Dialog that edits a list of folder paths held as one semicolon-separated string.
 * SetImageFolderList splits such a string into the list box, the + and - buttons add a typed or
 * browsed existing folder and remove the selected one, and GetImageFolderList joins the entries
 * back. The finish button closes the dialog with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.IO;


namespace EvteRex {
	public partial class ImageList : Form {
		private string[] alImageFolder;

		public ImageList() {
			InitializeComponent();
		}

		// ************************************************************************************
		public void SetImageFolderList(string folderList) {
			// An empty string keeps the current entries, while a null argument throws here.
			if (!folderList.Equals(""))	{
				// Split keeps empty parts, so "a;;b" gives three entries, the middle one empty.
				alImageFolder = folderList.Split(';');

				lib_Path.Items.Clear();
				foreach (string folder in alImageFolder)
					lib_Path.Items.Add(folder);
				}
			}

		// ************************************************************************************
		public string GetImageFolderList() {
			string folderList = null;

			// Entries are joined with ";" and no trailing separator, so the result splits back
			// into the same list, empty entries included; an empty list gives "".
			foreach (string folder in lib_Path.Items)  {
				if (folderList != null)
					folderList += ";";
				folderList += folder;
				}
			return folderList ?? "";
			}

		// ************************************************************************************
		private void prb_SearchPath_Click(object sender, EventArgs e) {
			FolderBrowserDialog folder = new FolderBrowserDialog();

			folder.Description = "Ordner der eins oder mehrere Bilder enth\u00E4lt";
			if (folder.ShowDialog(this) == DialogResult.OK)
				teb_Path.Text = folder.SelectedPath;
			}

		// ************************************************************************************
		private void prb_New_Click(object sender, EventArgs e) {
			// Only paths of existing directories are added, and the text box is cleared only then.
			if (Directory.Exists(teb_Path.Text))  {
				lib_Path.Items.Add(teb_Path.Text);
				teb_Path.Text = "";
				}
			}

		// ************************************************************************************
		private void prb_Delete_Click(object sender, EventArgs e) {
			// SelectedIndex is -1 when nothing is selected.
			if (lib_Path.SelectedIndex != -1)
				lib_Path.Items.RemoveAt(lib_Path.SelectedIndex);
			}

		// ************************************************************************************
		private void prb_Finish_Click(object sender, EventArgs e) {
			DialogResult = DialogResult.OK;
			Close();
			}
		}
	}
