using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Windows.Forms;

namespace Krest.Tests
{
    /// <summary>
    /// Drives the program's controls as a user would: clicks and presses go through the
    /// controls' own On* methods, private members are read by name.
    /// </summary>
    static class Ui
    {
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        public static T Get<T>(object o, string name)
        {
            Type t = o as Type ?? o.GetType();
            return (T)t.GetField(name, All).GetValue(o is Type ? null : o);
        }

        static void Raise(Control c, string method, EventArgs e)
        {
            typeof(Control).GetMethod(method, All).Invoke(c, new object[] { e });
        }

        public static void Click(Control c) { Raise(c, "OnClick", EventArgs.Empty); }

        /// <summary>A whole click on a picture button: down, click, up.</summary>
        public static void Press(Control c)
        {
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0);
            Raise(c, "OnMouseDown", e);
            Raise(c, "OnClick", e);
            Raise(c, "OnMouseUp", e);
        }

        /// <summary>The colour of a picture: every placeholder has its own.</summary>
        public static Color Colour(Image im) { return ((Bitmap)im).GetPixel(0, 0); }

        public static Color Resource(string name)
        {
            ResourceManager rm = new ResourceManager("Krest.Properties.Resources", typeof(GameForm).Assembly);
            return Colour((Image)rm.GetObject(name));
        }

        /// <summary>Runs the message loop until the condition holds or the time is up.</summary>
        public static bool Pump(Func<bool> done, int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }

        /// <summary>
        /// Shows the form modally, as the menu does, runs the body inside its message loop once it
        /// is shown and closes it. An exception in the body is thrown again here.
        /// </summary>
        public static void Modal(Form f, Action body)
        {
            Exception error = null;
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                t.Stop();
                try { body(); }
                catch (Exception e) { error = e; }
                if (f.Visible) f.Close();
            };
            f.Shown += delegate { t.Start(); };
            f.ShowDialog();
            t.Stop();
            if (error != null) throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Plays one game of the given type on a GameForm, as the menu starts it, answering its
        /// message boxes with the given button. Returns what the boxes said.
        /// </summary>
        public static Boxes Game(int gametype, Action<GameForm, Boxes> body, string answer = "OK")
        {
            using (Boxes boxes = new Boxes())
            {
                boxes.Answer = answer;
                GameForm.gametype = gametype;
                GameForm f = new GameForm();
                Modal(f, () => body(f, boxes));
                return boxes;
            }
        }
    }

    /// <summary>
    /// Answers every message box the program shows, on whatever thread shows it: clicks the
    /// button with the given text, or else closes the box. Keeps the texts it saw.
    /// </summary>
    class Boxes : IDisposable
    {
        public readonly List<string> Seen = new List<string>();
        public string Answer = "OK";
        volatile bool stop;
        readonly Thread poller;

        public Boxes()
        {
            poller = new Thread(Poll);
            poller.IsBackground = true;
            poller.Start();
        }

        void Poll()
        {
            List<Form> done = new List<Form>();
            while (!stop)
            {
                Thread.Sleep(30);
                Form[] open;
                try
                {
                    open = new Form[Application.OpenForms.Count];
                    ((System.Collections.ICollection)Application.OpenForms).CopyTo(open, 0);
                }
                catch (Exception) { continue; }
                foreach (Form f in open)
                {
                    if (f == null || f.GetType().Name != "MessageBoxForm" || done.Contains(f) || !f.IsHandleCreated || !f.Visible)
                        continue;
                    done.Add(f);
                    lock (Seen) Seen.Add(Ui.Get<string>(f, "msgbox_text"));
                    Form box = f;
                    string answer = Answer;
                    box.BeginInvoke((MethodInvoker)delegate
                    {
                        foreach (Control c in box.Controls)
                            if (c is Button && c.Text == answer) { ((Button)c).PerformClick(); return; }
                        box.Close();
                    });
                }
            }
        }

        public int Count(string text)
        {
            lock (Seen) return Seen.FindAll(s => s == text).Count;
        }

        public void Dispose()
        {
            stop = true;
            poller.Join();
        }
    }
}
