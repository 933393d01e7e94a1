using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace DyzenTests
{
    /// <summary>
    /// Answers the modal dialogs that a click opens, in turn, from a timer on the UI thread.
    /// </summary>
    static class ui
    {
        public static List<string> shown = new List<string>();

        public static void answer(params Action<Form>[] steps)
        {
            Queue<Action<Form>> left = new Queue<Action<Form>>(steps);
            Form last = null;
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (f == null || f == last) return;
                last = f;
                shown.Add(f.GetType().Name + ":" + f.Text);
                left.Dequeue()(f);
                if (left.Count == 0) t.Stop();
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

        /// <summary>Types a full path into a file dialog and presses its Open or Save button.</summary>
        public static Action<Form> file(string path)
        {
            return f =>
            {
                find<ComboBox>(f, x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                find<Button>(f, x => x.Text == "Open" || x.Text == "Save").PerformClick();
            };
        }

        public static Action<Form> close = f => f.Close();

        public static T control<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }
    }
}
