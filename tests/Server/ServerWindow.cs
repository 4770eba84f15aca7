/*
 * ServerWindow: WSServer run as its user runs it, on a display of its own (Xvfb :N, stopped by PID at the end).
 * Start() calls the program's entry point on a UI thread and answers the message box shown at load; Click(name)
 * presses a button of the window; Answer() reads the message box it shows (Mono draws it as a form) and presses OK;
 * ChooseFile(path) types a path into the file dialog it opens and presses Save/Open; Ended() tells whether the
 * program's message loop (Application.Run in Main) has returned.
 * Buttons are pressed with the mouse, through the X server's XTEST extension, as a user does: Mono's loop can miss
 * its quit message when a window closes inside a call marshalled with Control.Invoke.
 * Xlib ends a process whose X server goes away, so a watcher stops this Xvfb by its PID once the test process is gone.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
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

        public ServerWindow()
        {
            int n = Enumerable.Range(90, 100).First(i => !File.Exists("/tmp/.X" + i + "-lock") && !File.Exists("/tmp/.X11-unix/X" + i));
            string watch = "Xvfb :" + n + " -screen 0 1024x768x24 -nolisten tcp 2>/dev/null & x=$!; while kill -0 " + Process.GetCurrentProcess().Id + " 2>/dev/null; do sleep 1; done; kill $x";
            Process.Start(new ProcessStartInfo("sh", "-c '" + watch + "'") { UseShellExecute = false });
            for (int i = 0; i < 100 && !File.Exists("/tmp/.X11-unix/X" + n); i++) Thread.Sleep(100);
            Environment.SetEnvironmentVariable("DISPLAY", ":" + n);
            // Mono's file dialogs fall back to the desktop folder (the code names a Windows one) and refuse to close without it
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        public string Start()
        {
            ui = new Thread(() => typeof(ServerMainForm).Assembly.EntryPoint.Invoke(null, null)) { IsBackground = true };
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            string message = Answer();
            Form = (ServerMainForm)Wait(f => f is ServerMainForm && f.Visible);
            return message;
        }

        public void Click(string button)
        {
            Press(Form.Controls.Find(button, true).Single());
        }

        public string Answer()
        {
            var box = Wait(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
            string text = (string)box.GetType().GetField("msgbox_text", Private).GetValue(box);
            var ok = ((Button[])box.GetType().GetField("buttons", Private).GetValue(box))[0];
            for (int i = 0; i < 5 && box.Visible; i++)
            {
                Press(ok);
                Wait(f => true, () => !box.Visible, 1);
            }
            return text;
        }

        public void ChooseFile(string path)
        {
            var form = Wait(f => f.GetType().Name == "DialogForm" && f.Visible);
            var dialog = form.GetType().GetField("owner", Private).GetValue(form);
            var name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(dialog);
            var button = (Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(dialog);
            form.Invoke((Action)(() => name.Text = path));
            Press(button);
        }

        static Form Wait(Func<Form, bool> match, Func<bool> until = null, int seconds = 30)
        {
            for (var sw = Stopwatch.StartNew(); sw.Elapsed < TimeSpan.FromSeconds(seconds); Thread.Sleep(100))
            {
                try
                {
                    if (until != null) { if (until()) return null; continue; }
                    var found = Application.OpenForms.Cast<Form>().FirstOrDefault(match);
                    if (found != null) return found;
                }
                catch (InvalidOperationException) { }
            }
            if (until != null) return null;
            throw new TimeoutException("no such window");
        }

        public bool Ended()
        {
            return ui.Join(TimeSpan.FromSeconds(10));
        }

        public void Close()
        {
            if (ui == null || !ui.IsAlive) return;
            Click("btn_exit");
            Ended();
        }

        static void Press(Control c)
        {
            var p = (Point)c.Invoke((Func<Point>)(() => c.PointToScreen(new Point(c.Width / 2, c.Height / 2))));
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            XTestFakeMotionEvent(display, -1, p.X, p.Y, UIntPtr.Zero);
            XTestFakeButtonEvent(display, 1, 1, UIntPtr.Zero);
            XTestFakeButtonEvent(display, 1, 0, UIntPtr.Zero);
            XCloseDisplay(display);
        }

        [DllImport("libX11.so.6")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")] static extern int XCloseDisplay(IntPtr display);
        [DllImport("libXtst.so.6")] static extern int XTestFakeMotionEvent(IntPtr display, int screen, int x, int y, UIntPtr delay);
        [DllImport("libXtst.so.6")] static extern int XTestFakeButtonEvent(IntPtr display, uint button, int press, UIntPtr delay);

        public void Dispose()
        {
            Close();
        }
    }
}
