using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace FragmentationAnalyzer.Tests
{
    /// <summary>
    /// Runs Form1a as Main does, on a thread with a Windows Forms message loop, and reaches its
    /// private parts by name. The local application data folder is a new temporary one.
    /// </summary>
    static class Ui
    {
        static Ui()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "fa-tests-" + Guid.NewGuid().ToString("N")));
        }

        public static string SettingsFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Melretro", Constants.ProductName); }
        }

        /// <summary>
        /// The results of the background workers, to be run on the window's thread by PumpUntil.
        /// Mono's own context would post them to the first thread that used Windows Forms.
        /// </summary>
        class WindowThreadContext : SynchronizationContext
        {
            public readonly ConcurrentQueue<Action> Posted = new ConcurrentQueue<Action>();

            public override void Post(SendOrPostCallback d, object state)
            {
                Posted.Enqueue(() => d(state));
            }
        }

        [ThreadStatic]
        static WindowThreadContext context;

        public static void Run(Action<Form1a> test)
        {
            Exception error = null;
            var thread = new Thread(() =>
            {
                try
                {
                    using (var form = new Form1a())
                    {
                        form.Show();
                        Application.DoEvents();
                        // Set after Windows Forms has put in its own.
                        SynchronizationContext.SetSynchronizationContext(context = new WindowThreadContext());
                        test(form);
                        form.Close();
                    }
                }
                catch (Exception e)
                {
                    error = e;
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            if (error != null)
                ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Get<T>(object target, string field)
        {
            return (T)target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            try
            {
                return target.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target, args);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        /// <summary>
        /// Raises a control's event (Click, Enter, Leave, HelpRequested...) as a user's action does.
        /// </summary>
        public static void Raise(Control control, string name, EventArgs e = null)
        {
            Call(control, "On" + name, e ?? EventArgs.Empty);
        }

        /// <summary>
        /// Enters a text box, types the text and leaves it, as a user does.
        /// </summary>
        public static void Edit(Form1a form, string box, string text)
        {
            var t = Get<TextBox>(form, box);
            Raise(t, "Enter");
            t.Text = text;
            Raise(t, "Leave");
        }

        public static void PumpUntil(Func<bool> done)
        {
            var end = DateTime.Now.AddSeconds(30);
            while (!done())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Action posted;
                while (context.Posted.TryDequeue(out posted))
                    posted();
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// The captions of the message boxes that the action shows; each is closed at once.
        /// </summary>
        public static List<string> MessageBoxes(Action action)
        {
            var captions = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += delegate
                {
                    foreach (var box in Application.OpenForms.Cast<Form>().Where(f => !(f is Form1a)).ToList())
                    {
                        captions.Add(box.Text);
                        box.Close();
                    }
                };
                timer.Start();
                action();
            }
            return captions;
        }
    }
}
