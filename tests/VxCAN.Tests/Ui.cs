using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// Windows Forms under Mono is not safe to drive from several test threads at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace VxCAN.Tests
{
    /// <summary>
    /// Drives forms the way a user does: clicks a button by name and closes the message boxes
    /// that the click shows, returning their texts.
    /// </summary>
    static class Ui
    {
        public static T Find<T>(Control form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs the action while a timer closes every message box it opens.</summary>
        public static List<string> Boxes(Action action)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                    f.Close();
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        public static List<string> Click(Control form, string button)
        {
            return Boxes(() => Find<Button>(form, button).PerformClick());
        }

        /// <summary>Runs the action; when it opens a dialog of type T, runs handle on that dialog once.</summary>
        public static List<string> Dialog<T>(Action action, Action<T> handle) where T : Form
        {
            bool done = false;
            var timer = new Timer { Interval = 30 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null || done) return;
                done = true;
                handle(dialog);
            };
            timer.Start();
            try { return Boxes(action); }
            finally { timer.Stop(); timer.Dispose(); }
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static object Call(object target, string method, params object[] args)
        {
            return target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        /// <summary>Pumps messages for the given time, so timers and invoked work run.</summary>
        public static void Pump(int ms)
        {
            var end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
        }
    }
}
