using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dyzen_V_0._5;

namespace DyzenTests
{
    /// <summary>
    /// Drives the editor as a user would: clicks, mouse and keys go through the controls' own
    /// handlers, and the modal dialogs they open are answered in turn from a timer.
    /// </summary>
    static class ui
    {
        /// <summary>Type name and caption of every dialog answered.</summary>
        public static List<string> shown = new List<string>();

        public static string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dyzenTests")).FullName;

        public static void answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> left = new Queue<Action<Form>>(steps);
            Form last = null;
            Timer t = new Timer();
            t.Interval = 30;
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (f == null || f == last) return;
                last = f;
                shown.Add(f.GetType().Name + ":" + f.Text);
                if (left.Count == 1) t.Stop();
                left.Dequeue()(f);
            };
            t.Start();
        }

        public static T find<T>(Control c, Func<T, bool> which) where T : Control
        {
            foreach (Control k in c.Controls)
            {
                if (k is T && which((T)k)) return (T)k;
                T r = find(k, which);
                if (r != null) return r;
            }
            return null;
        }

        /// <summary>Types a name into a textDialog and presses OK.</summary>
        public static Action<Form> name(string text)
        {
            return f =>
            {
                find<TextBox>(f, x => true).Text = text;
                find<Button>(f, x => x.Text == "OK").PerformClick();
            };
        }

        /// <summary>Types a full path into a file dialog and presses Open or Save.</summary>
        public static Action<Form> file(string path)
        {
            return f =>
            {
                find<ComboBox>(f, x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                find<Button>(f, x => x.Text == "Open" || x.Text == "Save").PerformClick();
            };
        }

        /// <summary>Closes a message box.</summary>
        public static Action<Form> ok = f => f.Close();

        public static T control<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static void click(Control form, string name)
        {
            control<Button>(form, name).PerformClick();
        }

        static void raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
        }

        public static void mouse(Control c, string what, MouseButtons b, int x, int y, int clicks = 1)
        {
            raise(c, "On" + what, new MouseEventArgs(b, clicks, x, y, 0));
        }

        /// <summary>A left-button drag from one point to another.</summary>
        public static void drag(Control c, int x1, int y1, int x2, int y2)
        {
            mouse(c, "MouseDown", MouseButtons.Left, x1, y1);
            mouse(c, "MouseMove", MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2);
            mouse(c, "MouseMove", MouseButtons.Left, x2, y2);
            mouse(c, "MouseUp", MouseButtons.Left, x2, y2);
        }

        public static void key(Control c, Keys k)
        {
            raise(c, "OnPreviewKeyDown", new PreviewKeyDownEventArgs(k));
        }

        /// <summary>
        /// A 4096-byte sheet: pixel (x, y) of tile t has colour (t + x + y) % 15 + 1, and pixel 0 of
        /// row 0 of every tile is 0.
        /// </summary>
        public static string gfx(string fileName, int size = 4096)
        {
            byte[] b = new byte[size];
            for (int t = 0; t < size / 32; t++)
                for (int y = 0; y < 8; y++)
                    for (int x = 0; x < 8; x++)
                    {
                        int v = x == 0 && y == 0 ? 0 : (t + x + y) % 15 + 1;
                        for (int p = 0; p < 4; p++)
                            if ((v >> p & 1) == 1) b[t * 32 + (p < 2 ? 2 * y + p : 16 + 2 * y + p - 2)] |= (byte)(0x80 >> x);
                    }
            return write(fileName, b);
        }

        /// <summary>A 768-byte palette: colour c of row r is (c * 16, r * 16, 255 - c * 16).</summary>
        public static string pal(string fileName, int size = 768)
        {
            byte[] b = new byte[size];
            for (int i = 0; i + 2 < size; i += 3)
            {
                b[i] = (byte)(i / 3 % 16 * 16);
                b[i + 1] = (byte)(i / 48 * 16);
                b[i + 2] = (byte)(255 - i / 3 % 16 * 16);
            }
            return write(fileName, b);
        }

        public static string write(string fileName, byte[] b)
        {
            string path = Path.Combine(dir, fileName);
            File.WriteAllBytes(path, b);
            return path;
        }

        /// <summary>Opens the main window, with the test palette and the test GFX in SP1.</summary>
        public static Dyzen start()
        {
            Dyzen d = new Dyzen();
            d.Show();
            answer(file(pal("p.pal")));
            click(d, "loadPal");
            answer(file(gfx("a.bin")));
            Dyzen.gfxPanel1.sp13L.PerformClick();
            return d;
        }
    }

    /// <summary>
    /// A test that starts the main window with the test palette and GFX, and closes it after.
    /// </summary>
    public abstract class windowTest : IDisposable
    {
        protected Dyzen d = ui.start();
        protected gfxBox sp1 = Dyzen.gfxPanel1.sp1;
        protected grid g = Dyzen.grid1;

        public void Dispose()
        {
            d.Close();
            d.Dispose();
        }
    }
}
