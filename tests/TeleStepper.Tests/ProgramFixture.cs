using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

namespace TeleStepper.Tests
{
    // Keeps the program's settings and presets in a folder of its own, and runs the program
    // (Application.Run(new MainForm()), as Program.Main does) on a thread of its own. Every control
    // is made on that thread: Mono's Windows Forms marshals all threads' posts through one control.
    public class ProgramFixture : IDisposable
    {
        public MainForm MainForm;
        SynchronizationContext uiContext;

        public ProgramFixture()
        {
            // A new folder on every run, so no settings or presets from an earlier run are read.
            string home = Path.Combine(Path.GetTempPath(), "TeleStepperTests" + Guid.NewGuid());
            // Set in the constructor, before any test touches Properties.Settings or the presets,
            // so both land under the new folder.
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(home, "data"));
        }

        public void StartProgram()
        {
            Thread ui = new Thread(() =>
            {
                // as in the program: no test runner's context, Windows Forms installs its own
                SynchronizationContext.SetSynchronizationContext(null);
                MainForm = new MainForm();
                uiContext = SynchronizationContext.Current;
                Application.Run(MainForm);
            });
            // A form left open must not keep the test process alive.
            ui.IsBackground = true;
            // Windows Forms expects a single-threaded apartment.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Invoke needs the form's handle, so Ui can only be used once IsHandleCreated holds.
            Assert.True(WaitFor(() => uiContext != null && MainForm.IsHandleCreated, 20));
        }

        // runs on the program's thread, under its context, so that its background workers report back there
        public T Ui<T>(Func<T> func)
        {
            return (T)MainForm.Invoke(new Func<T>(() =>
            {
                SynchronizationContext.SetSynchronizationContext(uiContext);
                return func();
            }));
        }

        public T Find<T>(Form form, string name) where T : Control
        {
            // Single throws when the name is missing or used twice.
            return (T)Ui(() => form.Controls.Find(name, true).Single());
        }

        // another stand-in (stubs/stands.py) of some stands on another port
        public static Process StartStands(int count, string port)
        {
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs/stands.py");
            Process stands = Process.Start(new ProcessStartInfo("python3", script + " " + count + " " + port) { UseShellExecute = false });
            Assert.True(WaitFor(() => File.Exists(port), 10));
            return stands;
        }

        public static void StopStands(Process stands)
        {
            // kill with no signal sends SIGTERM; WaitForExit then holds until the process has
            // ended.
            Process.Start("kill", stands.Id.ToString()).WaitForExit();
            stands.WaitForExit();
        }

        /// <summary>
        /// Polls every 20 ms. It returns true as soon as done holds and false once the seconds have
        /// passed; done is checked at least once, even for zero.
        /// </summary>
        public static bool WaitFor(Func<bool> done, int seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Thread.Sleep(20);
            }
            return true;
        }

        public void Dispose()
        {
            // Null when StartProgram never ran.
            if (MainForm != null)
            {
                // Closing the main form ends Application.Run and so the program's thread.
                Ui(() => { MainForm.Close(); return true; });
            }
        }
    }

    // runs a class's tests in the order they are written: they share the stand-in and the port
    public class DeclarationOrderer : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // The metadata tokens of a class's methods rise in the order the methods are written.
            return testCases.OrderBy(t => t.TestMethod.Method.ToRuntimeMethod().MetadataToken);
        }
    }
}
