namespace EvteRex {
	partial class ImageList {
		private System.Windows.Forms.Button prb_SearchPath;
		private System.Windows.Forms.Label lab_Path;
		private System.Windows.Forms.ListBox lib_Path;
		private System.Windows.Forms.TextBox teb_Path;
		private System.Windows.Forms.Button prb_New;
		private System.Windows.Forms.Button prb_Delete;
		private System.Windows.Forms.Button prb_Finish;

		#region Vom Designer generierter Code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageList));

			prb_SearchPath = new System.Windows.Forms.Button();

			lab_Path = new System.Windows.Forms.Label();

			lib_Path = new System.Windows.Forms.ListBox();

			teb_Path = new System.Windows.Forms.TextBox();

			prb_New = new System.Windows.Forms.Button();

			prb_Delete = new System.Windows.Forms.Button();

			prb_Finish = new System.Windows.Forms.Button();
			this.SuspendLayout();

			// prb_SearchPath
			prb_SearchPath.Location = new System.Drawing.Point(433, 28);
			prb_SearchPath.Name = "prb_SearchPath";
			prb_SearchPath.Size = new System.Drawing.Size(30, 23);
			prb_SearchPath.TabIndex = 0;
			prb_SearchPath.Text = "...";
			prb_SearchPath.UseVisualStyleBackColor = true;
			prb_SearchPath.Click += new System.EventHandler(this.prb_SearchPath_Click);

			// lab_Path
			lab_Path.AutoSize = true;
			lab_Path.Location = new System.Drawing.Point(17, 33);
			lab_Path.Name = "lab_Path";
			lab_Path.Size = new System.Drawing.Size(64, 13);
			lab_Path.TabIndex = 1;
			lab_Path.Text = "Verzeichnis:";

			// lib_Path
			lib_Path.FormattingEnabled = true;
			lib_Path.Location = new System.Drawing.Point(20, 69);
			lib_Path.Name = "lib_Path";
			lib_Path.Size = new System.Drawing.Size(407, 160);
			lib_Path.TabIndex = 2;

			// teb_Path
			teb_Path.Location = new System.Drawing.Point(87, 30);
			teb_Path.Name = "teb_Path";
			teb_Path.Size = new System.Drawing.Size(340, 20);
			teb_Path.TabIndex = 3;

			// prb_New
			prb_New.Location = new System.Drawing.Point(433, 69);
			prb_New.Name = "prb_New";
			prb_New.Size = new System.Drawing.Size(30, 23);
			prb_New.TabIndex = 4;
			prb_New.Text = "+";
			prb_New.UseVisualStyleBackColor = true;
			prb_New.Click += new System.EventHandler(this.prb_New_Click);

			// prb_Delete
			prb_Delete.Location = new System.Drawing.Point(433, 206);
			prb_Delete.Name = "prb_Delete";
			prb_Delete.Size = new System.Drawing.Size(30, 23);
			prb_Delete.TabIndex = 5;
			prb_Delete.Text = "-";
			prb_Delete.UseVisualStyleBackColor = true;
			prb_Delete.Click += new System.EventHandler(this.prb_Delete_Click);

			// prb_Finish
			prb_Finish.Location = new System.Drawing.Point(20, 235);
			prb_Finish.Name = "prb_Finish";
			prb_Finish.Size = new System.Drawing.Size(407, 23);
			prb_Finish.TabIndex = 6;
			prb_Finish.Text = "\u00DCbernehmen";
			prb_Finish.UseVisualStyleBackColor = true;
			prb_Finish.Click += new System.EventHandler(this.prb_Finish_Click);

			// ImageList
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(475, 269);
			this.Controls.Add(this.prb_Finish);
			this.Controls.Add(this.prb_Delete);
			this.Controls.Add(this.prb_New);
			this.Controls.Add(this.teb_Path);
			this.Controls.Add(this.lib_Path);
			this.Controls.Add(this.lab_Path);
			this.Controls.Add(this.prb_SearchPath);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ImageList";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Verzeichnisliste";
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		#endregion
		}
	}
