using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// FormMain, the INI file beside the test host and the clipboard are shared, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FontEdit.Tests
{
    /// <summary>
    /// Starts a real FormMain and reaches its private handlers and fields the way its controls do.
    /// </summary>
    static class FormHelper
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        // The path FormMain.LoadIniFile builds beside the running program, here the test host.
        public static string IniPath
        {
            get
            {
                string exe = Application.ExecutablePath;
                return Path.GetDirectoryName(exe) + @"\" + Path.GetFileNameWithoutExtension(exe) + ".ini";
            }
        }

        // Runs body on an STA thread, as forms and the clipboard need, and rethrows its failure.
        public static void OnSta(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() => { try { body(); } catch (Exception e) { error = e; } });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        // Starts FormMain with no INI file, hands it to body, then closes it and removes the INI.
        public static void WithForm(Action<FormMain> body)
        {
            OnSta(() =>
            {
                File.Delete(IniPath);
                FormMain form = Start();
                try { body(form); }
                finally { form.Close(); File.Delete(IniPath); }
            });
        }

        public static FormMain Start()
        {
            FormMain form = new FormMain();
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, Any).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        // Calls an event handler the way its button or menu item does.
        public static void Click(FormMain form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, Any).GetValue(target);
        }

        public static string Text(FormMain form, string control)
        {
            return Get<Control>(form, control).Text;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        // Acts on the form of type T that showed last, once it shows, as a user would on a modal dialog.
        public static void WhenShown<T>(Action<T> act) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += (s, e) =>
            {
                T shown = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible && !(f is FormMain));
                if (shown == null) return;
                timer.Dispose();
                act(shown);
            };
            timer.Start();
        }

        public static string NewPath(string ext)
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        public static string TempFile(string ext, string text)
        {
            string path = NewPath(ext);
            File.WriteAllText(path, text);
            return path;
        }
    }
}
