/*
 * Helpers that run a test body on its own thread and find menu, toolbar and status items by name,
 * including those nested in drop-downs. They also wait on a condition while keeping the message
 * loop running. A dialog answer must be queued before the click that opens that dialog.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

namespace ZalteTo.Tests
{
    /// <summary>
    /// Drives the program's windows as a user would: menu clicks, dialogs answered from a timer on
    /// the UI thread, and the form's own timers pumped.
    /// </summary>
    static class Ui
    {
        public static void OnUiThread(Action body)
        {
            Exception err = null;
            // Exceptions are caught on the thread and rethrown on the caller with their stack
            // trace kept, so the test reports the real failure.
            Thread t = new Thread(() => { try { body(); } catch (Exception e) { err = e; } });
            // Windows Forms dialogs need a single-threaded apartment. IsBackground keeps a stuck
            // thread from holding the test process open.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            // A dialog that nothing answers would wait for ever.
            if (!t.Join(30000)) throw new TimeoutException("The window is still waiting, most likely on a dialog.");
            if (err != null) ExceptionDispatchInfo.Capture(err).Throw();
        }

        public static bool Pump(Func<bool> until, int ms = 10000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!until() && sw.ElapsedMilliseconds < ms)
            {
                // DoEvents lets the form's timers and any Answer timers run on this thread while
                // it waits.
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // The condition is checked once more after the loop, so one met right at the deadline
            // still counts.
            return until();
        }

        public static ToolStripItem Item(Form f, string name)
        {
            // MenuStrip and StatusStrip derive from ToolStrip, so one search covers menus,
            // toolbars and status labels. First throws when no item has the name.
            return f.Controls.OfType<ToolStrip>().SelectMany(s => All(s.Items)).First(i => i.Name == name);
        }

        static IEnumerable<ToolStripItem> All(ToolStripItemCollection items)
        {
            return items.Cast<ToolStripItem>().SelectMany(i => new[] { i }.Concat(
                i is ToolStripMenuItem m ? All(m.DropDownItems) : Enumerable.Empty<ToolStripItem>()));
        }

        public static void Click(Form f, string name)
        {
            Item(f, name).PerformClick();
        }

        public static T Control<T>(Form f, string name) where T : Control
        {
            // Searches child controls at any depth; the cast throws if the match is of another
            // type.
            return (T)f.Controls.Find(name, true).First();
        }

        /// <summary>Answers the next dialog titled title once it is shown.</summary>
        public static void Answer(string title, Action<Form> act)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 20 };
            t.Tick += (s, e) =>
            {
                // Only a visible form with exactly this title matches.
                Form d = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == title && x.Visible);
                if (d == null) return;
                // The timer is disposed before acting, so each call answers one dialog only.
                t.Dispose();
                act(d);
            };
            t.Start();
        }
    }
}
