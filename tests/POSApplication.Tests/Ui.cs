using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace POSApplication.Tests
{
    /// <summary>
    /// Runs test bodies on one STA thread that lives as long as the test run, as the program
    /// runs its windows on one thread (Mono's window context stays with the first such thread).
    /// </summary>
    static class Ui
    {
        private static readonly BlockingCollection<Action> m_Bodies = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // A window's unhandled exception fails the test instead of opening a dialog.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                foreach (var body in m_Bodies.GetConsumingEnumerable())
                    body();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            var done = new ManualResetEvent(false);
            m_Bodies.Add(() =>
            {
                // A dialog nobody answers is closed after a while and fails the test.
                var stuck = new List<string>();
                var seen = new Dictionary<Form, DateTime>();
                var watchdog = new System.Windows.Forms.Timer { Interval = 1000 };
                watchdog.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList())
                    {
                        if (!seen.ContainsKey(dialog))
                            seen[dialog] = DateTime.Now;
                        else if ((DateTime.Now - seen[dialog]).TotalSeconds > 20)
                        {
                            var text = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                            stuck.Add(text == null ? dialog.Text : (string)text.GetValue(dialog));
                            dialog.DialogResult = DialogResult.Cancel;
                        }
                    }
                };
                watchdog.Start();
                try { body(); }
                catch (Exception ex) { failure = ex; }
                watchdog.Dispose();
                if (stuck.Count > 0)
                    failure = new InvalidOperationException("Unanswered dialog: " + string.Join(" | ", stuck), failure);
                foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    form.Dispose();
                done.Set();
            });
            done.WaitOne();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// Pumps messages until the condition holds or the time runs out; returns the condition.
        /// </summary>
        public static bool PumpUntil(Func<bool> condition, int milliseconds = 30000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Application.DoEvents();
            return true;
        }
    }
}

namespace POSApplication.Tests
{
    static class Reflect
    {
        /// <summary>
        /// A field of a form, as the form's own code sees it.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            for (var type = owner.GetType(); type != null; type = type.BaseType)
            {
                var field = type.GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new System.MissingFieldException(owner.GetType().Name, name);
        }
    }
}
