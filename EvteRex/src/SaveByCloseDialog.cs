/*
 * Asks how to end the program through four buttons, each setting a distinct DialogResult (OK, No,
 * Retry, Cancel) for the caller; setting it closes a form shown with ShowDialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


public class SaveByCloseDialog : Form
{
    private Button pb_Save;
    private Button pb_Cancel;
    private Button pb_SaveExClose;
    private Button pb_Close;

    public SaveByCloseDialog()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SaveByCloseDialog));
        this.pb_Save = new System.Windows.Forms.Button();
        this.pb_Cancel = new System.Windows.Forms.Button();
        this.pb_Close = new System.Windows.Forms.Button();
        this.pb_SaveExClose = new System.Windows.Forms.Button();
        this.SuspendLayout();
        // 
        // pb_Save
        // 
        this.pb_Save.Location = new System.Drawing.Point(12, 12);
        this.pb_Save.Name = "pb_Save";
        this.pb_Save.Size = new System.Drawing.Size(136, 23);
        this.pb_Save.TabIndex = 0;
        this.pb_Save.Text = "&Speichern m. Schliessen";
        this.pb_Save.UseVisualStyleBackColor = true;
        this.pb_Save.Click += new System.EventHandler(this.pb_Save_Click);
        // 
        // pb_Cancel
        // 
        this.pb_Cancel.Location = new System.Drawing.Point(154, 41);
        this.pb_Cancel.Name = "pb_Cancel";
        this.pb_Cancel.Size = new System.Drawing.Size(136, 23);
        this.pb_Cancel.TabIndex = 1;
        this.pb_Cancel.Text = "&Abbrechen && Zurück";
        this.pb_Cancel.UseVisualStyleBackColor = true;
        this.pb_Cancel.Click += new System.EventHandler(this.pb_Cancel_Click);
        // 
        // pb_Close
        // 
        this.pb_Close.Location = new System.Drawing.Point(154, 12);
        this.pb_Close.Name = "pb_Close";
        this.pb_Close.Size = new System.Drawing.Size(136, 23);
        this.pb_Close.TabIndex = 2;
        this.pb_Close.Text = "S&chliessen o. speichern";
        this.pb_Close.UseVisualStyleBackColor = true;
        this.pb_Close.Click += new System.EventHandler(this.pb_Close_Click);
        // 
        // pb_SaveExClose
        // 
        this.pb_SaveExClose.Location = new System.Drawing.Point(12, 41);
        this.pb_SaveExClose.Name = "pb_SaveExClose";
        this.pb_SaveExClose.Size = new System.Drawing.Size(136, 23);
        this.pb_SaveExClose.TabIndex = 3;
        this.pb_SaveExClose.Text = "S&peichern o. schliessen";
        this.pb_SaveExClose.UseVisualStyleBackColor = true;
        this.pb_SaveExClose.Click += new System.EventHandler(this.pb_SaveExClose_Click);
        // 
        // SaveByCloseDialog
        // 
        this.ClientSize = new System.Drawing.Size(301, 73);
        this.Controls.Add(this.pb_SaveExClose);
        this.Controls.Add(this.pb_Close);
        this.Controls.Add(this.pb_Cancel);
        this.Controls.Add(this.pb_Save);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = "SaveByCloseDialog";
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Programm beenden";
        this.ResumeLayout(false);
    }

    void pb_Cancel_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Cancel;
    }

    void pb_Save_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.OK;
    }

    void pb_Close_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.No;
    }

    /// <summary>
    /// Retry means nothing more here than telling this button apart from the other three.
    /// </summary>
    void pb_SaveExClose_Click(object sender, EventArgs e)
    {
        this.DialogResult = DialogResult.Retry;
    }
}
