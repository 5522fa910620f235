using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>
    /// Runs a window as its program's Main does, with Application.Run on a UI thread of its own, in a
    /// fresh working folder (where the window keeps settings.osl and logfile.txt).
    /// </summary>
    class WindowHost<T> : IDisposable where T : Form
    {
        public T Form;
        public readonly string Folder;
        readonly Thread _ui;

        public WindowHost(Func<T> create)
        {
            Folder = Path.Combine(Path.GetTempPath(), "bradeto-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Directory.SetCurrentDirectory(Folder);
            ManualResetEvent shown = new ManualResetEvent(false);
            _ui = new Thread(() =>
            {
                Form = create();
                Form.Shown += (s, e) => shown.Set();
                Application.Run(Form);
            });
            _ui.SetApartmentState(ApartmentState.STA);
            _ui.Start();
            Assert.True(shown.WaitOne(60000), "the window did not open");
        }

        /// <summary>
        /// Runs the steps that bring the opened window to where a test starts. When one fails, the
        /// window is closed before the failure goes on, so that it does not run into the next tests.
        /// </summary>
        public WindowHost<T> Ready(Action steps)
        {
            try
            {
                steps();
            }
            catch
            {
                Dispose();
                throw;
            }
            return this;
        }

        /// <summary>Runs f on the window's UI thread.</summary>
        public R Do<R>(Func<R> f)
        {
            return (R)Form.Invoke(f);
        }

        public void Do(Action a)
        {
            Form.Invoke(a);
        }

        /// <summary>A member of the window (its controls are private fields).</summary>
        public object this[string name]
        {
            get
            {
                FieldInfo field = Form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                return field.GetValue(field.IsStatic ? null : Form);
            }
        }

        public C Control<C>(string name) where C : class
        {
            return (C)this[name];
        }

        /// <summary>The text of a control, read on the UI thread.</summary>
        public string Text(string control)
        {
            return Do(() => Control<Control>(control).Text);
        }

        public bool Shown(string control)
        {
            return Do(() => Control<Control>(control).Visible);
        }

        /// <summary>Whether a check box or radio button is checked.</summary>
        public bool Checked(string box)
        {
            return Do(() => this[box] is CheckBox ? Control<CheckBox>(box).Checked : Control<RadioButton>(box).Checked);
        }

        /// <summary>The window's log (textBox1).</summary>
        public string Log()
        {
            return Text("textBox1");
        }

        /// <summary>Waits until the condition, read on the UI thread, holds.</summary>
        public void WaitFor(Func<bool> condition, int seconds, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!Do(condition))
            {
                Assert.True(DateTime.Now < end, "timed out waiting for " + what);
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Waits for a message box (or any other modal form) on the window's thread, closes it and
        /// returns its message. With an answer, the box's button of that text (e.g. "Yes") is clicked
        /// instead of closing it.
        /// </summary>
        public string CloseMessageBox(int seconds, string answer = null)
        {
            Form box = null;
            WaitFor(() =>
            {
                foreach (Form f in Application.OpenForms)
                    if (f != Form && f.Visible)
                        box = f;
                return box != null;
            }, seconds, "a message box");
            return Do(() =>
            {
                FieldInfo text = box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                string message = text != null ? (string)text.GetValue(box) : box.Text;
                Button button = null;
                foreach (Control c in box.Controls)
                    if (c is Button && c.Text.Replace("&", "") == answer)
                        button = (Button)c;
                Assert.True(answer == null || button != null, "no button \"" + answer + "\" in the box: " + message);
                if (button != null)
                    button.PerformClick();
                else
                    box.Close();
                return message;
            });
        }

        public bool Closed
        {
            get { return !_ui.IsAlive; }
        }

        public void Dispose()
        {
            if (_ui.IsAlive)
            {
                // The close must not come while a tick of the window's timer runs: Mono's
                // Application.DoEvents in the tick would take the close's quit message, and the
                // window's thread would run on with no window.
                Do(() => ((System.Windows.Forms.Timer)this["timer1"]).Stop());
                Thread.Sleep(1000);
                Form.BeginInvoke(new Action(Form.Close));
            }
            Assert.True(_ui.Join(60000), "the window did not close");
        }
    }
}
