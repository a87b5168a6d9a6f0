/*
 * Starts the client and the stub trigger server once for the whole run and gives tests the means
 * to drive them from the test thread. Started launches the stub under mono, collects its output
 * lines into StubOutput and waits for it to report its address before showing MainForm. Pump runs
 * the WinForms message loop while polling a condition, so handlers and timers run while a test
 * waits. Call and Get reach private members by reflection, LastMessage and Messages read the
 * message grid, and ClosingDialogs closes modal windows that an action opens. TearDown kills the
 * stub and writes its collected output to stub.log.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace RenviLin.N.Tests
{
    /// <summary>
    /// The client as the program starts it: MainForm on this thread, the trigger server stand-in
    /// from stubs/ on the accounts' port. Run the tests with --workers=0 so that they share the
    /// thread that the window lives on.
    /// </summary>
    [SetUpFixture]
    public class Client
    {
        /// <summary>
        /// Null until Started first runs; every later call returns this same instance, so all
        /// fixtures share one window and whatever state earlier tests left in it.
        /// </summary>
        public static MainForm Form;
        /// <summary>
        /// Written from the process's output-reading thread, so every access locks the list itself;
        /// it can hold null entries, since end of output arrives as null Data, and readers skip
        /// them.
        /// </summary>
        public static List<string> StubOutput = new List<string>();
        private static Process s_stub;

        public static string Dir { get { return TestContext.CurrentContext.TestDirectory; } }

        [OneTimeSetUp]
        public void SetUp()
        {
            // Relative paths then resolve against the test output folder, which is where the tests
            // look for the log and Config folders.
            Environment.CurrentDirectory = Dir;
            Logger.InitLogFolder();
        }

        [OneTimeTearDown]
        public void TearDown()
        {
            // Kill is called only on a process that was started and is still running.
            if (s_stub != null && !s_stub.HasExited) s_stub.Kill();
            // Locked because output events can still arrive while the file is written.
            lock (StubOutput) File.WriteAllLines(Path.Combine(Dir, "stub.log"), StubOutput.Where(l => l != null));
        }

        public static MainForm Started()
        {
            if (Form != null) return Form;
            // For a test folder such as .../tests/RenviLin.N.Tests/bin/Debug/net48 the parent's
            // name is "Debug", and five levels up from net48 is the repository root, which holds
            // stubs/TriggerServer/bin/Debug/net48.
            string config = new DirectoryInfo(Dir).Parent.Name;
            string exe = Path.GetFullPath(Path.Combine(Dir, "../../../../../stubs/TriggerServer/bin", config, "net48/TriggerServer.exe"));
            // UseShellExecute must be false for standard output to be redirected; the path is
            // quoted so that spaces survive as one argument.
            s_stub = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            s_stub.OutputDataReceived += (s, e) => { lock (StubOutput) StubOutput.Add(e.Data); };
            s_stub.BeginOutputReadLine();
            Assert.That(Pump(() => { lock (StubOutput) return StubOutput.Any(l => l != null && l.Contains("127.0.0.1")); }), "stand-in did not start");

            Form = new MainForm();
            Form.Show();
            // A condition that is never true simply runs the message loop for 500 ms, so the shown
            // form finishes its start-up work.
            Pump(() => false, 500);
            return Form;
        }

        /// <summary>
        /// Checks done every 20 ms or so, running queued window messages in between, until it holds
        /// or ms pass; a last DoEvents and re-check count a condition met in the final slice, and
        /// callers assert on the returned value.
        /// </summary>
        public static bool Pump(Func<bool> done, int ms = 10000)
        {
            var sw = Stopwatch.StartNew();
            while (!done() && sw.ElapsedMilliseconds < ms)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
            return done();
        }

        public static object Call(object target, string name, params object[] args)
        {
            // A Type as target selects a static method, which is then invoked with a null
            // instance.
            Type t = target as Type ?? target.GetType();
            MethodInfo m = t.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            // Unwrapping TargetInvocationException lets tests see the exception the invoked method
            // itself threw.
            try { return m.Invoke(target is Type ? null : target, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        public static T Get<T>(object target, string name)
        {
            // Unlike Call, the field is looked up on the object's runtime type, so target must be
            // an instance.
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static).GetValue(target);
        }

        public static string LastMessage()
        {
            // Rows[0] is read as the newest message, and column 2 as its text; an empty grid
            // yields an empty string.
            return DGUpdater.DGMsgBox.Rows.Count == 0 ? "" : DGUpdater.DGMsgBox.Rows[0].Cells[2].Value.ToString();
        }

        public static IEnumerable<string> Messages()
        {
            return DGUpdater.DGMsgBox.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value.ToString());
        }

        /// <summary>
        /// Runs action and closes every modal window that it opens (message boxes, dialogs),
        /// returning their captions.
        /// </summary>
        public static List<string> ClosingDialogs(Action action, Func<Form, bool> accept = null)
        {
            var closed = new List<string>();
            // A Forms timer ticks on the UI thread whenever messages are pumped, including inside
            // a modal dialog's own loop, so dialogs that block action are still seen and closed.
            var timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // The private msgbox_text field is read when the form type has one, giving
                    // captions such as "Info: Saved.cfg Saved"; otherwise only the window text is
                    // recorded.
                    var text = f.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    closed.Add(text == null ? f.Text : f.Text + ": " + text.GetValue(f));
                    // A true result from accept means the callback has dealt with the dialog
                    // itself, so it is left open here.
                    if (accept == null || !accept(f)) f.Close();
                }
            };
            timer.Start();
            // The timer is stopped and disposed even when action throws, so it cannot go on
            // closing windows opened by later tests.
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return closed;
        }
    }
}
