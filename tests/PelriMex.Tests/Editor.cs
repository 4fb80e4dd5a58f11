using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRex;
using MelviRo;

namespace PelriMex.Tests
{
    /// <summary>
    /// The editor window as Program.Main makes it, shown, with its controls, menu and toolbar items
    /// reachable by name. A dialog of the program's own is answered by a timer that finds it among
    /// the open forms while the modal loop runs.
    /// </summary>
    public sealed class Editor : IDisposable
    {
        public readonly EvteRex.PelriMex Fenster;

        public Editor()
        {
            Fenster = new EvteRex.PelriMex(false, false);
            Fenster.Show();
            Application.DoEvents();
        }

        public T Control<T>(string name) where T : Control
        {
            return (T)Fenster.Controls.Find(name, true).Single();
        }

        public ToolStripItem Item(string name)
        {
            return Fenster.Controls.OfType<ToolStrip>().SelectMany(t => Alle(t.Items)).Single(i => i.Name == name);
        }

        static System.Collections.Generic.IEnumerable<ToolStripItem> Alle(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(i is ToolStripDropDownItem ? Alle(((ToolStripDropDownItem)i).DropDownItems) : new ToolStripItem[0]));
        }

        public HMHintergrundbild Monitor(int i)
        {
            return ((HMHintergrundbild[])Feld("hMHintergrundbild"))[i];
        }

        public object Feld(string name)
        {
            return typeof(EvteRex.PelriMex).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Fenster);
        }

        /// <summary>Calls one of the window's own private methods, as its handlers do.</summary>
        public object Aufruf(string methode, params object[] args)
        {
            try
            {
                return typeof(EvteRex.PelriMex).GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Fenster, args);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>The preview, redrawn as the window draws it.</summary>
        public Bitmap Vorschau()
        {
            Aufruf("GetHintergrundbildMitLosung");
            return (Bitmap)Control<PictureBox>("i_HMLImage").Image;
        }

        /// <summary>
        /// When a form of type T opens, presses its button of that name (or closes it, for null).
        /// </summary>
        public static void Antworte<T>(string button, Action<T> vorher = null) where T : Form
        {
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (form == null)
                    return;
                timer.Dispose();
                vorher?.Invoke(form);
                if (button == null)
                    form.Close();
                else
                    ((Button)form.Controls.Find(button, true).Single()).PerformClick();
            };
            timer.Start();
        }

        /// <summary>Chooses a picture folder for the current monitor: toolbar button, folder list, accept.</summary>
        public void Bilderordner(string ordner)
        {
            Antworte<EvteRex.ImageList>("prb_Finish", liste =>
            {
                liste.Controls.Find("teb_Path", true)[0].Text = ordner;
                ((Button)liste.Controls.Find("prb_New", true)[0]).PerformClick();
            });
            Item("tsbImageFolder").PerformClick();
        }

        /// <summary>Raises one of a control's protected events, as a user's action does.</summary>
        public static void Ereignis(Control control, string methode, EventArgs args)
        {
            control.GetType().GetMethod(methode, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { args.GetType() }, null).Invoke(control, new object[] { args });
        }

        /// <summary>The smallest rectangle around the pixels that are not the given colour.</summary>
        public static Rectangle Andersfarbig(Bitmap bild, Color farbe)
        {
            int links = bild.Width, oben = bild.Height, rechts = -1, unten = -1;
            for (int x = 0; x < bild.Width; x++)
                for (int y = 0; y < bild.Height; y++)
                    if (bild.GetPixel(x, y).ToArgb() != farbe.ToArgb())
                    {
                        links = Math.Min(links, x);
                        oben = Math.Min(oben, y);
                        rechts = Math.Max(rechts, x);
                        unten = Math.Max(unten, y);
                    }
            return rechts < 0 ? Rectangle.Empty : Rectangle.FromLTRB(links, oben, rechts + 1, unten + 1);
        }

        public static Bitmap BildFarbe(Color farbe, Size groesse)
        {
            Bitmap bild = new Bitmap(groesse.Width, groesse.Height);
            using (Graphics g = Graphics.FromImage(bild))
                g.Clear(farbe);
            return bild;
        }

        /// <summary>Draws a plain BMP file of one colour.</summary>
        public static string Bild(string datei, Color farbe)
        {
            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(datei));
            using (Bitmap bild = BildFarbe(farbe, new Size(40, 30)))
                bild.Save(datei, System.Drawing.Imaging.ImageFormat.Bmp);
            return datei;
        }

        public void Dispose()
        {
            Fenster.Dispose();
        }
    }
}
