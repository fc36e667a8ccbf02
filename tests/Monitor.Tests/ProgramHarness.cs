using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Stubs;
using VALVOBEX.LiveNET;
using VALVOBEX.NorbeRix.Common.Camera;
using VALVOBEX.NorbeRix.Monitor.Controls;
using VALVOBEX.NorbeRix.Monitor.Forms;
using VALVOBEX.NorbeRix.Monitor.Utils;
using Xunit;

namespace Monitor.Tests
{
    using CameraControl = VALVOBEX.NorbeRix.Monitor.CameraControl;

    /// <summary>The program as the tests drive it: its UI thread, its main window and a stand-in camera's identity.</summary>
    public static class ProgramHarness
    {
        /// <summary>
        /// The program has one UI thread: it names itself when MainForm is made, and it alone
        /// pumps what the forms post (under Mono every form posts to the first such thread). So
        /// the tests run on one UI thread of their own, and share one MainForm.
        /// </summary>
        static readonly BlockingCollection<Action> Work = StartUiThread();
        static MainForm _mainForm;

        static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action action in work.GetConsumingEnumerable()) action();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The program is closed and its UI thread ends before the tests' domain unloads: Mono can crash aborting a thread that is still ending.
            AppDomain.CurrentDomain.DomainUnload += (s, e) => { work.Add(() => _mainForm?.Close()); work.CompleteAdding(); thread.Join(10000); };
            return work;
        }

        public static void OnUiThread(Action test)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() => { try { test(); } catch (Exception ex) { failure = ex; } finally { done.Set(); } });
                done.Wait();
            }
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        public static void Pump(Func<bool> done, double seconds = 15)
        {
            var start = DateTime.Now;
            while (!done() && (DateTime.Now - start).TotalSeconds < seconds) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static T Find<T>(Control parent, string name) where T : Control => (T)parent.Controls.Find(name, true)[0];

        public static object Call(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, args.Select(a => a.GetType()).ToArray(), null)
                  .Invoke(target, args);

        public static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);

        /// <summary>Acts on the first visible form of type T (that is ready, where asked) once it is open: a timer, so it runs within a modal dialog's loop.</summary>
        public static System.Windows.Forms.Timer WhenOpen<T>(Action<T> act, Func<T, bool> ready = null) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T open = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (ready == null || ready(f)));
                if (open == null) return;
                timer.Stop();
                act(open);
            };
            timer.Start();
            return timer;
        }

        /// <summary>Answers the next file dialog (save or open) with the file and the filter (1 based), as the user fills it in.</summary>
        public static System.Windows.Forms.Timer AnswerFileDialog(string file, int filterIndex) => WhenOpen<Form>(dialog =>
        {
            object owner = dialog.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
            Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
            ((ComboBox)field("fileTypeComboBox")).SelectedIndex = filterIndex - 1;
            ((ComboBox)field("fileNameComboBox")).Text = file;
            ((Button)field("openSaveButton")).PerformClick();
        }, f => f.GetType().Name == "DialogForm");

        public static Identity Furnace()
        {
            using (Finder finder = Finder.CreateFinder(Finder.Service.ValvobexCameras))
            {
                Identity identity = finder.CreateSCameraIdentity("127.0.0.11");
                identity.Name = "Furnace S";
                return identity;
            }
        }

        /// <summary>The main window as Program makes it, started with one remembered camera (and one of a model no longer supported).</summary>
        public static MainForm MainForm()
        {
            if (_mainForm == null)
            {
                var remembered = new RememberedCameras();
                Identity retired = Furnace();
                retired.ModelID = "X";
                remembered.Add(new RememberedCamera(retired, 0, 0, true));
                remembered.Add(new RememberedCamera(Furnace(), 0, 0, true));
                UserSettings.AutoConnect = true;
                UserSettings.SaveSettings(remembered);

                _mainForm = new MainForm();
                bool shown = false;
                _mainForm.Shown += (s, e) => shown = true;
                _mainForm.Show();
                Pump(() => shown);
            }
            return _mainForm;
        }

        /// <summary>The text of the message box that an action shows, which is then closed.</summary>
        public static string Message(Action show)
        {
            string text = null;
            using (WhenOpen<Form>(box => { text = Field<string>(box, "msgbox_text"); box.Close(); }, f => f.GetType().Name == "MessageBoxForm"))
                show();
            return text;
        }

        /// <summary>A text of the program's string table.</summary>
        public static string Text(string key) =>
            new System.Resources.ResourceManager("VALVOBEX.NorbeRix.Monitor.Languages.MonitorResources", typeof(MainForm).Assembly).GetString(key);

    }
}
