/*
 * Starts the updator as Program does, on its own UI thread, with a camera set written for the
 * test, and drives it as a user would: clicks, text, row selection and answers to dialogs.
 */
namespace UpdatorGUI3.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    internal sealed class WindowDriver : IDisposable
    {
        public const string SampleSet =
            "USB3|15231001|Grasshopper3 GS3-U3-23S6C|color|2.7.3.0|2016-03-14 10:22:05|00:00:00:00:00:01|none\n" +
            "GigE|14120522|Blackfly BFLY-PGE-13E4M|mono|1.42.3.0|2015-11-02 08:15:40|00:B0:9D:D7:8C:0A|192.168.0.10\n" +
            "GigE|14120577|Blackfly BFLY-PGE-50A2C|color|1.42.3.0|2015-11-02 08:15:40|00:B0:9D:D7:8C:41|none\n" +
            "CameraLink|12030411|GZL-CL-22C5|mono|1.3.2.1|2013-05-20 12:00:00|none|none\n" +
            "CameraLink|12030488|GZL-CL-41C6|mono|1.3.2.1|2013-05-20 12:00:00|none|none\n";

        public static readonly string Directory = System.IO.Directory.CreateDirectory(
            Path.Combine(Path.GetTempPath(), "updator-tests-" + Process.GetCurrentProcess().Id)).FullName;

        /// <summary>A firmware file for the updator stand-in: version, then build time.</summary>
        public static readonly string Firmware = WriteFile("new.zim", "2.8.1.0\n2026-11-30 09:00:00\n");

        private readonly Thread m_uiThread;

        private int m_updatesFinished;

        public WindowDriver(string cameras = SampleSet)
        {
            CameraSet = Path.Combine(Directory, Guid.NewGuid() + ".txt");
            File.WriteAllText(CameraSet, cameras);
            Environment.SetEnvironmentVariable("UPDATOR_CAMERA_SET", CameraSet);

            MethodInfo main = typeof(UpdatorWindow).Assembly.EntryPoint;
            m_uiThread = new Thread(() => main.Invoke(null, null));
            m_uiThread.SetApartmentState(ApartmentState.STA);
            m_uiThread.IsBackground = true;
            m_uiThread.Start();
            Window = WaitFor(() => Application.OpenForms.OfType<UpdatorWindow>().FirstOrDefault(w => w.Visible));
            // Drives it only once the message loop runs: the DoEvents at the end of the load would
            // take the quit message of a click made earlier, and the window would never end.
            WaitUntil(() => Ui(() => Application.MessageLoop));
            // Counts the ends of updates after the window's own handler, the update thread's last touch of the window.
            typeof(UpdatorWindow).GetEvent("m_finishedUpdatingMultipleCameras", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetAddMethod(true).Invoke(Window, new object[] { (EventHandler)((sender, e) => Interlocked.Increment(ref m_updatesFinished)) });
        }

        public string CameraSet { get; }

        public UpdatorWindow Window { get; }

        public bool Closed => !m_uiThread.IsAlive;

        public string Log => Ui(() => Get<TextBox>("m_logTextBox").Text);

        public DataGridView Grid => Get<DataGridView>("m_cameraListDataGrid");

        /// <summary>The rows as "cell|cell|...", read on the UI thread.</summary>
        public string[] Rows => Ui(() => Grid.Rows.Cast<DataGridViewRow>()
            .Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToArray());

        public static string WriteFile(string name, string text)
        {
            string path = Path.Combine(Directory, name);
            File.WriteAllText(path, text);
            return path;
        }

        public string Text(string control) => Ui(() => Get<Control>(control).Text);

        public bool Enabled(string control) => Ui(() => Get<Control>(control).Enabled);

        /// <summary>
        /// Whether the control is a line of text high, a button inside the frame of 4 pixels a side that Mono draws its text in,
        /// and lies inside each of its parents, so that a user reads and clicks it.
        /// </summary>
        public bool Shown(string control) => Ui(() =>
        {
            for (Control shown = Get<Control>(control); shown != Window; shown = shown.Parent)
            {
                if (shown.Height - (shown is Button ? 8 : 0) < shown.Font.Height || !shown.Parent.ClientRectangle.Contains(shown.Bounds))
                {
                    return false;
                }
            }
            return true;
        });

        /// <summary>Puts the path into the firmware text box, selects the rows, clicks Update and says Yes.</summary>
        public void StartUpdate(string firmware, params int[] rows)
        {
            Ui(() => Get<TextBox>("m_firmwareUpdateFileValue").Text = firmware);
            Select(rows);
            Click("m_updateFirmwareButton");
            Assert.StartsWith("WARNING.", Answer(DialogResult.Yes));
        }

        /// <summary>Waits until as many updates have ended, so that the window may close without an update thread still at it.</summary>
        public void WaitForUpdates(int count = 1)
        {
            WaitUntil(() => Volatile.Read(ref m_updatesFinished) == count);
        }

        public T Get<T>(string field)
        {
            return (T)typeof(UpdatorWindow).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Window);
        }

        public T Ui<T>(Func<T> action)
        {
            return (T)Window.Invoke(action);
        }

        public void Ui(Action action)
        {
            Window.Invoke(action);
        }

        /// <summary>Clicks the button without waiting, as a dialog may open.</summary>
        public void Click(string button)
        {
            Window.BeginInvoke((Action)(() => Get<Button>(button).PerformClick()));
        }

        /// <summary>Calls a handler of the window without waiting, as a dialog may open.</summary>
        public void Handle(string handler, object sender, EventArgs e)
        {
            MethodInfo method = typeof(UpdatorWindow).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance);
            Window.BeginInvoke((Action)(() => method.Invoke(Window, new[] { sender, e })));
        }

        public void Select(params int[] rows)
        {
            Ui(() =>
            {
                Grid.ClearSelection();
                Grid.CurrentCell = Grid.Rows[rows[0]].Cells[0];
                foreach (int row in rows)
                {
                    Grid.Rows[row].Selected = true;
                }
            });
        }

        /// <summary>Waits for a message box, answers it, and returns its text.</summary>
        public string Answer(DialogResult answer = DialogResult.OK)
        {
            Form box = WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(
                f => f.GetType().Name == "MessageBoxForm" && f.Visible));
            string text = (string)box.Invoke((Func<string>)(() =>
            {
                box.DialogResult = answer;
                return (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
            }));
            WaitUntil(() => !Application.OpenForms.Cast<Form>().Contains(box));
            return text;
        }

        public static T WaitFor<T>(Func<T> probe, int seconds = 30) where T : class
        {
            for (var watch = Stopwatch.StartNew(); watch.Elapsed.TotalSeconds < seconds; Thread.Sleep(50))
            {
                T value;
                try
                {
                    value = probe();
                }
                catch (InvalidOperationException)
                {
                    continue;
                }
                if (value != null)
                {
                    return value;
                }
            }
            throw new TimeoutException("Waited in vain.");
        }

        public static void WaitUntil(Func<bool> condition, int seconds = 30)
        {
            WaitFor(() => condition() ? string.Empty : null, seconds);
        }

        public void Dispose()
        {
            if (!Closed && Window.IsHandleCreated)
            {
                Window.BeginInvoke((Action)Window.Close);
                m_uiThread.Join(10000);
            }
        }
    }
}
