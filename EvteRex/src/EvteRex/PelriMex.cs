/*
 * Builds the settings window where the user composes one wallpaper per connected monitor from a
 * background image and a daily text, then previews or applies the result. The constructor creates
 * one HMHintergrundbild per screen, all sharing one XMLParameter object, and passes the finished
 * array to a Wallpaper object. Nearly every handler then reads or writes the array entry at
 * cb_ScreenNumber.SelectedIndex and calls GetHintergrundbildMitLosung to redraw the preview in
 * i_HMLImage. The boot flag stays true until setup is finished, so change events raised while
 * controls are being filled do not write back into the monitor objects. The ausichtung flag keeps
 * the form's own rewrites of the text box from being stored as new text. Closing asks whether to
 * apply, discard, or apply and keep editing; in blind mode the form closes during Load and writes
 * the wallpaper without asking.
 */
using MelviRo;
using Microsoft.Win32.TaskScheduler;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvteRex
{
    /// <summary>
    /// PelriMex
    /// </summary>
    public class PelriMex : Form
    {
        // Klassenvariablen
        private HMHintergrundbild[] hMHintergrundbild; // Für die Arbeit mit den Hintergrundbilder
        /// <summary>
        /// Shared with every HMHintergrundbild created in the constructor.
        /// SetRootPoint("Parameter") is called ahead of each group of reads and writes made from
        /// this form, and GetImagePath supplies the folder for the preview and for the final
        /// wallpaper file.
        /// </summary>
        private XMLParameter xMLParameter; // Für die Parameter der einzelnen Hintergrundbilder
        /// <summary>
        /// Receives the whole monitor array when it is created. The form uses it only to start and
        /// end a preview, to identify screens and to write the final image, passing the array again
        /// for preview and apply.
        /// </summary>
        private Wallpaper wp; // Für die Wallpaper zuständig

        /// <summary>
        /// When true, the constructor skips all control setup and boot is never cleared. Load then
        /// closes the form at once, and OnClosing writes the wallpaper from the stored settings
        /// without showing any dialog.
        /// </summary>
        private bool blind;
        /// <summary>
        /// Passed unchanged to each HMHintergrundbild and to the Wallpaper object.
        /// </summary>
        private bool logs; // Für Logdatei aktivieren
        /// <summary>
        /// While true, rtbLosung_TextChanged still redraws the preview but does not copy the box
        /// text into the monitor object. TextAusrichten and cb_ZeichenProZeile_SelectedIndexChanged
        /// set it around their own Clear calls and Text assignments.
        /// </summary>
        private bool ausichtung;
        /// <summary>
        /// Counts TimerView ticks since pbView_Click started a preview. The timer's interval is
        /// 1000 ms, so each step is one second.
        /// </summary>
        private int timerCounter;
        /// <summary>
        /// Index of the monitor whose settings are shown. GetSetzteAlleWerte and the
        /// screen-selection handler keep it equal to cb_ScreenNumber.SelectedIndex.
        /// Image_Refresh_SelectedIndexChanged uses this field rather than the combo to store the
        /// shade offsets.
        /// </summary>
        private int v_iSelectImage; // Für das Setzen/ Anzeigen von den Parametern zum ausgewählten Hintergrundbild

        // Klassenvariablen
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem tsm_NurSchriftHintergrundSchatten;
        private System.Windows.Forms.Button prb_BackGroundColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator17;
        /// <summary>
        /// Filled by the constructor with 0 to 250 in steps of 5. Any value other than "0" also
        /// enables prb_BackGroundColor.
        /// </summary>
        private System.Windows.Forms.ComboBox cob_Transparent;
        private System.Windows.Forms.Label lab_BackColor;
        /// <summary>
        /// Change interval in minutes for the image folder. It is enabled only while
        /// tsmi_ChangePictureActive is checked, and only text that parses as a whole number is
        /// stored.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_ChangePictureTime;
        private System.Windows.Forms.Label l_ChangePictureTime;
        private System.Windows.Forms.ToolStripMenuItem tsmi_ChangePictureActive;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem losungstextFürAktuellenBildschirmToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator16;
        private System.Windows.Forms.ToolStripMenuItem tsm_jahreswechselBeruecksichtigen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator15;
        private System.Windows.Forms.ToolStripButton tsb_SavePath;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator14;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Path;
        private System.Windows.Forms.ToolStripStatusLabel tssl_Bildpath; 
        /// <summary>
        /// TimerViewTick converts the selected entry to a whole number of seconds and compares it
        /// with the tick count. Each item therefore has to parse as an integer for the preview to
        /// end.
        /// </summary>
        private System.Windows.Forms.ComboBox cbPreview;
        /// <summary>
        /// Runs once a second while a preview is shown. TimerViewTick disables it when the chosen
        /// duration is reached.
        /// </summary>
        private System.Windows.Forms.Timer TimerView;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        private System.Windows.Forms.ToolStripButton tsbClose;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem losungsTextLoad;
        private System.Windows.Forms.ToolStrip tsLosung;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem losungstextSchriftartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem überschriftSchriftartToolStripMenuItem;
        /// <summary>
        /// Shows the text of the selected monitor. Edits are copied back by rtbLosung_TextChanged,
        /// either into the frozen text or into the normal text, depending on whether a frozen text
        /// is set.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtbLosung;
        /// <summary>
        /// Horizontal shade offset. It is sent with every preview redraw and stored on the monitor
        /// by Image_Refresh_SelectedIndexChanged and by the trackbar MouseUp handler.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Waggerecht;
        /// <summary>
        /// Vertical shade offset, handled the same way as cb_Waggerecht.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_Senkrecht;
        /// <summary>
        /// Horizontal start position of the text. Its maximum comes from
        /// GetMaximalBildGroesseFuerLosungstext of the selected monitor, and its value is used
        /// unchanged as X.
        /// </summary>
        private System.Windows.Forms.TrackBar tbi_Horizontal;
        /// <summary>
        /// Holds the line-width choices 40 through 99, added by ZeichenProZeileFuellen. The
        /// selected value is stored per monitor with SetCharOfLine.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_ZeichenProZeile;
        private System.Windows.Forms.Label zeileProZeile;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.OpenFileDialog ofdImage;
        private System.Windows.Forms.ToolStripMenuItem bildÖffnenToolStripMenuItem;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem beendenToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem schriftToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem miMenu;
        private System.Windows.Forms.Button pbView;
        private System.Windows.Forms.Button pbBackFree;
        private System.Windows.Forms.Button pbBackColor;
        /// <summary>
        /// Vertical start position, shown inverted: the stored Y equals Maximum minus Value. With a
        /// maximum of 600, a stored Y of 100 puts the thumb at 500.
        /// </summary>
        private System.Windows.Forms.TrackBar tbi_Vertical;
        private System.Windows.Forms.Label lTageslosung;
        private System.Windows.Forms.Label lHintergrundbild;
        private System.Windows.Forms.Label lSchattenW;
        private System.Windows.Forms.Label lSchattenS;
        private System.Windows.Forms.Label lVorschau;
        /// <summary>
        /// Only calls Close, so the dialog in OnClosing decides whether anything is applied or
        /// saved.
        /// </summary>
        private System.Windows.Forms.Button pbUebernahme;
        private System.Windows.Forms.Button pb_PPriv;
        private System.Windows.Forms.Button pb_Priv;
        private System.Windows.Forms.Button pb_Next;
        private System.Windows.Forms.Button pb_NNext;
        /// <summary>
        /// Freezes or releases the current text. Its caption reads "( X )" while the day buttons
        /// are enabled and "(X)" while they are disabled.
        /// </summary>
        private System.Windows.Forms.Button pbDefinite;
        private System.Windows.Forms.Button pb_Now;
        private System.Windows.Forms.ToolStripStatusLabel tsslPoint;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbLosungsTextLoad1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripButton tsbPictureLoad;
        private System.Windows.Forms.ToolStripButton tsbImageFolder;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator8;
        private System.Windows.Forms.ToolStripButton tsbCaptionText;
        private System.Windows.Forms.ToolStripButton tsbCaptionBackColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
        private System.Windows.Forms.ToolStripButton tsbTextFont;
        private System.Windows.Forms.ToolStripButton tsbTextBackColor;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator10;
        private System.Windows.Forms.ToolStripButton tsbActivStart;
        private System.Windows.Forms.ToolStripButton tsbService;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator11;
        private System.Windows.Forms.ToolStripButton tsbTextLinksBuendig;
        private System.Windows.Forms.ToolStripButton tsbTextZentriert;
        private System.Windows.Forms.ToolStripButton tsbTextRechtsBuendig;
        private System.Windows.Forms.ToolStripMenuItem dateiToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem losungstextLaden;
        private System.Windows.Forms.ToolStripMenuItem tsm_imageOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator12;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Beenden;
        private System.Windows.Forms.ToolStripMenuItem tsmiInfo;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem tsm_bilderpathAuswaehlen;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem tsmiImageView;
        private System.Windows.Forms.ToolStripMenuItem gestreckt;
        private System.Windows.Forms.ToolStripMenuItem nebeneinader;
        private System.Windows.Forms.ToolStripMenuItem zentriert;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator13;
        private System.Windows.Forms.TabControl tc_Monitors;
        /// <summary>
        /// Shows the composed image of the selected monitor. Every GetHintergrundbildMitLosung call
        /// replaces it, except during boot.
        /// </summary>
        private System.Windows.Forms.PictureBox i_HMLImage;
        /// <summary>
        /// Holds the numbers 1 to n, one per monitor. Its SelectedIndex, from 0 to n-1, is the
        /// array index used by nearly every handler.
        /// </summary>
        private System.Windows.Forms.ComboBox cb_ScreenNumber;
        /// <summary>
        /// While unchecked, screen selection is locked to the first monitor. The state is stored
        /// under "AlleBilderNichtGleich" each time it changes.
        /// </summary>
        private System.Windows.Forms.CheckBox cb_AlleBilderNichtGleich;
        private System.Windows.Forms.Label l_X;
        private System.Windows.Forms.Label l_Y;
        private System.Windows.Forms.Label l_Xx;
        private System.Windows.Forms.Label l_Yy;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripButton tsb_LosungstextZentriert;
        private System.Windows.Forms.ToolStripButton tsb_NurMittig;
        private System.Windows.Forms.ToolStripButton tsb_ScreenIdentifier;
        private System.Windows.Forms.ToolStripStatusLabel tssl_ImageSize;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator18;
        /// <summary>
        /// One of four size combos. Its Tag, "0" to "3", names the monitor index it edits, and
        /// SetShowViewSize fills each with 100% to 325%.
        /// </summary>
        private System.Windows.Forms.ComboBox cob_ShowViewSize_01;
        /// <summary>
        /// SetViewWindowSize disables the group boxes of monitors beyond the connected count, and
        /// with them the combos they contain.
        /// </summary>
        private GroupBox grb_Screen_01;
        private Label label1;
        private Label lbl_sizeScreenView_01;
        private GroupBox grb_Screen_02;
        private Label lbl_sizeScreenView_02;
        private ComboBox cob_ShowViewSize_02;
        private GroupBox grb_Screen_03;
        private Label lbl_sizeScreenView_03;
        private ComboBox cob_ShowViewSize_03;
        private GroupBox grb_Screen_04;
        private Label lbl_sizeScreenView_04;
        private ComboBox cob_ShowViewSize_04;
        private ToolStripSeparator toolStripMenuItem7;
        /// <summary>
        /// CheckOnClick is set, so Checked already holds the new state when stm_ScalingFree_Click
        /// runs.
        /// </summary>
        private ToolStripMenuItem stm_ScalingFree;
        /// <summary>
        /// True while the constructor fills the controls. Handlers that check it do nothing until
        /// setup is done; in blind mode it stays true for the form's whole life.
        /// </summary>
        private bool boot = true;
        /// <summary>
        /// Builds one HMHintergrundbild per connected screen and, unless blind, loads the stored
        /// settings into the controls and draws the first monitor's preview. The order matters,
        /// because most calls below index the array through cb_ScreenNumber.SelectedIndex, which
        /// becomes valid only once GetSetzteAlleWerte(0) has run.
        /// </summary>
        public PelriMex(bool _blind, bool _logs)
        {
            blind = _blind;
            logs = _logs;
            InitializeComponent();
            xMLParameter = new XMLParameter();
            xMLParameter.SetRootPoint("Parameter");

            // The array length is fixed by the monitor count at start-up. All later loops and
            // indexes use this array.
            int moAnzahl = SystemInformation.MonitorCount; // Gibt den Anzahl der angeschlossenen Monitore aus
            hMHintergrundbild = new HMHintergrundbild[moAnzahl];


            bool sf;
            string resolution;
            string showViewSize;


            Screen[] screen = Screen.AllScreens;


            // CreateGraphics needs a window handle, so this call makes WinForms create the form's
            // handle now. The Graphics object itself is released at once.
            CreateGraphics().Dispose();
            // Fills the four size combos before the loop below sets their text, so a stored size
            // can match a list entry.
            SetShowViewSize();

            // Runs once per screen. Only indexes 0 to 3 have size controls, so a fifth or later
            // screen gets a monitor object but no entry in the switch.
            for (int i = 0; i < moAnzahl; i++)
            {
                // Entries are the numbers 1 to n. The selected index, 0 to n-1, is what indexes
                // the array.
                if (!blind)
                    cb_ScreenNumber.Items.Add(i + 1); // Setzt für die ScreenNummer Bildanzahl gerecht Einträge
                Rectangle r = System.Windows.Forms.Screen.AllScreens[i].Bounds;
                // Each monitor object receives its screen bounds, its index, the shared parameter
                // object and the screen's device name.
                hMHintergrundbild[i] = new HMHintergrundbild(r, i, xMLParameter, screen[i].DeviceName, true, logs); // Erstellt für jedes angeschlossene Monitor ein Hintergrundbild
                sf = hMHintergrundbild[i].GetScalingFree(); // ScalingFree?
                // The label text is built from the monitor's reported screen size; for example,
                // 1920 by 1080 gives "1920 x 1080".
                resolution = hMHintergrundbild[i].GetScreen().Width.ToString().Trim() + " x " + hMHintergrundbild[i].GetScreen().Height.ToString().Trim();
                showViewSize = hMHintergrundbild[i].GetShowViewSize();
                switch (i)
                {
                    case 0:
                        // With free scaling the combo is editable, so any percentage can be typed;
                        // otherwise only listed sizes can be chosen.
                        cob_ShowViewSize_01.DropDownStyle = sf == true ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList; // Steht ScalingFree auf true, ist das ein DropDown, sonst ist das ein DropDownList
                        cob_ShowViewSize_01.Text = showViewSize;
                        lbl_sizeScreenView_01.Text = resolution;
                        break;
                    case 1:
                        cob_ShowViewSize_02.DropDownStyle = sf == true ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;// Steht ScalingFree auf true, ist das ein DropDown, sonst ist das ein DropDownList
                        cob_ShowViewSize_02.Text = showViewSize;                        
                        lbl_sizeScreenView_02.Text = resolution;
                        break;
                    case 2:
                        cob_ShowViewSize_03.DropDownStyle = sf == true ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;// Steht ScalingFree auf true, ist das ein DropDown, sonst ist das ein DropDownList
                        cob_ShowViewSize_03.Text = showViewSize;
                        lbl_sizeScreenView_03.Text = resolution;
                        break;
                    case 3:
                        cob_ShowViewSize_04.DropDownStyle = sf == true ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;// Steht ScalingFree auf true, ist das ein DropDown, sonst ist das ein DropDownList
                        cob_ShowViewSize_04.Text = showViewSize;
                        lbl_sizeScreenView_04.Text = resolution;
                        break;
                }
            }

            // Created after the loop because it takes the finished array.
            wp = new Wallpaper(_logs, hMHintergrundbild); // Erstellt das Wallpaperobjekt
         

            if (!blind)
                {
                    // Selects the 100% entry in all four combos and disables the groups of absent
                    // monitors. SetWindowoSizeShow then overwrites each present monitor's combo
                    // with its stored size.
                    SetViewWindowSize(moAnzahl);
                    SetWindowoSizeShow();
                    xMLParameter.SetRootPoint("Parameter");
                    // Read before AlleBilderNichtGleich below, which writes the same value
                    // straight back.
                    bool alleBilderNichtGleich = (bool)xMLParameter.XMLParameterReader("AlleBilderNichtGleich", false); // Gibt dann das true zurück

                    tsbActivStart.Checked = (bool)xMLParameter.XMLParameterReader("AutoStart", false);
                    // Reflects whether the scheduled task currently exists in the system, not a
                    // value from the parameter file.
                    tsbService.Checked = ActivTaskSchedul();
                    tssl_Path.Text = xMLParameter.GetImagePath();
                    ZeichenProZeileFuellen(); // Für die zeichenproZeile werden Werte gesetzt
                    cb_ZeichenProZeile.Text = "60"; // Dieser wert wird für das ScreenPos 0 gesetzt
                    // Index 4 selects the fifth entry, which TimerViewTick reads as seconds when a
                    // preview runs.
                    cbPreview.SelectedIndex = 4; // wird Preview gesetzt, 20 sec.

                    // Adds 0, 5, ..., 250, which is 51 entries; 255 itself is never reached.
                    for (int i = 0; i < 255; i += 5)
                    {
                        cob_Transparent.Items.Add(i);
                    }
                    cob_Transparent.Text = "0";

                    // Sets the check box and the screen selection. Its direct call into the
                    // selection handler does nothing yet, because boot is still true.
                    AlleBilderNichtGleich(alleBilderNichtGleich); // HMHintergrundbilder werden auf gleich oder andere gesetzt

                    // Loads monitor 1's values into the controls and sets
                    // cb_ScreenNumber.SelectedIndex to 0. The next three lines rely on that index.
                    GetSetzteAlleWerte(0); // Es werden alle Werte vom aktuellen Monitor angezeigt
                    TextAusrichten(hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetAusrichten()); // Als erstes wird der ausgewählte Monitor angezeigt
                    ButtonNextEnabled(hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsTextFest().Equals("")); // Sind die Buttons eingeschaltet oder nicht?
                    SetImageOptic(hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetImagePosView()); // Wert der Imageausrichtung (gestreckt, nebeneinander, Zentriert)
                    // From here on, change events act on the monitor objects. The preview call
                    // that follows is the first that actually draws, since
                    // GetHintergrundbildMitLosung also checks boot.
                    boot = false;

                    GetHintergrundbildMitLosung(); // Das Hintergrundbild wird geladen
               
                    tssl_ImageSize.Text = "";
                }
        }

        /// <summary>
        /// Setzt alle Werte vom ausgewählten Monitor
        /// </summary>
        /// <param name="pos"></param>
        private void GetSetzteAlleWerte(int pos)
        {
            // Keeps the field and the combo in step, because other handlers read one or the other.
            v_iSelectImage = pos; // int    
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so this does
            // not loop back into cb_ScreenNumber_SelectionChangeCommitted.
            cb_ScreenNumber.SelectedIndex = v_iSelectImage; // ScreenNumber wird gesetzt
            // The largest start point the text may use on this monitor's image sets the range of
            // both trackbars.
            Point p = hMHintergrundbild[v_iSelectImage].GetMaximalBildGroesseFuerLosungstext();
            tbi_Horizontal.Maximum = p.X; // X des Bildes
            tbi_Vertical.Maximum = p.Y; // Y des Bildes
            tbi_Horizontal.Minimum = 0;
            tbi_Vertical.Minimum = 0;
            tsm_jahreswechselBeruecksichtigen.Checked = hMHintergrundbild[v_iSelectImage].GetJahresWechselBeruecksichtigen(); // Gibt das True zurück, wenn true

            Point ploslp = hMHintergrundbild[v_iSelectImage].GetPosFromStartPoint();
            // A stored X beyond the new maximum leaves the trackbar value as it was.
            if (tbi_Horizontal.Maximum >= ploslp.X)
            {
                tbi_Horizontal.Value = ploslp.X;
            }
            // Converts the stored top-based Y into the inverted trackbar value, clamped at 0. With
            // a maximum of 400, Y 100 gives 300; Y 500 would give -100 and becomes 0.
            int y = tbi_Vertical.Maximum - ploslp.Y < 0 ? 0 : tbi_Vertical.Maximum - ploslp.Y;
            // Only a negative stored Y can make y exceed the maximum; in that case the value is
            // left unchanged.
            if (tbi_Vertical.Maximum >= y)
            {
                tbi_Vertical.Value = y;
            }

            ShowScrollbar();
            // The offsets are written into the combos as text. When the text matches a list entry,
            // this can raise Image_Refresh_SelectedIndexChanged, which stores the same offsets
            // again and redraws.
            Point pSchatten = hMHintergrundbild[v_iSelectImage].GetPosFromStartPointShade();
            cb_Waggerecht.Text = pSchatten.X.ToString();
            cb_Senkrecht.Text = pSchatten.Y.ToString();

            tsb_NurMittig.Checked = hMHintergrundbild[v_iSelectImage].GetNurMittig(); // Wird der Wert auf true gesetzt, ist der Losungstext genau in der Mitte.

            // SetFelderEnabled below keeps the horizontal trackbar disabled while NurMittig is
            // checked, because that mode fixes the X position.
            if (tsb_NurMittig.Checked) // ist der Losungstext in der Mitte, wird das tbi_Horizontal auf false gesetzt
            {
                tbi_Horizontal.Enabled = false;
            }

            tsb_LosungstextZentriert.Checked = hMHintergrundbild[v_iSelectImage].GetLosungstextMittigSetzen();

            // ZeileProZeile
            cb_ZeichenProZeile.Text = hMHintergrundbild[v_iSelectImage].GetCharOfLine();
            // Alle Felder müssen entweder eingeschaltet oder Ausgeschaltet sein
            // Losungstext müssen auch anders gesetzt werden, das rtbLosungsext muss ausgeschaltet sein
            SetFelderEnabled(tsb_LosungstextZentriert.Checked);
            // When the text is not fully centred, the alignment buttons follow NurMittig instead.
            // Centred-only mode forces centre alignment, so they are switched off.
            if (!tsb_LosungstextZentriert.Checked)
            {
                SetFontFelderEnabled(!tsb_NurMittig.Checked);
            }

            // The interval box is usable only while picture change is on for this monitor.
            tsmi_ChangePictureActive.Checked = hMHintergrundbild[v_iSelectImage].GetBildwechselBeruecksichtigen();
            cb_ChangePictureTime.Enabled = hMHintergrundbild[v_iSelectImage].GetBildwechselBeruecksichtigen();
            cb_ChangePictureTime.Text = hMHintergrundbild[v_iSelectImage].GetBildwechselInMinuten().ToString();
          
            cob_Transparent.Text = hMHintergrundbild[v_iSelectImage].GetTransparent().ToString();
            // The folder item is checked when a folder is stored for this monitor, and the image
            // item when an image name is stored.
            tsm_bilderpathAuswaehlen.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetOrderFromImage().Equals("") ? false : true; // wird die Orderpath abgefragt und gibt true oder false zurück
            tsm_imageOpen.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetHintergrundbildName().Equals("") ? false : true;
            tsm_NurSchriftHintergrundSchatten.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetShadeOnlyText();
            stm_ScalingFree.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetScalingFree();
        }

        /// <summary>
        /// Zeigt die Scroll Ya und X Position dem User an
        /// </summary>
        private void ShowScrollbar()
        {
            // Horizontal shows value / maximum. Vertical shows the un-inverted Y, so value 300
            // with maximum 400 reads "100 / 400".
            l_X.Text = tbi_Horizontal.Value.ToString() + " / " + tbi_Horizontal.Maximum.ToString();
            l_Y.Text = (tbi_Vertical.Maximum - tbi_Vertical.Value).ToString() + " / " + tbi_Vertical.Maximum.ToString();
        }

        /// <summary>
        /// Setzt Werte für Zeilen pro Zeichen zwischen 40 und 100 
        /// </summary>
        private void ZeichenProZeileFuellen()
        {
            // Adds 40 through 99, 60 entries in all; 100 itself is not added.
            for (int i = 40; i < 100; i++)
            {
                cb_ZeichenProZeile.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Setzt den Hintergrundbild, indem alles neu gehohlt wird. Z.b., wenn sich Losungstext oder Datum ändert,
        /// wird hier dann die Vorschau aktualisiert
        /// </summary>
        private void SetImage()
        {
            // Only forwards to the redraw, which reads all positions and offsets from the
            // controls.
            GetHintergrundbildMitLosung();
        }

        /// <summary>
        /// Loads one chosen file into every monitor and shows the selected monitor's text. It also
        /// stores the file path in the parameters and gives a single message if any monitor reports
        /// a year change.
        /// </summary>
        private void LosungsTextFuerAlleLaden(object sender, EventArgs e)
        {
            ofdImage.InitialDirectory = Application.StartupPath; // Startpath   
            ofdImage.FileName = "";
            ofdImage.Filter = "Losungsdatei (*.xml)|*.xml"; // Filter
            ofdImage.FilterIndex = 2; // Ist das zweite Element
            ofdImage.RestoreDirectory = true; // Verzeichnis wird wiederhergestellt
           
            if (ofdImage.ShowDialog() == DialogResult.OK)
            {
                bool backJh = false;
                // Loops over the combo's entries, which match the monitor array in length whenever
                // the editor is shown.
                for (int i = 0; i < cb_ScreenNumber.Items.Count; i++)
                {
                    // The third argument is true here and false in LosungsTextLaden, which loads
                    // into the selected monitor only. The year-change menu state is passed along.
                    bool jh = hMHintergrundbild[i].SetLosungsDatei(ofdImage.FileName, tsm_jahreswechselBeruecksichtigen.Checked, true); // Damit wird die Losungsdatei geladen
                    hMHintergrundbild[i].GetLosungsDateiEinlesen();
                    hMHintergrundbild[i].SetLosungsTextNow(); // Losungstext kann direkt neu gesetzt werden
                    // Stays true once any monitor has returned true, so one change on any screen
                    // is enough for the message.
                    if (!backJh)
                    {
                        backJh = jh;
                    }
                }

                // This assignment raises rtbLosung_TextChanged, which writes the same text back
                // into the monitor and redraws before the explicit redraw on the next line.
                rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText();
                GetHintergrundbildMitLosung(); // Hintergrundbild wird Momentan geholt, passend neu gemacht.

                xMLParameter.SetRootPoint("Parameter");
                // Only this all-monitor load stores the file path; the single-monitor load leaves
                // the stored path untouched.
                xMLParameter.XMLParameterWriter("LosungsTextPath", ofdImage.FileName);

                if (backJh)
                {
                    MessageBox.Show("Es wurde ein Jahreswechsel vorgenommen", "Jahreswechsel", MessageBoxButtons.OK);
                }
            }

        }

        /// <summary>
        /// Uses the same dialog setup as LosungsTextFuerAlleLaden but applies the file to the
        /// selected monitor only and shows the year-change message only for that monitor.
        /// </summary>
        private void LosungsTextLaden(object sender, EventArgs e)
        {
            ofdImage.InitialDirectory = Application.StartupPath; // Startpath   
            ofdImage.FileName = "";
            ofdImage.Filter = "Losungsdatei (*.xml)|*.xml"; // Filter
            ofdImage.FilterIndex = 2; // Ist das zweite Element
            ofdImage.RestoreDirectory = true; // Verzeichnis wird wiederhergestellt
         
            if (ofdImage.ShowDialog() == DialogResult.OK)
            {

                // Returns true when loading changed the year; the message below depends on it.
                bool backJh = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsDatei(ofdImage.FileName, tsm_jahreswechselBeruecksichtigen.Checked, false); // Damit wird die Losungsdatei geladen
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsDateiEinlesen();

                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextNow(); // Losungstext kann direkt neu gesetzt werden
                rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText();
                GetHintergrundbildMitLosung(); // Hintergrundbild wird Momentan geholt, passend neu gemacht.

                if (backJh)
                {
                    MessageBox.Show("Es wurde ein Jahreswechsel vorgenommen", "Jahreswechsel", MessageBoxButtons.OK);
                }

            }
        }

        #region Ausrichten des Losungstextes

        /// <summary>
        /// Alignment codes are 0 for left, 1 for centre and 2 for right. The same code is stored on
        /// the monitor and read back through GetAusrichten.
        /// </summary>
        private void tsbTextLinksBuendig_Click(object sender, EventArgs e)
        {
            TextAusrichten(0);
            GetHintergrundbildMitLosung();
        }

        private void tsbTextZentriert_Click(object sender, EventArgs e)
        {
            TextAusrichten(1);
            GetHintergrundbildMitLosung();
        }

        private void tsbTextRechtsBuendig_Click(object sender, EventArgs e)
        {
            TextAusrichten(2);
            GetHintergrundbildMitLosung();
        }

        /// <summary>
        /// Rebuilds the text box with the chosen alignment and stores the code on the selected
        /// monitor. Any code other than 1 or 2 means left.
        /// </summary>
        private void TextAusrichten(int pos)
        {
            // Set before Clear so that the TextChanged events from clearing and refilling the box
            // do not overwrite the monitor's text. The preview is still redrawn by those events.
            this.ausichtung = true;
            string str = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText(); // Der Losungstext wird als String vorgehalten

            // Clearing first makes the alignment set next apply to the whole text written back
            // afterwards.
            rtbLosung.Clear(); // Der Text wird aus der RtboLosung gelöscht
            switch (pos)
            {
                case 1:
                    rtbLosung.SelectionAlignment = HorizontalAlignment.Center; // mittig wird eingestellt
                    break;
                case 2:
                    rtbLosung.SelectionAlignment = HorizontalAlignment.Right; // Rechtsbündig wird eingestellt
                    break;
                default:
                    rtbLosung.SelectionAlignment = HorizontalAlignment.Left; // Linksbündig wird eingestellt
                    break;
            }

            rtbLosung.Text = str; // Losungstext wird wieder zurück geschrieben, somit wird der Text dann ausgerichtet.      
            this.ausichtung = false;
            // Stored after the flag is cleared; the box already shows the new alignment at this
            // point.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetAusrichten(pos);

        }

        #endregion



        /// <summary>
        /// Programm wird beendet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_Beenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        #region RealeDatum

        private void cb_ZeichenProZeile_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during construction, where the constructor sets the text itself.
            if (!boot)
            {
                try
                {
                    // int.Parse throws on a non-numeric entry before anything is stored, and the
                    // catch below then leaves every value as it was.
                    hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetCharOfLine(int.Parse(cb_ZeichenProZeile.Text));
                    // Only the Clear is shielded. The Text assignment after it raises TextChanged
                    // with the flag off, so the text is written back to the monitor and the
                    // preview is redrawn.
                    ausichtung = true;
                    rtbLosung.Clear();
                    ausichtung = false;
                    rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText();
                    // Reloads all controls from the monitor object after the new width has been
                    // stored.
                    GetSetzteAlleWerte(v_iSelectImage);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Deaktiviert und aktiviert auf das heutige Domtum in der Zeile vor der Vorschau
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbDefinite_Click(object sender, EventArgs e)
        {
            // An empty frozen text means the text follows the selected date; a non-empty one keeps
            // the shown text whatever the date.
            if (hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsTextFest().Equals(""))
            {            
                // Freezes whatever the box shows at this moment, including manual edits.
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextFest(rtbLosung.Text); // Losungstext einfrieren
                ButtonNextEnabled(true);            
            }
            else
            {              
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextFest(""); // Es wird auf an gesetzt, somit wird der heutige Losungstext angezeigt
                ButtonNextEnabled(false);
            }
            // Also resets the day buttons from the frozen text: they end up enabled only while
            // nothing is frozen.
            GetHintergrundbildMitLosung(); // Hintergrundbild wird mit dem entsprechenden Losungstext gezeichnet
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex); // Werte werden für Screenummer angezeigt
        }

        /// <summary>
        /// Button wird bei Bedaft auf der GUI angeschaltet
        /// </summary>
        /// <param name="edit"></param>
        private void ButtonNextEnabled(bool edit)
        {
            // When edit is true, the five day buttons are enabled; the caption change shows the
            // same state on pbDefinite.
            pbDefinite.Text = edit ? "( X )" : "(X)"; // Wenn edit nicht übereinstimmt, wird dem pbDefinite, die Textelemente wird verändert
            pb_PPriv.Enabled = edit;
            pb_Priv.Enabled = edit;
            pb_Now.Enabled = edit;
            pb_Next.Enabled = edit;
            pb_NNext.Enabled = edit;
        }
        
        /// <summary>
        /// Der heutige Losungstext Button wird aktiviert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Now_Click(object sender, EventArgs e)
        {
            // Moves the monitor back to today's text. Writing it into the box raises TextChanged,
            // which stores it and redraws before the controls are reloaded.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextNow();
            rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText(); // Der Losungstext wird in das Textfeld geschrieben
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex); // Es werden die Werte neu geholt, für den gewählten Hintergrundbild
        }

        /// <summary>
        /// Der Losungstext vom letztenMonat wird angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_PPriv_Click(object sender, EventArgs e)
        {
            // Steps one month back. These buttons can only be pressed while no text is frozen,
            // because the redraw disables them otherwise.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextPreviousMonth();
            rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText(); // Der Losungstext wird in das Textfeld geschrieben
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex); // Es werden die Werte neu geholt, für den gewählten Hintergrundbild
        }

        /// <summary>
        /// Der Losungstext vom letztenTag wird angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Priv_Click(object sender, EventArgs e)
        {       
            // Steps one day back; the text is then read back and shown like the other date
            // buttons.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextPreviousDay();          
            rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText(); // Der Losungstext wird in das Textfeld geschrieben
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex); // Es werden die Werte neu geholt, für den gewählten Hintergrundbild
        }

        /// <summary>
        /// Der Losungstext für den NächstenTag wird angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_Next_Click(object sender, EventArgs e)
        {
            // Steps one day forward, with the same read-back and reload as the other date buttons.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextNextDay();
            rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText(); // Der Losungstext wird in das Textfeld geschrieben
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex); // Es werden die Werte neu geholt, für den gewählten Hintergrundbild
        }

        /// <summary>
        /// Der Losungstext für den nächsten Monat wird angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pb_NNext_Click(object sender, EventArgs e)
        {
            // Steps one month forward, with the same read-back and reload as the other date
            // buttons.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextNextMonth();
            rtbLosung.Text = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsText(); // Der Losungstext wird in das Textfeld geschrieben
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex); // Es werden die Werte neu geholt, für den gewählten Hintergrundbild
        }

        /// <summary>
        /// Sets a text directly on the selected monitor, shows it and reloads all controls.
        /// </summary>
        private void SetNewLosungsText(string str)
        {
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsText(str);
            rtbLosung.Text = str;
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex);
        }

        #endregion



        /// <summary>
        /// Wenn in die RTB der Täglolososung was eingetragen wird, wird automatisch vor der Tageslosung ein Nichtermittelbar Button angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rtbLosung_TextChanged(object sender, EventArgs e)
        {
            if (!boot) 
            // Wird der Text in RTB verändert, muss sichergestellt werden, dass der Losungstext genauso gesetzt wird.
            {
                // Skipped during the form's own rewrites flagged by ausichtung; the redraw below
                // still runs in that case.
                if (!ausichtung)
                {
                    if (!hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsTextFest().Equals("")) // Ist der Eintrag in der Losungstext ungleich "", wird der Losungstext eingefroren
                    {
                        hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsTextFest(rtbLosung.Text);
                    }
                    else//wenn er denn nicht gleich ist, werden die Button angezeigt.
                    {
                        // Without a frozen text, the edit becomes the monitor's current text, so
                        // typing and the preview stay in step.
                        hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungsText(rtbLosung.Text);
                    }
                }
                GetHintergrundbildMitLosung();
            }
        }

        private void tsbPictureLoad_Click(object sender, EventArgs e)
        {
            ofdImage.InitialDirectory = Application.StartupPath; // Startpath   
            ofdImage.FileName = "";
            // Offers BMP, JPEG and all files; FilterIndex is 1-based, so 2 preselects JPEG.
            ofdImage.Filter = "BMP (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|Alle (*.*)|*.*"; // Filter
            ofdImage.FilterIndex = 2; // Ist das zweite Element
            ofdImage.RestoreDirectory = true; // Verzeichnis wird wiederhergestellt

            if (ofdImage.ShowDialog() == DialogResult.OK)
            {
               
                // A false return shows the message and leaves the preview and the menu checks
                // unchanged.
                if (!hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetHintergrundbild(ofdImage.FileName))
                {
                    MessageBox.Show("Es konnte das Hintergrundbild nicht gespeichert werden."); // Es muss gemeldet werden, warum dieser nicht gespeichert werden konnte
                }
                else 
                {

                    GetHintergrundbildMitLosung(); // Das Hintergrundbild wird nun mit dem neunen Bild angezeigt        


                    // Both checks are refreshed from the monitor after the new image has been set.
                    tsm_bilderpathAuswaehlen.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetOrderFromImage().Equals("") ? false : true;
                    tsm_imageOpen.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetHintergrundbildName().Equals("") ? false : true;

                }
            }
        }

        #region Schriftarten holen

        /// <summary>
        /// Setzt Schrift der Überschrift
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCaptionText_Click(object sender, EventArgs e)
        {
            // true selects the caption; SetFonts uses the same flag for reading and writing font
            // and colour.
            SetFonts(true); // Überschritt wird TRUE übergeben
        }

        /// <summary>
        /// Setzt Schrift der Losungstext
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextFont_Click(object sender, EventArgs e)
        {
            SetFonts(false); // Losungstext wird False übergeben
        }

        /// <summary>
        /// Schriftart der Überschrift oder Tageslosungstext wird hier gesetzt,
        /// auch die Farbe.
        /// </summary>
        /// <param name="caption"></param>
        private void SetFonts(bool caption)
        {
            // The dialog starts from the monitor's current font and colour for either the caption
            // or the text.
            FontDialog fd = new FontDialog();
            fd.ShowColor = true;
            fd.ShowApply = true;
            fd.Color = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetTextFarbe(caption);
            fd.Font = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetFontCaption(caption);
            fd.ScriptsOnly = true;
            fd.ShowApply = false;
            // If the dialog, the font update or the redraw throws, the message is shown and this
            // method calls itself to open the dialog again. This repeats until a font is accepted
            // or the dialog is cancelled.
            try
            {
                if (fd.ShowDialog() == DialogResult.OK) // Wird die Einstellung bestätigt, wird übernommen
                {
                    hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetFonts(fd.Font, fd.Color, caption);
                    GetHintergrundbildMitLosung(); // Hintergrundbild wird neu gesetzt
                    GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex);
                }
            }
            catch (Exception ee)
            {
                MessageBox.Show(ee.Message + " Bitte wählen Sie eine andere Schriftart aus", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Information);
                SetFonts(caption); // Bei falscher Einstellung wird der Fontdialog erneut gestartet
            }
        }
        #endregion



        #region Hintergrundfarben

        /// <summary>
        /// FarbDialog wird über die Button aufgerufen für die Überschrift
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbCaptionBackColor_Click(object sender, EventArgs e)
        {
            // true again means the caption, false the text.
            SetBackColor(true);
        }

        /// <summary>
        /// FarbDialog wird über die Button aufgerufen für die Losungstext
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbTextBackColor_Click(object sender, EventArgs e)
        {
            SetBackColor(false);
        }

        /// <summary>
        /// Methode zum Aufrufen des ColorDialogs
        /// </summary>
        /// <param name="caption"></param>
        private void SetBackColor(bool caption)
        {            
            // The dialog starts from the monitor's current shade colour for the caption or the
            // text. Cancelling changes nothing and skips the redraw.
            ColorDialog fbd = new ColorDialog();
            fbd.AllowFullOpen = true;
            fbd.Color = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetBackColorShade(caption);
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetBackColor(fbd.Color, caption); // Hintergrundfarbe wird gesetzt
                GetHintergrundbildMitLosung();
            }
        }

        #endregion

        /// <summary>
        /// Setzt das Bild gestreckt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gestreckt_Click(object sender, EventArgs e)
        {
            // Image layout codes are 1 for stretched, 2 for side by side and 3 for centred.
            // SetImageOptic treats any other code as centred.
            BildNeuSetzenNachAusrichtung(1);
            SetImageOptic(1);
        }

        /// <summary>
        /// Ausrichtung des Bildes wird auf nebeneinander gesetzt, ist das OS > Wind7, wird nur gestreckt angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nebeneinader_Click(object sender, EventArgs e)
        {
            BildNeuSetzenNachAusrichtung(2);
            SetImageOptic(2);
        }


        /// <summary>
        /// Ausrichtung des Bildes wird auf Zentriert gesetzt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void zentriert_Click(object sender, EventArgs e)
        {
            BildNeuSetzenNachAusrichtung(3);
            SetImageOptic(3);
        }

        /// <summary>
        /// Je nach Pos bekommt des Image ein Häkchen. Geschrieben ist das Bild dann nicht.
        /// Das wird erst im Kontext Menü gemacht.
        /// </summary>
        /// <param name="pos"></param>
        private void SetImageOptic(int pos)
        {
            // All three are cleared first, so exactly one item ends up checked.
            gestreckt.Checked = false;
            nebeneinader.Checked = false;
            zentriert.Checked = false;

            switch(pos)
            {
                case 1:
                    gestreckt.Checked = true;
                    break;
                case 2:
                    nebeneinader.Checked = true;
                    break;
                default:
                    zentriert.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Setzt das Hintergrundbild im Fenster neu. Dies wird benötigt, da man im Optionsfeld die Bilder setzen kann.
        /// </summary>
        /// <param name="bildAusrichtung"></param>
        private void BildNeuSetzenNachAusrichtung(int bildAusrichtung)
        {           
            // Stores the layout on the selected monitor only; the other monitors keep theirs.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetImagePosView(bildAusrichtung);
            GetHintergrundbildMitLosung(); // Nachdem es gesetzt ist, wird das Hintergrundbild wieder geholt und neu gesetzt
        }


        /// <summary>
        /// Unlike SetBackColor, this dialog always opens at black, and the result goes to
        /// SetBackColorPicture instead of SetBackColor.
        /// </summary>
        private void pbBackColor_Click(object sender, EventArgs e)
        {
            ColorDialog fbd = new ColorDialog();
            fbd.AllowFullOpen = true;
            fbd.Color = Color.Black;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetBackColorPicture(fbd.Color);
                GetHintergrundbildMitLosung();
            }
        }



        /// <summary>
        /// Wird die Scrollbar bewegt, wird das Bild mit dem Losungstext neu gesetzt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbi_Vertical_Scroll(object sender, EventArgs e)
        {
            // While the thumb is dragged, only the labels and the preview change; the position is
            // stored on MouseUp.
            ShowScrollbar();
            GetHintergrundbildMitLosung();
        }

        /// <summary>
        /// Wird die Scrollbar bewegt, wird das Bild mit dem Losungstext neu gesetzt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tbi_Horizontal_Scroll(object sender, EventArgs e)
        {
            // Same as the vertical trackbar: the preview follows the thumb, and the position is
            // stored on MouseUp.
            ShowScrollbar();
            GetHintergrundbildMitLosung();
        }
        
        /// <summary>
        /// Holt das Image mit allen "Nenssesären und zeigt es im Fenster an
        /// </summary>
        private void GetHintergrundbildMitLosung()
        {
            // Positions are read straight from the trackbars here, so the preview follows a drag
            // before SetLosungsTextPositionen_MouseUp stores them on the monitor.
            if (!boot)
            {
                // The vertical value is turned back into a top-based position by subtracting it
                // from the maximum. The shade offsets come from editable combo boxes, so a
                // non-numeric entry counts as 0 (see Schatten).
                i_HMLImage.Image = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetHintergrundbildMitLosung(tbi_Horizontal.Value, tbi_Vertical.Maximum - tbi_Vertical.Value, 
                                                                            Schatten(cb_Waggerecht.Text), Schatten(cb_Senkrecht.Text));

                ButtonNextEnabled(hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetLosungsTextFest().Equals("")); // ist gleich True, wenn pruefeLosungstextFest.Equals("") stimmt

                // The image menu check follows whether the monitor has a stored image name.
                tsm_imageOpen.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetHintergrundbildName().Equals("") ? false : true;
            }
        }
        
        /// <summary>
        /// Versatz des Schattens aus einem editierbaren Feld; ein Text, der keine ganze Zahl ist,
        /// zählt als 0.
        /// </summary>
        private static int Schatten(string text)
        {
            int versatz;
            // For example, "5" gives 5, "-3" gives -3, and "" or "abc" gives 0.
            return int.TryParse(text, out versatz) ? versatz : 0;
        }

        /// <summary>
        /// WErden die Scrollbars losgelassen, wird die Vorschau neu gezeichnet.
        /// Damit der Dauer anstieg, werden erst die neuen Positionen auf dem HMHintergrundbild 
        /// gesetzt und dann wird das Bild neu geholt. So muss die prüfemitRahmen nur einmal durchlaufen werden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetLosungsTextPositionen_MouseUp(object sender, MouseEventArgs e)
        {
            // Stores the text position and both shade offsets together, then reloads all controls,
            // which sets the trackbars back from the stored values.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetPosFromStartPoint(tbi_Horizontal.Value, tbi_Vertical.Maximum - tbi_Vertical.Value,
                                                        Schatten(cb_Waggerecht.Text), Schatten(cb_Senkrecht.Text));
            GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex);
        }

        /// <summary>
        /// Schließt die GUI, danach wird aussgesagt, ob die Daten gespeichert werden sollen oder nicht    
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbUebernahme_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Wird eine andere Monitorposition ausgewählt, werden alle Werte für diesen Monitor entsprechen geholt und angezeigt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_ScreenNumber_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Raised only by a user selection and by the direct call from AlleBilderNichtGleich.
            // During construction, boot blocks it.
            if (!boot)
            {
                v_iSelectImage = cb_ScreenNumber.SelectedIndex; // Setzt die Zahl als Int für den ausgewählten Monitor
                // Alignment is rebuilt first, because TextAusrichten reads the text of the newly
                // selected monitor from the combo's index.
                TextAusrichten(hMHintergrundbild[v_iSelectImage].GetAusrichten());
                GetSetzteAlleWerte(v_iSelectImage); // Holt alle Werte der entsprechenden Monitorposition
                GetHintergrundbildMitLosung(); // Hintergrundbild wird erneut gezeichnet
                // Writes the text again after the redraw. This raises TextChanged, which stores
                // the text back and redraws once more.
                rtbLosung.Text = hMHintergrundbild[v_iSelectImage].GetLosungsText();

                // Shows the maximal image size of the selected monitor, for example "Bildgröße:
                // 1920x1080".
                tssl_ImageSize.Text = "Bildgröße: " + hMHintergrundbild[v_iSelectImage].GetMaximalBildGroesse().X.ToString() + "x" + hMHintergrundbild[v_iSelectImage].GetMaximalBildGroesse().Y.ToString(); ;
            }
        }

        /// <summary>
        /// Werden Werte Verändert, wird die Vorschau aktualisiert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Image_Refresh_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!boot)
            {
                // Uses v_iSelectImage rather than the combo's index; both name the same monitor
                // once a selection has been made.
                hMHintergrundbild[v_iSelectImage].SetPosFromStartPointShade(Schatten(cb_Waggerecht.Text), Schatten(cb_Senkrecht.Text));
                GetHintergrundbildMitLosung();
            }
        }

        /// <summary>
        /// Wird Eingestellt, dass alle Bilder gleich aussehen, ist das der Fall, dann kann der Monitor nicht mehr gewählt werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void AlleBilderNichtGleich_CheckedChanged(object sender, EventArgs e)
        {
            if (cb_AlleBilderNichtGleich.Checked)
            {
                AlleBilderNichtGleich(true);
            }
            else
            {  
                AlleBilderNichtGleich(false);
            }
        }

        /// <summary>
        /// Stores the flag, syncs the check box, locks or frees the screen choice and then always
        /// jumps to the first monitor.
        /// </summary>
        private void AlleBilderNichtGleich(bool alleGleich)
        {
            xMLParameter.SetRootPoint("Parameter");
            xMLParameter.XMLParameterWriter("AlleBilderNichtGleich", alleGleich); // Damit wird in die INI das true geschrieben    
            // Setting Checked raises CheckedChanged only when the value changes. The handler then
            // calls this method once more with the same value, and that second run stops because
            // the box no longer changes.
            cb_AlleBilderNichtGleich.Checked = alleGleich;
            cb_ScreenNumber.Enabled = alleGleich;
            // Index 0 is selected whatever monitor was shown before, even when selection stays
            // free.
            cb_ScreenNumber.SelectedIndex = 0;
            // Called directly because setting SelectedIndex in code does not raise
            // SelectionChangeCommitted. Null arguments are enough, since the handler reads neither
            // one.
            cb_ScreenNumber_SelectionChangeCommitted(null, null); // Er muss den Monitor 1 noch auswählen.
        }

        /// <summary>
        /// Infofenster wird hier geöffnet
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmiInfo_Click(object sender, EventArgs e)
        {
            AboutPelriMex ahl = new AboutPelriMex();
            ahl.ShowDialog();
        }

        /// <summary>
        /// Werden Losungstexte zentriert dargestellt?
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region LosungsTextZentriert
        private void tsb_LosungstextZentriert_Click(object sender, EventArgs e)
        {
            // The button has no automatic check toggling, so its state is flipped here.
            if (!tsb_LosungstextZentriert.Checked)
            {
                tsb_LosungstextZentriert.Checked = true;
            }
            else
            {
                tsb_LosungstextZentriert.Checked = false;
            }
            SetFelderEnabled(tsb_LosungstextZentriert.Checked); // Damit werden alle anderen Felder der Losungstexteinstellungen ausgeschaltet.

            // Stored before the reload below, so GetSetzteAlleWerte reads the new state back.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetLosungstextMittigSetzen(tsb_LosungstextZentriert.Checked);
            // Once centred, the trackbars show the centre position computed by the monitor object.
            // Vertical is inverted here as elsewhere (Maximum minus Y).
            if (tsb_LosungstextZentriert.Checked)
            {                
                GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex);
                tbi_Horizontal.Value = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetPosFromStartPoint().X;
                tbi_Vertical.Value = tbi_Vertical.Maximum - hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetPosFromStartPoint().Y;               
                GetHintergrundbildMitLosung(); // Damit der LosungstextZentriert auch dargestellt wird.
            }
        }

        /// <summary>
        /// Wird auf true gesetzt, und LosungstextZentriert auf
        /// true eingestellt, werden alle Felder ausgeschaltet 
        /// die Sich auf Auswahl in einem Bereich beziehen.
        /// </summary>
        /// <param name="enable"></param>
        private void SetFelderEnabled(bool enable)
        {
            // set is the inverse of enable: true means the text is fully centred, so the trackbars
            // receive false.
            bool set = enable == true ? false : true;
            tbi_Horizontal.Enabled = set;
            tbi_Vertical.Enabled = set;

            // Clears only the button; the monitor's NurMittig value is not written here.
            if (!set) // WErden alle Felder ausgeschaltet, dann ist auch der bereich mittig - LosungstextZentriert negativ zu werten.
            {
                tsb_NurMittig.Checked = false;
            }

            // Centred-only mode keeps horizontal movement off even while the other fields are on.
            if (tsb_NurMittig.Checked)
                tbi_Horizontal.Enabled = false;
            
            // Felder auch ausschalten im Losungstext, egal Ausrichten, fonts und Farbe der Text
            SetFontFelderEnabled(set);
        }

        /// <summary>
        /// Covers only the three alignment buttons; the font and colour buttons keep their state.
        /// </summary>
        private void SetFontFelderEnabled(bool enable)
        {
            tsbTextLinksBuendig.Enabled = enable;
            tsbTextZentriert.Enabled = enable;
            tsbTextRechtsBuendig.Enabled = enable;
        }
        #endregion

        /// <summary>
        /// Zeigt die Bilder einzeln an, wobei man den jeweiligen Monitor auswählen kann,
        /// der angezeigt werden soll.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbView_Click(object sender, EventArgs e)
        {

            // Resets the counter before enabling the timer, so each preview runs for the full
            // chosen time even when an earlier one was still running.
            timerCounter = 0;
            wp.SetPreview(hMHintergrundbild, xMLParameter.GetImagePath()); // Zeigt einen Vorgeschaubild, bevor das Desktopwallpaper gesetzt wird an
            TimerView.Enabled = true;
        }

        /// <summary>
        /// Holt alle Zeit das Hintergrundbild, für die eingestellt Zeit.
        /// Nach der Zeit wird das Hintergrundbild wieder aktualisiert
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TimerViewTick(object sender, EventArgs e)
        {

            timerCounter++;
            // For example, with the chosen entry "20", the twentieth one-second tick matches, the
            // timer stops and GetPreview is called with the image path.
            if (timerCounter == Convert.ToInt32(cbPreview.Items[cbPreview.SelectedIndex].ToString()))
            {
                TimerView.Enabled = false; // wird auf false gesetzt
                wp.GetPreview(xMLParameter.GetImagePath()); // Wird die Zeit des TimerViews abgelaufen, wird das Hintergrundbild wieder richtig gesetzt                           
            }
        }


        /// <summary>
        /// Wenn ein Order ausgewählt wurde, wird im Order geblättert.
        /// So ist es möglich eine Diashow im Hintergrund zu generieren.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbImageFolder_Click(object sender, EventArgs e)
        {
            // After the dialog, the folder check follows whether a folder is now stored for the
            // selected monitor.
            GetOrderFromImages();
            tsm_bilderpathAuswaehlen.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetOrderFromImage().Equals("") ? false : true;
        }

        /// <summary>
        /// Setzt den Orderpath der Bilder, der als Diashow am Desktop erscheinen soll.
        /// </summary>
        private void GetOrderFromImages()
        {
            ImageList il = new ImageList();
            // The dialog opens with the monitor's stored folder, which may be empty.
            il.SetImageFolderList(hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetOrderFromImage()); // Der selektierte Path wird vom Hintergrund Angezeigt und im Imageliste Path angezeigt oder eben nicht.
            if (il.ShowDialog() == DialogResult.OK)
            {               
                // Only an OK result stores the chosen folder and redraws; cancelling changes
                // nothing.
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetOrderFromImage(il.GetImageFolderList());  // wird ein Orderpath ausgewählt, wird für den aktuellen Monitor der Pfad als String in das Objekt gesetzt
                GetHintergrundbildMitLosung(); // neuer Hinterrung mit Losung wird gesetzt bzw. Aktualisiert
            }
        }

        /// <summary>
        /// Setzt die Hintergrundfarbe des Losungstextes auf "Frei", also ohne Farbe,
        /// und zeichnet die Vorschau neu.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pbBackFree_Click(object sender, EventArgs e)
        {
            // Affects only the selected monitor and is followed by a redraw.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetBackColorFree();
            GetHintergrundbildMitLosung();
        }

        /// <summary>
        /// Beim Schließen wird abgefragt, ob die Einstellungen übernommen, verworfen oder nur angewendet werden sollen.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnClosing(CancelEventArgs e)
        {
            // With the editor shown, a dialog decides what happens. OK applies, saves and closes;
            // No discards the edits and closes; Retry applies and saves but keeps the window open.
            // Any other result keeps the window open without saving.
            if (!blind)
            {
                SaveByCloseDialog svd = new SaveByCloseDialog();
                DialogResult result = svd.ShowDialog();
                switch (result)
                {
                    case DialogResult.OK:
                        // The combined wallpaper is written as PelriMex.jpg in the configured
                        // image path.
                        wp.SetBackgroundImage(hMHintergrundbild, xMLParameter.GetImagePath() + "\\PelriMex.jpg"); // Nach dem Bild wird das BackgroundBild gesetzt.
                        // The wallpaper file is written first, and the parameters are saved after
                        // it.
                        SaveAllParameter();
                        xMLParameter.SetClearFile(); // Hier werden alle Unstimmigkeiten in der Datei geprüft                
                        break;
                    case DialogResult.No:  // Neueinlesen der Daten aus der INI             
                        xMLParameter.SetCancelEdit();             
                        break;
                    case DialogResult.Retry:// Übernehmen, ohne das Fenster zu schließen
                        wp.SetBackgroundImage(hMHintergrundbild, xMLParameter.GetImagePath() + "\\PelriMex.jpg"); // Nach dem Bild wird das BackgroundBild gesetzt.                     
                        SaveAllParameter();
                        xMLParameter.SetRetryFile(); // Hier werden alle Unstimmigkeiten in der Datei geprüft 
                        // Cancelling the close keeps the form open after an apply.
                        e.Cancel = true;
                        break;
                    default:
                        e.Cancel = true;
                        break;
                }
            }
            else
            {
                // Blind mode writes the wallpaper from the settings loaded at start-up and skips
                // SaveAllParameter.
                wp.SetBackgroundImage(hMHintergrundbild, xMLParameter.GetImagePath() + "\\PelriMex.jpg"); // Nach dem Bild wird das BackgroundBild gesetzt.                                     
                xMLParameter.SetClearFile(); // Hier werden alle Unstimmigkeiten in der Datei geprüft        
            }
        }
        /// <summary>
        /// Im Blind-Modus wird das Fenster direkt wieder geschlossen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PelriMex_Load(object sender, EventArgs e) 
        {
            // Closing from Load still goes through OnClosing, which in blind mode writes the
            // wallpaper and ends the form.
            if (blind)
            {
                Close();
            }
        }

        private void SetShowViewSize()
        {
            // The loop adds the same ten entries to all four combos: start runs 100, 125, ...,
            // 325, and it ends after 325 because 325 < 325 is false.
            int start = 75; // Bildanzeigegröße in Prozent
            do
            {
                start += 25;
                cob_ShowViewSize_01.Items.Add(String.Format("{0}%", start));
                cob_ShowViewSize_02.Items.Add(String.Format("{0}%", start));
                cob_ShowViewSize_03.Items.Add(String.Format("{0}%", start));
                cob_ShowViewSize_04.Items.Add(String.Format("{0}%", start));
            } while (start < 325);
        }

        /// <summary>
        /// Schaltet den Autostart des Programms ein oder aus und schreibt den Zustand
        /// in die Parameterdatei.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region ProgrammStart
        private void tsbActivStart_Click(object sender, EventArgs e)
        {
            // An empty path is passed when autostart is switched off, and the executable path when
            // it is switched on.
            String pfad = "";
            AutoStarts auto = new AutoStarts();
            if (tsbActivStart.Checked)
            {
                tsbActivStart.Checked = false;
            }
            else
            {
                tsbActivStart.Checked = true;
                pfad = Application.ExecutablePath;
            }
            xMLParameter.SetRootPoint("Parameter");
            // Stored as the text "True" or "False".
            xMLParameter.XMLParameterWriter("AutoStart", tsbActivStart.Checked.ToString());
            auto.AutoStart(pfad);
        }
        #endregion

        /// <summary>
        /// NurMitteAufBild
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        #region NurMitteAmBild
        private void tsb_NurMittig_Click(object sender, EventArgs e)
        {
            // Turning the mode off re-enables horizontal movement at once; turning it on first
            // centres the text.
            if (tsb_NurMittig.Checked)
            {
                tsb_NurMittig.Checked = false;
                tbi_Horizontal.Enabled = true;
            }
            else
            {
                tsb_NurMittig.Checked = true;
            }
            // Stored before the redraw, so the monitor computes the centred position used on the
            // next lines.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetNurMittig(tsb_NurMittig.Checked);
            if (tsb_NurMittig.Checked)
            {
                // Forces centre alignment, which also stores code 1 on the monitor.
                TextAusrichten(1); // Wird auf true gesetzt, Losungstext mittig ausrichten.
                GetHintergrundbildMitLosung();
                // The trackbar takes the X the monitor computed for the centred text;
                // GetSetzteAlleWerte then reloads everything and disables horizontal movement.
                tbi_Horizontal.Value = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetPosFromStartPoint().X;
                GetSetzteAlleWerte(cb_ScreenNumber.SelectedIndex);
                SetFontFelderEnabled(!tsb_NurMittig.Checked);
            }
            else
            {
                SetFontFelderEnabled(!tsb_NurMittig.Checked);
            }
        }
        #endregion

        /// <summary>
        /// Erstellt die Task
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbService_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception while creating or deleting the task ends in the message below,
                // with the button state left as it was.
                TaskService ts = new TaskService();

                // The button toggles: an existing task named "PelriMexTS" is deleted, otherwise it
                // is created.
                if (ActivTaskSchedul())
                {
                    ts.RootFolder.DeleteTask("PelriMexTS", true);
                    tsbService.Checked = false;
                }
                else
                {
                    TaskDefinition td = ts.NewTask();
                    td.RegistrationInfo.Description = "PelriMexTS";
                    DateTime now = DateTime.Now;
                    // Strips hours, minutes and seconds from the current time. For example,
                    // 14:35:20.250 becomes 00:00:00.250 of the same day; the milliseconds are
                    // kept.
                    now = now.AddHours(now.Hour * -1);
                    now = now.AddMinutes(now.Minute * -1);
                    now = now.AddSeconds(now.Second * -1);
                    // The daily trigger repeats every minute, so PelriMexTaskScheduler.exe in the
                    // program folder is started once a minute from midnight on.
                    DailyTrigger dt = new DailyTrigger(1);
                    // The trigger starts at today's midnight as computed above.
                    dt.StartBoundary = now;
                    dt.Repetition.Interval = TimeSpan.FromMinutes(1);
                    td.Triggers.Add(dt);

                    // The program is started from the application's folder with no arguments and
                    // no working directory.
                    td.Actions.Add(new ExecAction(Application.StartupPath + "\\PelriMexTaskScheduler.exe", "", null));
                    ts.RootFolder.RegisterTaskDefinition("PelriMexTS", td);

                    tsbService.Checked = true;
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Der Dienst konnte nicht erstellt/beendet werden, bitte manuell in der Aufgabenplanung prüfen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
          
        }

        /// <summary>
        /// Speicherpfad muss manuell geändert werden können. Auch der neue Pfad wird übernommen um neue Daten dann abfragen zu können
        /// und auch das das Hauptbild wieder unter dem alten Path gespeichert werden kann.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tsb_SavePathClick(object sender, EventArgs e)
        {
            // Changes only the path stored in the parameter file; PelriMex.jpg is written under
            // the new path at the next apply.
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            // The dialog opens at the current path; cancelling keeps it.
            dlg.SelectedPath = xMLParameter.GetImagePath();
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                xMLParameter.SetRootPoint("Parameter");
                xMLParameter.SetImagePath(dlg.SelectedPath);
                // The status bar shows the path as stored, read back from the parameters.
                tssl_Path.Text = xMLParameter.GetImagePath();               
            }
        }

        /// <summary>
        /// Speichert die Parameter je Monitor, damit keine Fehler beereits während der Bearbeitung
        /// aufkommen.
        /// </summary>
        private void SaveAllParameter()
        {
            // Every monitor object saves in array order. OnClosing calls this only for OK and
            // Retry.
            for(int i=0;i <hMHintergrundbild.Length;i++)
            {
                hMHintergrundbild[i].SaveAllParameter();
            }
        }

        /// <summary>
        /// Wenn das Jahr sich ändert, wird der JahreswechselBerücksichtigen gesetzt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void JahreswechselBerücksichtigenToolStripMenuItemClick(object sender, EventArgs e)
        {            

            // The negated current check is the new state. The menu item has no CheckOnClick, so it
            // is flipped by hand right after.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetJahresWechselBeruecksichtigen(!tsm_jahreswechselBeruecksichtigen.Checked); // Hier wird der Hintergrund neu definiert für den aktuell ausgewähten monitor
            tsm_jahreswechselBeruecksichtigen.Checked = !tsm_jahreswechselBeruecksichtigen.Checked;
           
        }

        /// <summary>
        /// Beim Hintergrundbildwechsel, muss ein Wert der Wechselzeit gesetzt werden.
        /// Wird der Hacken gesetzt, werden die Zeitfelder aktiv und damit muss auch ein Wert
        /// gesetzt werden. vorher ist das nicht nötig.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tsmi_ChangePictureActiveClick(object sender, EventArgs e)
        {
            // The toggle happens inside the monitor object; the menu check and the interval box
            // then read the result back.
            hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetBildWechselBeruecksichtigen();
            tsmi_ChangePictureActive.Checked = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetBildwechselBeruecksichtigen();
            cb_ChangePictureTime.Enabled = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetBildwechselBeruecksichtigen();
            
        }

        /// <summary>
        /// Setzt die Wechselzeit der Hintergrundbilder in Minuten,
        /// sofern ein gültiger Wert eingetragen ist.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cb_ChangePictureTimeSelectedIndexChanged(object sender, EventArgs e)
        {
            int i = 1440;
            // Only a whole number is stored; any other text leaves the monitor's interval as it
            // was.
            if (int.TryParse(cb_ChangePictureTime.Text, out i))
            {
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetBildwechselInMinuten(i);
            }
        }

        /// <summary>
        /// Setzt die Transparenz des Hintergrundbereichs. Ist sie ungleich 0,
        /// kann zusätzlich eine Farbe dafür gewählt werden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Cob_TransparentSelectedIndexChanged(object sender, EventArgs e)
        {
            // The colour button is usable only for a non-zero value, and this part runs even while
            // boot is true.
            if (!cob_Transparent.Text.Equals("0"))
            {
                prb_BackGroundColor.Enabled = true;
            }
            else
            {
                prb_BackGroundColor.Enabled = false;
            }
            if(!boot)
            {            
                // The chosen value goes to the selected monitor, followed by a redraw.
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetTransparent(int.Parse(cob_Transparent.Text));
                GetHintergrundbildMitLosung();
            }
        }

        /// <summary>
        /// Hier wird die Hintergrundfarbe nachträglich noch gesetzt.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Prb_BackGroundColorClick(object sender, EventArgs e)
        {
            ColorDialog fbd = new ColorDialog();
            fbd.AllowFullOpen = true;
            // The dialog starts from the monitor's stored transparency colour.
            fbd.Color = hMHintergrundbild[cb_ScreenNumber.SelectedIndex].GetTransparentColor();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetTransparentColor(fbd.Color); // Hintergrundfarbe wird gesetzt
                GetHintergrundbildMitLosung();
            }
        }

        /// <summary>
        /// Wird der Such an der vorhandenen Bildschirmgröße gem Anzeige verändert,
        /// wird das im Wallpaper entsprehend gecodet und angepasst.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cob_ShowViewSize_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!boot)
            {
                // The Tag, "0" to "3", is set per combo in InitializeComponent and picks the
                // monitor whose size changes, which need not be the selected one.
                int background = int.Parse(((ComboBox)sender).Tag.ToString());
                // Only a change for the monitor on screen needs a redraw; the same flag is also
                // passed to SetShowViewSize.
                bool v_Bbackground = cb_ScreenNumber.SelectedIndex == background ? true : false;            
                HMHintergrundbild hmh = hMHintergrundbild[background];
                hmh.SetShowViewSize(((ComboBox)sender).Text, v_Bbackground);

                // Read after the change, so the label shows the size the monitor object now
                // reports.
                string set = hmh.GetScreen().Width.ToString().Trim() + " x " + hmh.GetScreen().Height.ToString().Trim();

                switch (background)
                {
                    case 0:
                        lbl_sizeScreenView_01.Text = set;
                        break;
                    case 1:
                        lbl_sizeScreenView_02.Text = set;
                        break;
                    case 2:
                        lbl_sizeScreenView_03.Text = set;
                        break;
                    case 3:
                        lbl_sizeScreenView_04.Text = set;
                        break;
                }
                // Changes to other monitors update only their labels and leave the preview as it
                // is.
                if (v_Bbackground)
                {
                    GetHintergrundbildMitLosung(); // Das Bild wird gesetzt
                }
            }
        }

        /// <summary>
        /// Wird der Tageslosungsschatten nur auf den Text gezeichnet
        /// oder auch auf die Zeilen, die herum gezeichnet werden.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Tsm_NurSchriftHintergrundSchattenClick(object sender, EventArgs e)
        {
            // The state is toggled even while boot is true, but it is stored and drawn only
            // afterwards.
            if (tsm_NurSchriftHintergrundSchatten.Checked)
            {
                tsm_NurSchriftHintergrundSchatten.Checked = false;
            }
            else
            {
                tsm_NurSchriftHintergrundSchatten.Checked = true;
            }
            if (!boot)
            {
                hMHintergrundbild[cb_ScreenNumber.SelectedIndex].SetShadeOnlyText(tsm_NurSchriftHintergrundSchatten.Checked);
                GetHintergrundbildMitLosung();
            }
        }

        /// <summary>
        /// Wenn man der Screennumber nicht nachwollziehen kann, dann hilft diese Methode.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsb_ScreenIdentifier_Click(object sender, EventArgs e)
        {
            wp.SetScreenIndent();
        }

        private void dateiToolStripMenuItem1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Schaltet die Scalierung des Bildes frei auf dem Desktop
        /// ist ScallingFree, ist eine freie Eingabe der Anzeigegröße möglich
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void stm_ScalingFree_Click(object sender, EventArgs e)
        {            
            // Free scaling is one switch applied to all monitors, not a per-monitor setting.
            for(int i=0;i<hMHintergrundbild.Length;i++)
            {
                hMHintergrundbild[i].SetScalingFree(stm_ScalingFree.Checked, false); // wird ScallingFree true, hat die gleiche Bewandnis wie die Ausrichtung des Bildes bzw. des Wallpapers
            }
            // Simple style keeps a text field open for typing, while DropDownList allows only
            // listed sizes. The constructor uses DropDown for the same case.
            cob_ShowViewSize_01.DropDownStyle = stm_ScalingFree.Checked == true ? ComboBoxStyle.Simple : ComboBoxStyle.DropDownList;
            cob_ShowViewSize_02.DropDownStyle = stm_ScalingFree.Checked == true ? ComboBoxStyle.Simple : ComboBoxStyle.DropDownList;
            cob_ShowViewSize_03.DropDownStyle = stm_ScalingFree.Checked == true ? ComboBoxStyle.Simple : ComboBoxStyle.DropDownList;
            cob_ShowViewSize_04.DropDownStyle = stm_ScalingFree.Checked == true ? ComboBoxStyle.Simple : ComboBoxStyle.DropDownList;
        }

        /// <summary>
        /// Wird der Such an der vorhandenen Bildschirmgröße gem Anzeige verändert,
        /// wird das im Wallpaper entsprehend gecodet und angepasst.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ShowViewSize_Leave(object sender, EventArgs e)
        {
            int proz;

            // "150%" and "150" both parse to 150. "abc%" shows the message and nothing is stored.
            if (!int.TryParse(((ComboBox)sender).Text.Replace("%",""), out proz))
            {
                MessageBox.Show("Bitte nur Zahlen eintragen.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                ((ComboBox)sender).Text = proz.ToString() + "%";
                // All four combos are stored, not just the one being left.
                BackgroundShowSize(cob_ShowViewSize_01, 0);
                BackgroundShowSize(cob_ShowViewSize_02, 1);
                BackgroundShowSize(cob_ShowViewSize_03, 2);
                BackgroundShowSize(cob_ShowViewSize_04, 3);                
            }
        }

        /// <summary>
        /// Setzen der Bildanzeigegröße
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="backgroundNumber"></param>
        private void BackgroundShowSize(ComboBox sender, int backgroundNumber)
        {
            // A combo inside a disabled group box reports Enabled false, so with fewer than four
            // monitors the missing ones are not indexed.
            if (sender.Enabled)
            {
                hMHintergrundbild[backgroundNumber].SetShowViewSize(sender.Text, false);                               
            }
        }

        /// <summary>
        /// Methode zum einlesen der Scheduler,
        /// wenn der Scheduler existiert, wird true zurückgegeben
        /// wird der Scheduler nicht gefunden gibt die Methode false zurück.
        /// </summary>
        /// <returns></returns>
        private bool ActivTaskSchedul()
        {
            TaskService ts = new TaskService();
            // The task is looked up by the name "PelriMexTS", the same name used when it is
            // created and deleted.
            if (ts.GetTask("PelriMexTS") == null)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Standardmäßig stehen alle Bildschirme auf 100%.
        /// </summary>
        /// <param name="monitorAnzahl"></param>
        private void SetViewWindowSize(int monitorAnzahl)
        {
            // Index 0 is the 100% entry added first by SetShowViewSize.
            cob_ShowViewSize_01.SelectedIndex = 0;
            cob_ShowViewSize_02.SelectedIndex = 0;
            cob_ShowViewSize_03.SelectedIndex = 0;
            cob_ShowViewSize_04.SelectedIndex = 0;
            // Counts of 0 and of 4 or more disable nothing; counts of 1 to 3 disable the groups of
            // the missing monitors.
            switch (monitorAnzahl)
            {
                case 0:

                    break;
                case 1:
                    grb_Screen_02.Enabled = false;
                    grb_Screen_03.Enabled = false;
                    grb_Screen_04.Enabled = false;
                    break;
                case 2:
                    grb_Screen_03.Enabled = false;
                    grb_Screen_04.Enabled = false;
                    break;
                case 3:
                    grb_Screen_04.Enabled = false;
                    break;
            }
        }

        /// <summary>
        /// Setzt notwendige Werte
        /// </summary>
        private void SetWindowoSizeShow()
        {           
            // Only the first four monitors have a combo; higher indexes fall through the switch.
            for (int i = 0; i < hMHintergrundbild.Length; i++)
            {
                switch (i)
                {
                    case 0:
                        cob_ShowViewSize_01.Text = hMHintergrundbild[i].GetShowViewSize();
                        // Refresh repaints the combo at once with the text just set.
                        cob_ShowViewSize_01.Refresh();
                        break;
                    case 1:
                        cob_ShowViewSize_02.Text = hMHintergrundbild[i].GetShowViewSize();
                        cob_ShowViewSize_02.Refresh();
                        break;
                    case 2:
                        cob_ShowViewSize_03.Text = hMHintergrundbild[i].GetShowViewSize();
                        cob_ShowViewSize_03.Refresh();
                        break;
                    case 3:
                        cob_ShowViewSize_04.Text = hMHintergrundbild[i].GetShowViewSize();
                        cob_ShowViewSize_04.Refresh();
                        break;
                }
            }
        }
        #region PelriMex - GeneratedCode
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components holds the timer and is disposed with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PelriMex));
            this.rtbLosung = new System.Windows.Forms.RichTextBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.dateiToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.losungstextLaden = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator16 = new System.Windows.Forms.ToolStripSeparator();
            this.losungstextFürAktuellenBildschirmToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsm_jahreswechselBeruecksichtigen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_imageOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_bilderpathAuswaehlen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_ChangePictureActive = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
            this.tsm_NurSchriftHintergrundSchatten = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmiImageView = new System.Windows.Forms.ToolStripMenuItem();
            this.gestreckt = new System.Windows.Forms.ToolStripMenuItem();
            this.nebeneinader = new System.Windows.Forms.ToolStripMenuItem();
            this.zentriert = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripSeparator();
            this.stm_ScalingFree = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator12 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmi_Beenden = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.dateiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.losungsTextLoad = new System.Windows.Forms.ToolStripMenuItem();
            this.bildÖffnenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.beendenToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.schriftToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.überschriftSchriftartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.losungstextSchriftartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.miMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.pbView = new System.Windows.Forms.Button();
            this.pbBackFree = new System.Windows.Forms.Button();
            this.pbBackColor = new System.Windows.Forms.Button();
            this.cb_Senkrecht = new System.Windows.Forms.ComboBox();
            this.cb_Waggerecht = new System.Windows.Forms.ComboBox();
            this.cbPreview = new System.Windows.Forms.ComboBox();
            this.tsslPoint = new System.Windows.Forms.ToolStripStatusLabel();
            this.tbi_Horizontal = new System.Windows.Forms.TrackBar();
            this.tbi_Vertical = new System.Windows.Forms.TrackBar();
            this.lTageslosung = new System.Windows.Forms.Label();
            this.lHintergrundbild = new System.Windows.Forms.Label();
            this.lSchattenW = new System.Windows.Forms.Label();
            this.lSchattenS = new System.Windows.Forms.Label();
            this.lVorschau = new System.Windows.Forms.Label();
            this.pbUebernahme = new System.Windows.Forms.Button();
            this.pb_PPriv = new System.Windows.Forms.Button();
            this.pb_Priv = new System.Windows.Forms.Button();
            this.pb_Next = new System.Windows.Forms.Button();
            this.pb_NNext = new System.Windows.Forms.Button();
            this.pbDefinite = new System.Windows.Forms.Button();
            this.pb_Now = new System.Windows.Forms.Button();
            this.ofdImage = new System.Windows.Forms.OpenFileDialog();
            this.zeileProZeile = new System.Windows.Forms.Label();
            this.cb_ZeichenProZeile = new System.Windows.Forms.ComboBox();
            this.tsLosung = new System.Windows.Forms.ToolStrip();
            this.tsbLosungsTextLoad1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbImageFolder = new System.Windows.Forms.ToolStripButton();
            this.tsbPictureLoad = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbCaptionText = new System.Windows.Forms.ToolStripButton();
            this.tsbCaptionBackColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTextFont = new System.Windows.Forms.ToolStripButton();
            this.tsbTextBackColor = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator17 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbActivStart = new System.Windows.Forms.ToolStripButton();
            this.tsbService = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator11 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbTextLinksBuendig = new System.Windows.Forms.ToolStripButton();
            this.tsbTextZentriert = new System.Windows.Forms.ToolStripButton();
            this.tsbTextRechtsBuendig = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator13 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_NurMittig = new System.Windows.Forms.ToolStripButton();
            this.tsb_LosungstextZentriert = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator14 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_SavePath = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator15 = new System.Windows.Forms.ToolStripSeparator();
            this.tsb_ScreenIdentifier = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator18 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.tsbClose = new System.Windows.Forms.ToolStripButton();
            this.TimerView = new System.Windows.Forms.Timer(this.components);
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tc_Monitors = new System.Windows.Forms.TabControl();
            this.cb_ScreenNumber = new System.Windows.Forms.ComboBox();
            this.cb_AlleBilderNichtGleich = new System.Windows.Forms.CheckBox();
            this.l_X = new System.Windows.Forms.Label();
            this.l_Y = new System.Windows.Forms.Label();
            this.l_Xx = new System.Windows.Forms.Label();
            this.l_Yy = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tssl_Bildpath = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_Path = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssl_ImageSize = new System.Windows.Forms.ToolStripStatusLabel();
            this.l_ChangePictureTime = new System.Windows.Forms.Label();
            this.cb_ChangePictureTime = new System.Windows.Forms.ComboBox();
            this.lab_BackColor = new System.Windows.Forms.Label();
            this.cob_Transparent = new System.Windows.Forms.ComboBox();
            this.prb_BackGroundColor = new System.Windows.Forms.Button();
            this.i_HMLImage = new System.Windows.Forms.PictureBox();
            this.cob_ShowViewSize_01 = new System.Windows.Forms.ComboBox();
            this.grb_Screen_01 = new System.Windows.Forms.GroupBox();
            this.lbl_sizeScreenView_01 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.grb_Screen_02 = new System.Windows.Forms.GroupBox();
            this.lbl_sizeScreenView_02 = new System.Windows.Forms.Label();
            this.cob_ShowViewSize_02 = new System.Windows.Forms.ComboBox();
            this.grb_Screen_03 = new System.Windows.Forms.GroupBox();
            this.lbl_sizeScreenView_03 = new System.Windows.Forms.Label();
            this.cob_ShowViewSize_03 = new System.Windows.Forms.ComboBox();
            this.grb_Screen_04 = new System.Windows.Forms.GroupBox();
            this.lbl_sizeScreenView_04 = new System.Windows.Forms.Label();
            this.cob_ShowViewSize_04 = new System.Windows.Forms.ComboBox();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbi_Horizontal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbi_Vertical)).BeginInit();
            this.tsLosung.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.i_HMLImage)).BeginInit();
            this.grb_Screen_01.SuspendLayout();
            this.grb_Screen_02.SuspendLayout();
            this.grb_Screen_03.SuspendLayout();
            this.grb_Screen_04.SuspendLayout();
            this.SuspendLayout();
            // 
            // rtbLosung
            // 
            resources.ApplyResources(this.rtbLosung, "rtbLosung");
            this.rtbLosung.Name = "rtbLosung";
            this.rtbLosung.TextChanged += new System.EventHandler(this.rtbLosung_TextChanged);
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dateiToolStripMenuItem1,
            this.tsmiInfo});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            // 
            // dateiToolStripMenuItem1
            // 
            this.dateiToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.losungstextLaden,
            this.toolStripSeparator16,
            this.losungstextFürAktuellenBildschirmToolStripMenuItem,
            this.tsm_jahreswechselBeruecksichtigen,
            this.toolStripMenuItem3,
            this.tsm_imageOpen,
            this.toolStripMenuItem5,
            this.tsm_bilderpathAuswaehlen,
            this.tsmi_ChangePictureActive,
            this.toolStripMenuItem4,
            this.tsm_NurSchriftHintergrundSchatten,
            this.toolStripMenuItem6,
            this.tsmiImageView,
            this.toolStripSeparator12,
            this.tsmi_Beenden});
            this.dateiToolStripMenuItem1.Name = "dateiToolStripMenuItem1";
            resources.ApplyResources(this.dateiToolStripMenuItem1, "dateiToolStripMenuItem1");
            this.dateiToolStripMenuItem1.Click += new System.EventHandler(this.dateiToolStripMenuItem1_Click);
            // 
            // losungstextLaden
            // 
            this.losungstextLaden.Name = "losungstextLaden";
            resources.ApplyResources(this.losungstextLaden, "losungstextLaden");
            this.losungstextLaden.Click += new System.EventHandler(this.LosungsTextFuerAlleLaden);
            // 
            // toolStripSeparator16
            // 
            this.toolStripSeparator16.Name = "toolStripSeparator16";
            resources.ApplyResources(this.toolStripSeparator16, "toolStripSeparator16");
            // 
            // losungstextFürAktuellenBildschirmToolStripMenuItem
            // 
            this.losungstextFürAktuellenBildschirmToolStripMenuItem.Name = "losungstextFürAktuellenBildschirmToolStripMenuItem";
            resources.ApplyResources(this.losungstextFürAktuellenBildschirmToolStripMenuItem, "losungstextFürAktuellenBildschirmToolStripMenuItem");
            this.losungstextFürAktuellenBildschirmToolStripMenuItem.Click += new System.EventHandler(this.LosungsTextLaden);
            // 
            // tsm_jahreswechselBeruecksichtigen
            // 
            this.tsm_jahreswechselBeruecksichtigen.Checked = true;
            this.tsm_jahreswechselBeruecksichtigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsm_jahreswechselBeruecksichtigen.Name = "tsm_jahreswechselBeruecksichtigen";
            resources.ApplyResources(this.tsm_jahreswechselBeruecksichtigen, "tsm_jahreswechselBeruecksichtigen");
            this.tsm_jahreswechselBeruecksichtigen.Click += new System.EventHandler(this.JahreswechselBerücksichtigenToolStripMenuItemClick);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            resources.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
            // 
            // tsm_imageOpen
            // 
            this.tsm_imageOpen.Name = "tsm_imageOpen";
            resources.ApplyResources(this.tsm_imageOpen, "tsm_imageOpen");
            this.tsm_imageOpen.Click += new System.EventHandler(this.tsbPictureLoad_Click);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            resources.ApplyResources(this.toolStripMenuItem5, "toolStripMenuItem5");
            // 
            // tsm_bilderpathAuswaehlen
            // 
            this.tsm_bilderpathAuswaehlen.Name = "tsm_bilderpathAuswaehlen";
            resources.ApplyResources(this.tsm_bilderpathAuswaehlen, "tsm_bilderpathAuswaehlen");
            this.tsm_bilderpathAuswaehlen.Click += new System.EventHandler(this.tsbImageFolder_Click);
            // 
            // tsmi_ChangePictureActive
            // 
            this.tsmi_ChangePictureActive.Name = "tsmi_ChangePictureActive";
            resources.ApplyResources(this.tsmi_ChangePictureActive, "tsmi_ChangePictureActive");
            this.tsmi_ChangePictureActive.Click += new System.EventHandler(this.Tsmi_ChangePictureActiveClick);
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            resources.ApplyResources(this.toolStripMenuItem4, "toolStripMenuItem4");
            // 
            // tsm_NurSchriftHintergrundSchatten
            // 
            this.tsm_NurSchriftHintergrundSchatten.Name = "tsm_NurSchriftHintergrundSchatten";
            resources.ApplyResources(this.tsm_NurSchriftHintergrundSchatten, "tsm_NurSchriftHintergrundSchatten");
            this.tsm_NurSchriftHintergrundSchatten.Click += new System.EventHandler(this.Tsm_NurSchriftHintergrundSchattenClick);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            resources.ApplyResources(this.toolStripMenuItem6, "toolStripMenuItem6");
            // 
            // tsmiImageView
            // 
            this.tsmiImageView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gestreckt,
            this.nebeneinader,
            this.zentriert,
            this.toolStripMenuItem7,
            this.stm_ScalingFree});
            this.tsmiImageView.Name = "tsmiImageView";
            resources.ApplyResources(this.tsmiImageView, "tsmiImageView");
            // 
            // gestreckt
            // 
            this.gestreckt.Name = "gestreckt";
            resources.ApplyResources(this.gestreckt, "gestreckt");
            this.gestreckt.Click += new System.EventHandler(this.gestreckt_Click);
            // 
            // nebeneinader
            // 
            this.nebeneinader.Name = "nebeneinader";
            resources.ApplyResources(this.nebeneinader, "nebeneinader");
            this.nebeneinader.Click += new System.EventHandler(this.nebeneinader_Click);
            // 
            // zentriert
            // 
            this.zentriert.Name = "zentriert";
            resources.ApplyResources(this.zentriert, "zentriert");
            this.zentriert.Click += new System.EventHandler(this.zentriert_Click);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            resources.ApplyResources(this.toolStripMenuItem7, "toolStripMenuItem7");
            // 
            // stm_ScalingFree
            // 
            this.stm_ScalingFree.CheckOnClick = true;
            this.stm_ScalingFree.Name = "stm_ScalingFree";
            resources.ApplyResources(this.stm_ScalingFree, "stm_ScalingFree");
            this.stm_ScalingFree.Click += new System.EventHandler(this.stm_ScalingFree_Click);
            // 
            // toolStripSeparator12
            // 
            this.toolStripSeparator12.Name = "toolStripSeparator12";
            resources.ApplyResources(this.toolStripSeparator12, "toolStripSeparator12");
            // 
            // tsmi_Beenden
            // 
            this.tsmi_Beenden.Name = "tsmi_Beenden";
            resources.ApplyResources(this.tsmi_Beenden, "tsmi_Beenden");
            this.tsmi_Beenden.Click += new System.EventHandler(this.tsmi_Beenden_Click);
            // 
            // tsmiInfo
            // 
            this.tsmiInfo.Name = "tsmiInfo";
            resources.ApplyResources(this.tsmiInfo, "tsmiInfo");
            this.tsmiInfo.Click += new System.EventHandler(this.tsmiInfo_Click);
            // 
            // dateiToolStripMenuItem
            // 
            this.dateiToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.losungsTextLoad,
            this.bildÖffnenToolStripMenuItem,
            this.toolStripMenuItem1,
            this.beendenToolStripMenuItem});
            this.dateiToolStripMenuItem.Name = "dateiToolStripMenuItem";
            resources.ApplyResources(this.dateiToolStripMenuItem, "dateiToolStripMenuItem");
            // 
            // losungsTextLoad
            // 
            this.losungsTextLoad.Name = "losungsTextLoad";
            resources.ApplyResources(this.losungsTextLoad, "losungsTextLoad");
            // 
            // bildÖffnenToolStripMenuItem
            // 
            this.bildÖffnenToolStripMenuItem.Name = "bildÖffnenToolStripMenuItem";
            resources.ApplyResources(this.bildÖffnenToolStripMenuItem, "bildÖffnenToolStripMenuItem");
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
            // 
            // beendenToolStripMenuItem
            // 
            this.beendenToolStripMenuItem.Name = "beendenToolStripMenuItem";
            resources.ApplyResources(this.beendenToolStripMenuItem, "beendenToolStripMenuItem");
            // 
            // schriftToolStripMenuItem
            // 
            this.schriftToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.überschriftSchriftartToolStripMenuItem,
            this.losungstextSchriftartToolStripMenuItem,
            this.toolStripMenuItem2});
            this.schriftToolStripMenuItem.Name = "schriftToolStripMenuItem";
            resources.ApplyResources(this.schriftToolStripMenuItem, "schriftToolStripMenuItem");
            // 
            // überschriftSchriftartToolStripMenuItem
            // 
            this.überschriftSchriftartToolStripMenuItem.Name = "überschriftSchriftartToolStripMenuItem";
            resources.ApplyResources(this.überschriftSchriftartToolStripMenuItem, "überschriftSchriftartToolStripMenuItem");
            // 
            // losungstextSchriftartToolStripMenuItem
            // 
            this.losungstextSchriftartToolStripMenuItem.Name = "losungstextSchriftartToolStripMenuItem";
            resources.ApplyResources(this.losungstextSchriftartToolStripMenuItem, "losungstextSchriftartToolStripMenuItem");
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
            // 
            // miMenu
            // 
            this.miMenu.Name = "miMenu";
            resources.ApplyResources(this.miMenu, "miMenu");
            // 
            // pbView
            // 
            resources.ApplyResources(this.pbView, "pbView");
            this.pbView.Name = "pbView";
            this.pbView.UseVisualStyleBackColor = true;
            this.pbView.Click += new System.EventHandler(this.pbView_Click);
            // 
            // pbBackFree
            // 
            resources.ApplyResources(this.pbBackFree, "pbBackFree");
            this.pbBackFree.Name = "pbBackFree";
            this.pbBackFree.UseVisualStyleBackColor = true;
            this.pbBackFree.Click += new System.EventHandler(this.pbBackFree_Click);
            // 
            // pbBackColor
            // 
            resources.ApplyResources(this.pbBackColor, "pbBackColor");
            this.pbBackColor.Name = "pbBackColor";
            this.pbBackColor.UseVisualStyleBackColor = true;
            this.pbBackColor.Click += new System.EventHandler(this.pbBackColor_Click);
            // 
            // cb_Senkrecht
            // 
            this.cb_Senkrecht.FormattingEnabled = true;
            this.cb_Senkrecht.Items.AddRange(new object[] {
            resources.GetString("cb_Senkrecht.Items"),
            resources.GetString("cb_Senkrecht.Items1"),
            resources.GetString("cb_Senkrecht.Items2"),
            resources.GetString("cb_Senkrecht.Items3"),
            resources.GetString("cb_Senkrecht.Items4"),
            resources.GetString("cb_Senkrecht.Items5"),
            resources.GetString("cb_Senkrecht.Items6"),
            resources.GetString("cb_Senkrecht.Items7"),
            resources.GetString("cb_Senkrecht.Items8"),
            resources.GetString("cb_Senkrecht.Items9"),
            resources.GetString("cb_Senkrecht.Items10")});
            resources.ApplyResources(this.cb_Senkrecht, "cb_Senkrecht");
            this.cb_Senkrecht.Name = "cb_Senkrecht";
            this.cb_Senkrecht.SelectedIndexChanged += new System.EventHandler(this.Image_Refresh_SelectedIndexChanged);
            // 
            // cb_Waggerecht
            // 
            this.cb_Waggerecht.FormattingEnabled = true;
            this.cb_Waggerecht.Items.AddRange(new object[] {
            resources.GetString("cb_Waggerecht.Items"),
            resources.GetString("cb_Waggerecht.Items1"),
            resources.GetString("cb_Waggerecht.Items2"),
            resources.GetString("cb_Waggerecht.Items3"),
            resources.GetString("cb_Waggerecht.Items4"),
            resources.GetString("cb_Waggerecht.Items5"),
            resources.GetString("cb_Waggerecht.Items6"),
            resources.GetString("cb_Waggerecht.Items7"),
            resources.GetString("cb_Waggerecht.Items8"),
            resources.GetString("cb_Waggerecht.Items9"),
            resources.GetString("cb_Waggerecht.Items10")});
            resources.ApplyResources(this.cb_Waggerecht, "cb_Waggerecht");
            this.cb_Waggerecht.Name = "cb_Waggerecht";
            this.cb_Waggerecht.SelectedIndexChanged += new System.EventHandler(this.Image_Refresh_SelectedIndexChanged);
            // 
            // cbPreview
            // 
            this.cbPreview.FormattingEnabled = true;
            this.cbPreview.Items.AddRange(new object[] {
            resources.GetString("cbPreview.Items"),
            resources.GetString("cbPreview.Items1"),
            resources.GetString("cbPreview.Items2"),
            resources.GetString("cbPreview.Items3"),
            resources.GetString("cbPreview.Items4"),
            resources.GetString("cbPreview.Items5"),
            resources.GetString("cbPreview.Items6"),
            resources.GetString("cbPreview.Items7"),
            resources.GetString("cbPreview.Items8"),
            resources.GetString("cbPreview.Items9")});
            resources.ApplyResources(this.cbPreview, "cbPreview");
            this.cbPreview.Name = "cbPreview";
            // 
            // tsslPoint
            // 
            this.tsslPoint.Name = "tsslPoint";
            resources.ApplyResources(this.tsslPoint, "tsslPoint");
            // 
            // tbi_Horizontal
            // 
            resources.ApplyResources(this.tbi_Horizontal, "tbi_Horizontal");
            this.tbi_Horizontal.Name = "tbi_Horizontal";
            this.tbi_Horizontal.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbi_Horizontal.Scroll += new System.EventHandler(this.tbi_Horizontal_Scroll);
            this.tbi_Horizontal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SetLosungsTextPositionen_MouseUp);
            // 
            // tbi_Vertical
            // 
            resources.ApplyResources(this.tbi_Vertical, "tbi_Vertical");
            this.tbi_Vertical.Maximum = 0;
            this.tbi_Vertical.Name = "tbi_Vertical";
            this.tbi_Vertical.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.tbi_Vertical.Scroll += new System.EventHandler(this.tbi_Vertical_Scroll);
            this.tbi_Vertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SetLosungsTextPositionen_MouseUp);
            // 
            // lTageslosung
            // 
            resources.ApplyResources(this.lTageslosung, "lTageslosung");
            this.lTageslosung.Name = "lTageslosung";
            // 
            // lHintergrundbild
            // 
            resources.ApplyResources(this.lHintergrundbild, "lHintergrundbild");
            this.lHintergrundbild.Name = "lHintergrundbild";
            // 
            // lSchattenW
            // 
            resources.ApplyResources(this.lSchattenW, "lSchattenW");
            this.lSchattenW.Name = "lSchattenW";
            // 
            // lSchattenS
            // 
            resources.ApplyResources(this.lSchattenS, "lSchattenS");
            this.lSchattenS.Name = "lSchattenS";
            // 
            // lVorschau
            // 
            resources.ApplyResources(this.lVorschau, "lVorschau");
            this.lVorschau.Name = "lVorschau";
            // 
            // pbUebernahme
            // 
            resources.ApplyResources(this.pbUebernahme, "pbUebernahme");
            this.pbUebernahme.Name = "pbUebernahme";
            this.pbUebernahme.UseVisualStyleBackColor = true;
            this.pbUebernahme.Click += new System.EventHandler(this.pbUebernahme_Click);
            // 
            // pb_PPriv
            // 
            resources.ApplyResources(this.pb_PPriv, "pb_PPriv");
            this.pb_PPriv.Name = "pb_PPriv";
            this.pb_PPriv.UseVisualStyleBackColor = true;
            this.pb_PPriv.Click += new System.EventHandler(this.pb_PPriv_Click);
            // 
            // pb_Priv
            // 
            resources.ApplyResources(this.pb_Priv, "pb_Priv");
            this.pb_Priv.Name = "pb_Priv";
            this.pb_Priv.UseVisualStyleBackColor = true;
            this.pb_Priv.Click += new System.EventHandler(this.pb_Priv_Click);
            // 
            // pb_Next
            // 
            resources.ApplyResources(this.pb_Next, "pb_Next");
            this.pb_Next.Name = "pb_Next";
            this.pb_Next.UseVisualStyleBackColor = true;
            this.pb_Next.Click += new System.EventHandler(this.pb_Next_Click);
            // 
            // pb_NNext
            // 
            resources.ApplyResources(this.pb_NNext, "pb_NNext");
            this.pb_NNext.Name = "pb_NNext";
            this.pb_NNext.UseVisualStyleBackColor = true;
            this.pb_NNext.Click += new System.EventHandler(this.pb_NNext_Click);
            // 
            // pbDefinite
            // 
            resources.ApplyResources(this.pbDefinite, "pbDefinite");
            this.pbDefinite.Name = "pbDefinite";
            this.pbDefinite.UseVisualStyleBackColor = true;
            this.pbDefinite.Click += new System.EventHandler(this.pbDefinite_Click);
            // 
            // pb_Now
            // 
            resources.ApplyResources(this.pb_Now, "pb_Now");
            this.pb_Now.Name = "pb_Now";
            this.pb_Now.UseVisualStyleBackColor = true;
            this.pb_Now.Click += new System.EventHandler(this.pb_Now_Click);
            // 
            // ofdImage
            // 
            this.ofdImage.FileName = "Bild";
            // 
            // zeileProZeile
            // 
            resources.ApplyResources(this.zeileProZeile, "zeileProZeile");
            this.zeileProZeile.Name = "zeileProZeile";
            // 
            // cb_ZeichenProZeile
            // 
            this.cb_ZeichenProZeile.FormattingEnabled = true;
            resources.ApplyResources(this.cb_ZeichenProZeile, "cb_ZeichenProZeile");
            this.cb_ZeichenProZeile.Name = "cb_ZeichenProZeile";
            this.cb_ZeichenProZeile.SelectedIndexChanged += new System.EventHandler(this.cb_ZeichenProZeile_SelectedIndexChanged);
            // 
            // tsLosung
            // 
            this.tsLosung.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsLosung.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbLosungsTextLoad1,
            this.toolStripSeparator7,
            this.tsbImageFolder,
            this.tsbPictureLoad,
            this.toolStripSeparator8,
            this.tsbCaptionText,
            this.tsbCaptionBackColor,
            this.toolStripSeparator9,
            this.tsbTextFont,
            this.tsbTextBackColor,
            this.toolStripSeparator10,
            this.toolStripSeparator17,
            this.tsbActivStart,
            this.tsbService,
            this.toolStripSeparator11,
            this.tsbTextLinksBuendig,
            this.tsbTextZentriert,
            this.tsbTextRechtsBuendig,
            this.toolStripSeparator13,
            this.tsb_NurMittig,
            this.tsb_LosungstextZentriert,
            this.toolStripSeparator14,
            this.tsb_SavePath,
            this.toolStripSeparator15,
            this.tsb_ScreenIdentifier,
            this.toolStripSeparator18});
            resources.ApplyResources(this.tsLosung, "tsLosung");
            this.tsLosung.Name = "tsLosung";
            // 
            // tsbLosungsTextLoad1
            // 
            this.tsbLosungsTextLoad1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbLosungsTextLoad1.Image = global::EvteRex.Properties.Resources.neuerLosungstext;
            resources.ApplyResources(this.tsbLosungsTextLoad1, "tsbLosungsTextLoad1");
            this.tsbLosungsTextLoad1.Name = "tsbLosungsTextLoad1";
            this.tsbLosungsTextLoad1.Click += new System.EventHandler(this.LosungsTextLaden);
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            resources.ApplyResources(this.toolStripSeparator7, "toolStripSeparator7");
            // 
            // tsbImageFolder
            // 
            this.tsbImageFolder.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbImageFolder.Image = global::EvteRex.Properties.Resources.neuesVerzeichnis;
            resources.ApplyResources(this.tsbImageFolder, "tsbImageFolder");
            this.tsbImageFolder.Name = "tsbImageFolder";
            this.tsbImageFolder.Click += new System.EventHandler(this.tsbImageFolder_Click);
            // 
            // tsbPictureLoad
            // 
            this.tsbPictureLoad.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbPictureLoad.Image = global::EvteRex.Properties.Resources.neuesBild;
            resources.ApplyResources(this.tsbPictureLoad, "tsbPictureLoad");
            this.tsbPictureLoad.Name = "tsbPictureLoad";
            this.tsbPictureLoad.Click += new System.EventHandler(this.tsbPictureLoad_Click);
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            resources.ApplyResources(this.toolStripSeparator8, "toolStripSeparator8");
            // 
            // tsbCaptionText
            // 
            this.tsbCaptionText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCaptionText.Image = global::EvteRex.Properties.Resources.Ueberschrift;
            resources.ApplyResources(this.tsbCaptionText, "tsbCaptionText");
            this.tsbCaptionText.Name = "tsbCaptionText";
            this.tsbCaptionText.Click += new System.EventHandler(this.tsbCaptionText_Click);
            // 
            // tsbCaptionBackColor
            // 
            this.tsbCaptionBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbCaptionBackColor.Image = global::EvteRex.Properties.Resources.FarbeUeberschrift;
            resources.ApplyResources(this.tsbCaptionBackColor, "tsbCaptionBackColor");
            this.tsbCaptionBackColor.Name = "tsbCaptionBackColor";
            this.tsbCaptionBackColor.Click += new System.EventHandler(this.tsbCaptionBackColor_Click);
            // 
            // toolStripSeparator9
            // 
            this.toolStripSeparator9.Name = "toolStripSeparator9";
            resources.ApplyResources(this.toolStripSeparator9, "toolStripSeparator9");
            // 
            // tsbTextFont
            // 
            this.tsbTextFont.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextFont.Image = global::EvteRex.Properties.Resources.Text;
            resources.ApplyResources(this.tsbTextFont, "tsbTextFont");
            this.tsbTextFont.Name = "tsbTextFont";
            this.tsbTextFont.Click += new System.EventHandler(this.tsbTextFont_Click);
            // 
            // tsbTextBackColor
            // 
            this.tsbTextBackColor.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextBackColor.Image = global::EvteRex.Properties.Resources.FarbeText;
            resources.ApplyResources(this.tsbTextBackColor, "tsbTextBackColor");
            this.tsbTextBackColor.Name = "tsbTextBackColor";
            this.tsbTextBackColor.Click += new System.EventHandler(this.tsbTextBackColor_Click);
            // 
            // toolStripSeparator10
            // 
            this.toolStripSeparator10.Name = "toolStripSeparator10";
            resources.ApplyResources(this.toolStripSeparator10, "toolStripSeparator10");
            // 
            // toolStripSeparator17
            // 
            this.toolStripSeparator17.Name = "toolStripSeparator17";
            resources.ApplyResources(this.toolStripSeparator17, "toolStripSeparator17");
            // 
            // tsbActivStart
            // 
            this.tsbActivStart.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbActivStart.Image = global::EvteRex.Properties.Resources.AStart;
            resources.ApplyResources(this.tsbActivStart, "tsbActivStart");
            this.tsbActivStart.Name = "tsbActivStart";
            this.tsbActivStart.Click += new System.EventHandler(this.tsbActivStart_Click);
            // 
            // tsbService
            // 
            this.tsbService.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbService.Image = global::EvteRex.Properties.Resources.ProzessStart;
            resources.ApplyResources(this.tsbService, "tsbService");
            this.tsbService.Name = "tsbService";
            this.tsbService.Click += new System.EventHandler(this.tsbService_Click);
            // 
            // toolStripSeparator11
            // 
            this.toolStripSeparator11.Name = "toolStripSeparator11";
            resources.ApplyResources(this.toolStripSeparator11, "toolStripSeparator11");
            // 
            // tsbTextLinksBuendig
            // 
            this.tsbTextLinksBuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextLinksBuendig.Image = global::EvteRex.Properties.Resources.FLinks;
            resources.ApplyResources(this.tsbTextLinksBuendig, "tsbTextLinksBuendig");
            this.tsbTextLinksBuendig.Name = "tsbTextLinksBuendig";
            this.tsbTextLinksBuendig.Click += new System.EventHandler(this.tsbTextLinksBuendig_Click);
            // 
            // tsbTextZentriert
            // 
            this.tsbTextZentriert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextZentriert.Image = global::EvteRex.Properties.Resources.FMitte;
            resources.ApplyResources(this.tsbTextZentriert, "tsbTextZentriert");
            this.tsbTextZentriert.Name = "tsbTextZentriert";
            this.tsbTextZentriert.Click += new System.EventHandler(this.tsbTextZentriert_Click);
            // 
            // tsbTextRechtsBuendig
            // 
            this.tsbTextRechtsBuendig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbTextRechtsBuendig.Image = global::EvteRex.Properties.Resources.FRechts;
            resources.ApplyResources(this.tsbTextRechtsBuendig, "tsbTextRechtsBuendig");
            this.tsbTextRechtsBuendig.Name = "tsbTextRechtsBuendig";
            this.tsbTextRechtsBuendig.Click += new System.EventHandler(this.tsbTextRechtsBuendig_Click);
            // 
            // toolStripSeparator13
            // 
            this.toolStripSeparator13.Name = "toolStripSeparator13";
            resources.ApplyResources(this.toolStripSeparator13, "toolStripSeparator13");
            // 
            // tsb_NurMittig
            // 
            this.tsb_NurMittig.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_NurMittig.Image = global::EvteRex.Properties.Resources.FNurMitteAufBild;
            resources.ApplyResources(this.tsb_NurMittig, "tsb_NurMittig");
            this.tsb_NurMittig.Name = "tsb_NurMittig";
            this.tsb_NurMittig.Click += new System.EventHandler(this.tsb_NurMittig_Click);
            // 
            // tsb_LosungstextZentriert
            // 
            this.tsb_LosungstextZentriert.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_LosungstextZentriert.Image = global::EvteRex.Properties.Resources.FMitteAufBild;
            resources.ApplyResources(this.tsb_LosungstextZentriert, "tsb_LosungstextZentriert");
            this.tsb_LosungstextZentriert.Name = "tsb_LosungstextZentriert";
            this.tsb_LosungstextZentriert.Click += new System.EventHandler(this.tsb_LosungstextZentriert_Click);
            // 
            // toolStripSeparator14
            // 
            this.toolStripSeparator14.Name = "toolStripSeparator14";
            resources.ApplyResources(this.toolStripSeparator14, "toolStripSeparator14");
            // 
            // tsb_SavePath
            // 
            this.tsb_SavePath.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.tsb_SavePath, "tsb_SavePath");
            this.tsb_SavePath.Name = "tsb_SavePath";
            this.tsb_SavePath.Click += new System.EventHandler(this.Tsb_SavePathClick);
            // 
            // toolStripSeparator15
            // 
            this.toolStripSeparator15.Name = "toolStripSeparator15";
            resources.ApplyResources(this.toolStripSeparator15, "toolStripSeparator15");
            // 
            // tsb_ScreenIdentifier
            // 
            this.tsb_ScreenIdentifier.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsb_ScreenIdentifier.Image = global::EvteRex.Properties.Resources.ScreenQuest;
            resources.ApplyResources(this.tsb_ScreenIdentifier, "tsb_ScreenIdentifier");
            this.tsb_ScreenIdentifier.Name = "tsb_ScreenIdentifier";
            this.tsb_ScreenIdentifier.Click += new System.EventHandler(this.tsb_ScreenIdentifier_Click);
            // 
            // toolStripSeparator18
            // 
            this.toolStripSeparator18.Name = "toolStripSeparator18";
            resources.ApplyResources(this.toolStripSeparator18, "toolStripSeparator18");
            // 
            // toolStripSeparator1
            // 
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // toolStripSeparator2
            // 
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // toolStripSeparator6
            // 
            resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripSeparator3
            // 
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripSeparator4
            // 
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripSeparator5
            // 
            resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // tsbClose
            // 
            resources.ApplyResources(this.tsbClose, "tsbClose");
            this.tsbClose.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbClose.Name = "tsbClose";
            // 
            // TimerView
            // 
            this.TimerView.Interval = 1000;
            this.TimerView.Tick += new System.EventHandler(this.TimerViewTick);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.Name = "toolStripButton1";
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.Name = "toolStrip1";
            // 
            // tc_Monitors
            // 
            resources.ApplyResources(this.tc_Monitors, "tc_Monitors");
            this.tc_Monitors.Multiline = true;
            this.tc_Monitors.Name = "tc_Monitors";
            this.tc_Monitors.SelectedIndex = 0;
            // 
            // cb_ScreenNumber
            // 
            this.cb_ScreenNumber.FormattingEnabled = true;
            resources.ApplyResources(this.cb_ScreenNumber, "cb_ScreenNumber");
            this.cb_ScreenNumber.Name = "cb_ScreenNumber";
            this.cb_ScreenNumber.SelectionChangeCommitted += new System.EventHandler(this.cb_ScreenNumber_SelectionChangeCommitted);
            // 
            // cb_AlleBilderNichtGleich
            // 
            resources.ApplyResources(this.cb_AlleBilderNichtGleich, "cb_AlleBilderNichtGleich");
            this.cb_AlleBilderNichtGleich.Name = "cb_AlleBilderNichtGleich";
            this.cb_AlleBilderNichtGleich.UseVisualStyleBackColor = true;
            this.cb_AlleBilderNichtGleich.CheckedChanged += new System.EventHandler(this.AlleBilderNichtGleich_CheckedChanged);
            // 
            // l_X
            // 
            this.l_X.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.l_X, "l_X");
            this.l_X.Name = "l_X";
            // 
            // l_Y
            // 
            this.l_Y.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            resources.ApplyResources(this.l_Y, "l_Y");
            this.l_Y.Name = "l_Y";
            // 
            // l_Xx
            // 
            resources.ApplyResources(this.l_Xx, "l_Xx");
            this.l_Xx.Name = "l_Xx";
            // 
            // l_Yy
            // 
            resources.ApplyResources(this.l_Yy, "l_Yy");
            this.l_Yy.Name = "l_Yy";
            // 
            // statusStrip1
            // 
            this.statusStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tssl_Bildpath,
            this.tssl_Path,
            this.tssl_ImageSize});
            resources.ApplyResources(this.statusStrip1, "statusStrip1");
            this.statusStrip1.Name = "statusStrip1";
            // 
            // tssl_Bildpath
            // 
            this.tssl_Bildpath.Name = "tssl_Bildpath";
            resources.ApplyResources(this.tssl_Bildpath, "tssl_Bildpath");
            // 
            // tssl_Path
            // 
            this.tssl_Path.Name = "tssl_Path";
            resources.ApplyResources(this.tssl_Path, "tssl_Path");
            this.tssl_Path.Spring = true;
            // 
            // tssl_ImageSize
            // 
            this.tssl_ImageSize.Name = "tssl_ImageSize";
            resources.ApplyResources(this.tssl_ImageSize, "tssl_ImageSize");
            // 
            // l_ChangePictureTime
            // 
            resources.ApplyResources(this.l_ChangePictureTime, "l_ChangePictureTime");
            this.l_ChangePictureTime.Name = "l_ChangePictureTime";
            // 
            // cb_ChangePictureTime
            // 
            this.cb_ChangePictureTime.FormattingEnabled = true;
            this.cb_ChangePictureTime.Items.AddRange(new object[] {
            resources.GetString("cb_ChangePictureTime.Items"),
            resources.GetString("cb_ChangePictureTime.Items1"),
            resources.GetString("cb_ChangePictureTime.Items2"),
            resources.GetString("cb_ChangePictureTime.Items3"),
            resources.GetString("cb_ChangePictureTime.Items4"),
            resources.GetString("cb_ChangePictureTime.Items5"),
            resources.GetString("cb_ChangePictureTime.Items6"),
            resources.GetString("cb_ChangePictureTime.Items7"),
            resources.GetString("cb_ChangePictureTime.Items8"),
            resources.GetString("cb_ChangePictureTime.Items9"),
            resources.GetString("cb_ChangePictureTime.Items10"),
            resources.GetString("cb_ChangePictureTime.Items11"),
            resources.GetString("cb_ChangePictureTime.Items12")});
            resources.ApplyResources(this.cb_ChangePictureTime, "cb_ChangePictureTime");
            this.cb_ChangePictureTime.Name = "cb_ChangePictureTime";
            this.cb_ChangePictureTime.SelectedIndexChanged += new System.EventHandler(this.Cb_ChangePictureTimeSelectedIndexChanged);
            // 
            // lab_BackColor
            // 
            resources.ApplyResources(this.lab_BackColor, "lab_BackColor");
            this.lab_BackColor.Name = "lab_BackColor";
            // 
            // cob_Transparent
            // 
            this.cob_Transparent.FormattingEnabled = true;
            resources.ApplyResources(this.cob_Transparent, "cob_Transparent");
            this.cob_Transparent.Name = "cob_Transparent";
            this.cob_Transparent.SelectedIndexChanged += new System.EventHandler(this.Cob_TransparentSelectedIndexChanged);
            // 
            // prb_BackGroundColor
            // 
            resources.ApplyResources(this.prb_BackGroundColor, "prb_BackGroundColor");
            this.prb_BackGroundColor.Image = global::EvteRex.Properties.Resources.Farbpallette;
            this.prb_BackGroundColor.Name = "prb_BackGroundColor";
            this.prb_BackGroundColor.UseVisualStyleBackColor = true;
            this.prb_BackGroundColor.Click += new System.EventHandler(this.Prb_BackGroundColorClick);
            // 
            // i_HMLImage
            // 
            this.i_HMLImage.BackColor = System.Drawing.SystemColors.ActiveBorder;
            resources.ApplyResources(this.i_HMLImage, "i_HMLImage");
            this.i_HMLImage.Name = "i_HMLImage";
            this.i_HMLImage.TabStop = false;
            // 
            // cob_ShowViewSize_01
            // 
            this.cob_ShowViewSize_01.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_ShowViewSize_01.FormattingEnabled = true;
            resources.ApplyResources(this.cob_ShowViewSize_01, "cob_ShowViewSize_01");
            this.cob_ShowViewSize_01.Name = "cob_ShowViewSize_01";
            this.cob_ShowViewSize_01.Tag = "0";
            this.cob_ShowViewSize_01.SelectedIndexChanged += new System.EventHandler(this.cob_ShowViewSize_SelectedIndexChanged);
            this.cob_ShowViewSize_01.Leave += new System.EventHandler(this.ShowViewSize_Leave);
            // 
            // grb_Screen_01
            // 
            this.grb_Screen_01.Controls.Add(this.lbl_sizeScreenView_01);
            this.grb_Screen_01.Controls.Add(this.cob_ShowViewSize_01);
            resources.ApplyResources(this.grb_Screen_01, "grb_Screen_01");
            this.grb_Screen_01.Name = "grb_Screen_01";
            this.grb_Screen_01.TabStop = false;
            // 
            // lbl_sizeScreenView_01
            // 
            resources.ApplyResources(this.lbl_sizeScreenView_01, "lbl_sizeScreenView_01");
            this.lbl_sizeScreenView_01.Name = "lbl_sizeScreenView_01";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // grb_Screen_02
            // 
            this.grb_Screen_02.Controls.Add(this.lbl_sizeScreenView_02);
            this.grb_Screen_02.Controls.Add(this.cob_ShowViewSize_02);
            resources.ApplyResources(this.grb_Screen_02, "grb_Screen_02");
            this.grb_Screen_02.Name = "grb_Screen_02";
            this.grb_Screen_02.TabStop = false;
            // 
            // lbl_sizeScreenView_02
            // 
            resources.ApplyResources(this.lbl_sizeScreenView_02, "lbl_sizeScreenView_02");
            this.lbl_sizeScreenView_02.Name = "lbl_sizeScreenView_02";
            // 
            // cob_ShowViewSize_02
            // 
            this.cob_ShowViewSize_02.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_ShowViewSize_02.FormattingEnabled = true;
            resources.ApplyResources(this.cob_ShowViewSize_02, "cob_ShowViewSize_02");
            this.cob_ShowViewSize_02.Name = "cob_ShowViewSize_02";
            this.cob_ShowViewSize_02.Tag = "1";
            this.cob_ShowViewSize_02.SelectedIndexChanged += new System.EventHandler(this.cob_ShowViewSize_SelectedIndexChanged);
            this.cob_ShowViewSize_02.Leave += new System.EventHandler(this.ShowViewSize_Leave);
            // 
            // grb_Screen_03
            // 
            this.grb_Screen_03.Controls.Add(this.lbl_sizeScreenView_03);
            this.grb_Screen_03.Controls.Add(this.cob_ShowViewSize_03);
            resources.ApplyResources(this.grb_Screen_03, "grb_Screen_03");
            this.grb_Screen_03.Name = "grb_Screen_03";
            this.grb_Screen_03.TabStop = false;
            // 
            // lbl_sizeScreenView_03
            // 
            resources.ApplyResources(this.lbl_sizeScreenView_03, "lbl_sizeScreenView_03");
            this.lbl_sizeScreenView_03.Name = "lbl_sizeScreenView_03";
            // 
            // cob_ShowViewSize_03
            // 
            this.cob_ShowViewSize_03.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_ShowViewSize_03.FormattingEnabled = true;
            resources.ApplyResources(this.cob_ShowViewSize_03, "cob_ShowViewSize_03");
            this.cob_ShowViewSize_03.Name = "cob_ShowViewSize_03";
            this.cob_ShowViewSize_03.Tag = "2";
            this.cob_ShowViewSize_03.SelectedIndexChanged += new System.EventHandler(this.cob_ShowViewSize_SelectedIndexChanged);
            this.cob_ShowViewSize_03.Leave += new System.EventHandler(this.ShowViewSize_Leave);
            // 
            // grb_Screen_04
            // 
            this.grb_Screen_04.Controls.Add(this.lbl_sizeScreenView_04);
            this.grb_Screen_04.Controls.Add(this.cob_ShowViewSize_04);
            resources.ApplyResources(this.grb_Screen_04, "grb_Screen_04");
            this.grb_Screen_04.Name = "grb_Screen_04";
            this.grb_Screen_04.TabStop = false;
            // 
            // lbl_sizeScreenView_04
            // 
            resources.ApplyResources(this.lbl_sizeScreenView_04, "lbl_sizeScreenView_04");
            this.lbl_sizeScreenView_04.Name = "lbl_sizeScreenView_04";
            // 
            // cob_ShowViewSize_04
            // 
            this.cob_ShowViewSize_04.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cob_ShowViewSize_04.FormattingEnabled = true;
            resources.ApplyResources(this.cob_ShowViewSize_04, "cob_ShowViewSize_04");
            this.cob_ShowViewSize_04.Name = "cob_ShowViewSize_04";
            this.cob_ShowViewSize_04.Tag = "3";
            this.cob_ShowViewSize_04.SelectedIndexChanged += new System.EventHandler(this.cob_ShowViewSize_SelectedIndexChanged);
            this.cob_ShowViewSize_04.Leave += new System.EventHandler(this.ShowViewSize_Leave);
            // 
            // PelriMex
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grb_Screen_02);
            this.Controls.Add(this.grb_Screen_03);
            this.Controls.Add(this.grb_Screen_04);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.grb_Screen_01);
            this.Controls.Add(this.prb_BackGroundColor);
            this.Controls.Add(this.lab_BackColor);
            this.Controls.Add(this.cob_Transparent);
            this.Controls.Add(this.l_ChangePictureTime);
            this.Controls.Add(this.cb_ChangePictureTime);
            this.Controls.Add(this.l_Yy);
            this.Controls.Add(this.l_Xx);
            this.Controls.Add(this.l_Y);
            this.Controls.Add(this.l_X);
            this.Controls.Add(this.cb_AlleBilderNichtGleich);
            this.Controls.Add(this.cb_ScreenNumber);
            this.Controls.Add(this.i_HMLImage);
            this.Controls.Add(this.tc_Monitors);
            this.Controls.Add(this.tsLosung);
            this.Controls.Add(this.zeileProZeile);
            this.Controls.Add(this.cb_ZeichenProZeile);
            this.Controls.Add(this.pb_Now);
            this.Controls.Add(this.pbDefinite);
            this.Controls.Add(this.pb_NNext);
            this.Controls.Add(this.pb_Next);
            this.Controls.Add(this.pb_Priv);
            this.Controls.Add(this.pb_PPriv);
            this.Controls.Add(this.pbUebernahme);
            this.Controls.Add(this.lVorschau);
            this.Controls.Add(this.lSchattenS);
            this.Controls.Add(this.lSchattenW);
            this.Controls.Add(this.lHintergrundbild);
            this.Controls.Add(this.lTageslosung);
            this.Controls.Add(this.tbi_Vertical);
            this.Controls.Add(this.tbi_Horizontal);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.cbPreview);
            this.Controls.Add(this.cb_Waggerecht);
            this.Controls.Add(this.cb_Senkrecht);
            this.Controls.Add(this.pbBackColor);
            this.Controls.Add(this.pbBackFree);
            this.Controls.Add(this.pbView);
            this.Controls.Add(this.rtbLosung);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.HelpButton = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "PelriMex";
            this.Load += new System.EventHandler(this.PelriMex_Load);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbi_Horizontal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbi_Vertical)).EndInit();
            this.tsLosung.ResumeLayout(false);
            this.tsLosung.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.i_HMLImage)).EndInit();
            this.grb_Screen_01.ResumeLayout(false);
            this.grb_Screen_02.ResumeLayout(false);
            this.grb_Screen_03.ResumeLayout(false);
            this.grb_Screen_04.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
        #endregion
    }
}
