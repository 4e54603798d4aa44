/*
 * Shared helpers for the UI tests. WorkDir gives each test a fresh temporary current directory
 * holding a copy of the build's Config files. UI pumps the WinForms message loop and reaches
 * private fields and protected methods by reflection. Dialogs answers the notify dialogs from a UI
 * timer. Parallel runs are turned off because tests change the process-wide current directory and
 * share Application.OpenForms.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using _Library_;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AVMP.Tests
{
    /// <summary>A fresh working folder holding the Windows-style names the window reads.</summary>
    public sealed class WorkDir : IDisposable
    {
        public static readonly string ConfigSrc = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config");
        public readonly string Dir;
        private readonly string oldDir;

        public WorkDir()
        {
            Dir = Path.Combine(Path.GetTempPath(), "avmp_" + Guid.NewGuid().ToString("N"));
            // The folder is made under the literal name @"..\Config" inside Dir, the same string
            // the window uses, and every file from ConfigSrc is copied there.
            Directory.CreateDirectory(Path.Combine(Dir, @"..\Config"));
            foreach (string f in Directory.GetFiles(ConfigSrc))
                File.Copy(f, Path.Combine(Dir, @"..\Config", Path.GetFileName(f)));
            oldDir = Environment.CurrentDirectory;
            // Changing the process-wide current directory makes the window's relative paths
            // resolve inside Dir until Dispose.
            Environment.CurrentDirectory = Dir;
        }

        public string this[string name] { get { return Path.Combine(Dir, name); } }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            // The old directory is restored before the delete; an IOException from a file still in
            // use leaves the folder behind.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    public static class UI
    {
        public static void Pump(int ms)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // DoEvents runs about every 5 ms, so timers, Show and layout messages are handled on
            // the test thread.
            while (sw.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(5); }
        }

        public static bool WaitFor(Func<bool> cond, int ms = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (sw.ElapsedMilliseconds < ms)
            {
                if (cond()) return true;
                Application.DoEvents();
                Thread.Sleep(5);
            }
            // One last check after the time runs out counts a condition that became true during
            // the final sleep.
            return cond();
        }

        public static T Get<T>(object o, string field)
        {
            // Only fields declared on the runtime type are searched; an unknown name gives a null
            // FieldInfo, so GetValue throws.
            return (T)o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Protected(Control c, string method, params object[] args)
        {
            // The method is looked up on Control itself, so only Control's non-public methods can
            // be called, with matching arguments.
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, args);
        }

        public static string Log(string file)
        {
            // Logs are read from the build folder, not the WorkDir. The shared FileShare flags let
            // the file be read while the program still writes it.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", file);
            if (!File.Exists(path)) return "";
            using (var s = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            using (var r = new StreamReader(s)) return r.ReadToEnd();
        }
    }

    /// <summary>
    /// Answers the modal dialogs (FRM_Notify_*) from a timer, as an operator would, and keeps their texts.
    /// </summary>
    public sealed class Dialogs : IDisposable
    {
        public readonly List<string> Texts = new List<string>();
        public DialogResult Answer = DialogResult.Yes;
        public readonly Queue<DialogResult> Answers = new Queue<DialogResult>();
        /// <summary>
        /// A WinForms timer ticks on the UI thread, and only while messages are pumped, as in Pump,
        /// WaitFor or a modal dialog's loop.
        /// </summary>
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    // Only visible notify dialogs are answered; anything else is skipped.
                    if (!(f is FRM_Notify_YesNo || f is FRM_Notify_MsgOnly) || !f.Visible) continue;
                    Texts.Add(f.Controls.OfType<Label>().First().Text);
                    // Queued answers are used in order, and once the queue is empty the default
                    // Answer is given.
                    DialogResult answer = Answers.Count > 0 ? Answers.Dequeue() : Answer;
                    // The button is found by its caption: the single confirm button for
                    // message-only dialogs, or the yes or no button for the others.
                    string button = f is FRM_Notify_MsgOnly ? "확인" : (answer == DialogResult.Yes ? "예" : "아니오");
                    f.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
                }
            };
            timer.Start();
        }

        public string Last { get { return Texts.Count > 0 ? Texts[Texts.Count - 1] : ""; } }

        public void Dispose() { timer.Stop(); timer.Dispose(); }
    }
}
