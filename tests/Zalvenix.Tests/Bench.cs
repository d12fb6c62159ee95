using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using _ZALVENIX;
using StandIns;
using Xunit;
using Xunit.Sdk;

// The controls share static serial ports and the working directory: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: Zalvenix.Tests.FinalizeBetweenTests]

namespace Zalvenix.Tests
{
    /// <summary>Runs the finalizers of what earlier tests left (forms, and the Graphics that Mono's Form constructor
    /// never disposes) while this thread waits, before each test. Under Mono, libgdiplus freeing them on the finalizer
    /// thread while this thread draws text can corrupt the native heap (a crash, or a hang in Mono's crash reporter);
    /// zalvenix.sh gives the test host a nursery large enough that no other collection falls inside a test.</summary>
    public class FinalizeBetweenTestsAttribute : BeforeAfterTestAttribute
    {
        public override void Before(MethodInfo methodUnderTest)
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>Test helpers: device stand-ins on ptys in the test's working directory, and message boxes answered and recorded.</summary>
    public static class Bench
    {
        static Bench()
        {
            // Mono's file dialogs open in the folder last used by any Mono program of this user; one that no longer
            // exists leaves them on a virtual Desktop where a typed path is not taken. Start them in the test folder.
            Type config = typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig");
            MethodInfo set = config == null ? null : config.GetMethod("SetValue", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            if (set != null) set.Invoke(null, new object[] { "FileDialog", "LastFolder", AppDomain.CurrentDomain.BaseDirectory });
        }

        /// <summary>Starts a device stand-in linked as <paramref name="link"/> (e.g. "COM2") in the test's working directory.</summary>
        public static T Start<T>(string link) where T : SerialDevice, new()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            // The controls close their shared static port when finalized: let earlier tests' controls go first.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            var device = new T();
            device.Start(link);
            return device;
        }

        /// <summary>Runs <paramref name="action"/>, closing every message box it shows with <paramref name="answer"/>; returns their texts.</summary>
        public static List<string> Answering(Action action, DialogResult answer = DialogResult.OK)
        {
            var texts = new List<string>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "MessageBoxForm" || !form.Visible) continue;
                    FieldInfo field = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    texts.Add(field != null ? (string)field.GetValue(form) : form.Text);
                    form.DialogResult = answer;
                    form.Close();
                    break;
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Runs <paramref name="action"/> once, <paramref name="ms"/> milliseconds from now, from the message loop (e.g. inside a modal window).</summary>
        public static void After(int ms, Action action)
        {
            var timer = new Timer { Interval = ms };
            timer.Tick += (s, e) => { timer.Dispose(); action(); };
            timer.Start();
        }

        /// <summary>Opens FrmConnect from <paramref name="frm"/>'s menu, picks the 7ISW on COM1, the collector and its port, ticks the CCD, connects;
        /// returns the message box texts.</summary>
        public static List<string> Connect(FrmMain frm, short collector, int port, bool ccd)
        {
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                var connect = Application.OpenForms.OfType<FrmConnect>().FirstOrDefault(f => f.Visible);
                if (connect == null) return;
                timer.Stop();
                connect.CboISWPort.SelectedIndex = 0;
                connect.CboDataCollector.SelectedIndex = collector;
                connect.CboCollectorPort.SelectedIndex = port - 1;
                connect.ChkCCD.Checked = ccd;
                connect.BtnConnect.PerformClick();
                if (!connect.IsDisposed) connect.Close();
            };
            timer.Start();
            var texts = Answering(() => Get<ToolStripItem>(frm, "MnuConnect").PerformClick());
            timer.Dispose();
            return texts;
        }

        /// <summary>A private field of <paramref name="owner"/>, e.g. a control of a form.</summary>
        public static T Get<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>Pumps window messages for <paramref name="milliseconds"/>.</summary>
        public static void Pump(int milliseconds)
        {
            int start = Environment.TickCount;
            while (Environment.TickCount - start < milliseconds)
                Application.DoEvents();
        }
    }
}
