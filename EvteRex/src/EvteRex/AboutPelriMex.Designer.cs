namespace EvteRex {
	partial class AboutPelriMex {
		private System.Windows.Forms.Label lab_Name;
		private System.Windows.Forms.Label lab_Version;
		private System.Windows.Forms.Button prb_Close;

		#region Vom Designer generierter Code
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
				}
			base.Dispose(disposing);
			}

		private void InitializeComponent() {
			lab_Name = new System.Windows.Forms.Label();

			lab_Version = new System.Windows.Forms.Label();

			prb_Close = new System.Windows.Forms.Button();
			this.SuspendLayout();

			// lab_Name
			lab_Name.AutoSize = true;
			lab_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
			lab_Name.Location = new System.Drawing.Point(20, 20);
			lab_Name.Name = "lab_Name";
			lab_Name.TabIndex = 0;

			// lab_Version
			lab_Version.AutoSize = true;
			lab_Version.Location = new System.Drawing.Point(20, 50);
			lab_Version.Name = "lab_Version";
			lab_Version.TabIndex = 1;

			// prb_Close
			prb_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
			prb_Close.Location = new System.Drawing.Point(20, 80);
			prb_Close.Name = "prb_Close";
			prb_Close.Size = new System.Drawing.Size(220, 23);
			prb_Close.TabIndex = 2;
			prb_Close.Text = "Schlie\u00DFen";
			prb_Close.UseVisualStyleBackColor = true;

			// AboutPelriMex
			this.AcceptButton = this.prb_Close;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(260, 120);
			this.Controls.Add(this.prb_Close);
			this.Controls.Add(this.lab_Version);
			this.Controls.Add(this.lab_Name);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutPelriMex";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Info";
			this.ResumeLayout(false);
			this.PerformLayout();
			}
		#endregion
		}
	}
