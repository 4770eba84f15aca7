/*
 * ServerWindow: WSServer run as its user runs it, on a display of its own (Xvfb :N, stopped by PID at the end).
 * Start() calls the program's entry point on a UI thread and answers the message box shown at load; Click(name)
 * presses a button of the window; Answer() reads and closes the message box it shows (Mono draws it as a form) and
 * waits until its modal loop is over (the window is enabled again);
 * ChooseFile(path) types a path into the file dialog it opens and presses Save/Open.
 * Mono's message loop notices a closed main form only at its next message, which on a desktop comes soon; Close
 * posts empty messages to the UI thread (through a control of its own); a loop that still misses its quit message
 * (seen now and then with Mono 6.8 when the form is closed from another thread) is left behind as a background thread.
 * Xlib ends a process whose X server goes away, so a watcher stops this Xvfb by its PID once the test process is gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using WSServer;

namespace Tests.Server
{
    public sealed class ServerWindow : IDisposable
    {
        const BindingFlags Private = BindingFlags.Instance | BindingFlags.NonPublic;
        Thread ui;
        public ServerMainForm Form;
        Control waker;

        public ServerWindow()
        {
            int n = Enumerable.Range(90, 100).First(i => !File.Exists("/tmp/.X" + i + "-lock") && !File.Exists("/tmp/.X11-unix/X" + i));
            string watch = "Xvfb :" + n + " -screen 0 1024x768x24 -nolisten tcp 2>/dev/null & x=$!; while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x";
            Process.Start(new ProcessStartInfo("sh", "-c '" + watch + "'") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
        }

        public string Start()
        {
            ui = new Thread(() => typeof(ServerMainForm).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            string message = Answer();
            Form = (ServerMainForm)Wait(f => f is ServerMainForm && f.Visible);
            Form.Invoke((Action)(() => { waker = new Control(); waker.Handle.ToString(); }));
            return message;
        }

        public void Click(string button)
        {
            var b = (Button)Form.Controls.Find(button, true).Single();
            Form.BeginInvoke((Action)b.PerformClick);
        }

        public string Answer()
        {
            var box = Wait(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            var ok = ((Button[])box.GetType().GetField("buttons", Private).GetValue(box))[0];
            box.Invoke((Action)ok.PerformClick);
            Wait(f => true, () => !box.Visible && (Form == null || Form.Enabled));
            return text;
        }

        public void ChooseFile(string path)
        {
            var form = Wait(f => f.GetType().Name == "DialogForm" && f.Visible);
            var dialog = form.GetType().GetField("owner", Private).GetValue(form);
            var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
            var button = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
            form.Invoke((Action)(() => { name.Text = path; button.PerformClick(); }));
        }

        static Form Wait(Func<Form, bool> match, Func<bool> until = null)
        {
            for (var sw = Stopwatch.StartNew(); sw.Elapsed < TimeSpan.FromSeconds(30); Thread.Sleep(100))
            {
                try
                {
                    if (until != null) { if (until()) return null; continue; }
                    var found = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                    if (found != null) return found;
                }
                catch (InvalidOperationException) { }
            }
            throw new TimeoutException("no such window");
        }

        public bool Closed()
        {
            Wait(f => true, () => Form.IsDisposed);
            return true;
        }

        public void Close()
        {
            if (ui == null || !ui.IsAlive) return;
            if (!Form.IsDisposed) Form.Invoke((Action)Form.Close);
            for (int i = 0; i < 20 && !ui.Join(100); i++)
                waker.BeginInvoke((Action)delegate { });
        }

        public void Dispose()
        {
            Close();
        }
    }
}
