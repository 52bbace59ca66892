/*
 * One test for each task a user does with the updator, through the window as Program starts it.
 */
namespace UpdatorGUI3.Tests
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Xunit;

    public class UserTaskTests
    {
        [Fact]
        public void StartListsEveryCameraOfTheSet()
        {
            using (var driver = new WindowDriver())
            {
                // Bus cameras come first, numbered by node, then the CameraLink cameras with their
                // own index from 0; row 2 is a GigE camera that discovery finds but the bus
                // manager leaves out because its IP field is empty or none.
                Assert.Equal(new[]
                {
                    "0|Grasshopper3 GS3-U3-23S6C|USB 3.0|Color|15231001|2.7.3.0|2016-03-14 10:22:05",
                    "1|Blackfly BFLY-PGE-13E4M|GigE|Black and White|14120522|1.42.3.0|2015-11-02 08:15:40",
                    "2|Blackfly BFLY-PGE-50A2C|GigE|N/A|14120577|N/A|ForceIP required before updating is possible",
                    "0|Gazelle GZL-CL-22C5|CameraLink|Black and White|12030411|1.3.2.1|2013-05-20 12:00:00",
                    "1|Gazelle GZL-CL-41C6|CameraLink|Black and White|12030488|1.3.2.1|2013-05-20 12:00:00",
                }, driver.Rows);
                Assert.Equal("Camera List (5 cameras detected)", driver.Text("m_cameraListLabel"));
                // The loading window keeps its last step message after start-up, so its single
                // label still reads the ready text.
                Assert.Equal("Updator is ready...", driver.Ui(() => driver.Get<Form>("m_loadingWindow").Controls.Cast<Control>()
                    .Single(c => c is Label).Text));
            }
        }

        [Fact]
        public void StartWithoutTheUpdatorLibraryShowsTheErrorAndCloses()
        {
            // The window runs in its own mono process so its start-up failure, an error dialog
            // followed by exit, can't end the test run.
            var start = new ProcessStartInfo("mono", typeof(UpdatorWindow).Assembly.Location) { UseShellExecute = false };
            // Without LD_LIBRARY_PATH the child's loader does not search the directories that
            // variable names for the native updator library.
            start.EnvironmentVariables.Remove("LD_LIBRARY_PATH");
            start.EnvironmentVariables["UPDATOR_CAMERA_SET"] = WindowDriver.WriteFile("nolib.txt", WindowDriver.SampleSet);
            using (Process updator = Process.Start(start))
            {
                // xdotool search --sync blocks until a window with the error dialog's title exists
                // and prints its window id.
                string dialog = Run("xdotool", "search --sync --name \"Northwind Imaging Updator 3 Error\"").Trim();
                Assert.NotEmpty(dialog);
                Run("xdotool", "key --window " + dialog + " Return");
                Assert.True(updator.WaitForExit(30000));
            }
        }

        [Fact]
        public void RefreshRelistsTheBus()
        {
            using (var driver = new WindowDriver())
            {
                // The appended USB 2.0 line is the fourth bus line, so it becomes node 3.
                File.AppendAllText(driver.CameraSet, "USB2|13110042|Chameleon CMLN-13S2M|mono|1.1.0.0|2012-01-01 00:00:00|none|none\n");
                driver.Click("m_refreshCameraListBtn");

                WindowDriver.WaitUntil(() => driver.Rows.Length == 6);
                Assert.Contains("3|Chameleon CMLN-13S2M|USB 2.0|Black and White|13110042|1.1.0.0|2012-01-01 00:00:00", driver.Rows);
                // The bus reset line shows the rescan reached the window through its bus callback.
                Assert.Contains("*** BUS RESET *** - ", driver.Log);
                // The test ends only once Refresh and the grid are both enabled again after the
                // relist.
                WindowDriver.WaitUntil(() => driver.Enabled("m_refreshCameraListBtn") && driver.Enabled("m_cameraListDataGrid"));
            }
        }

        [Fact]
        public void SelectionEnablesForceIpAndTheLadybug2Head()
        {
            using (var driver = new WindowDriver(WindowDriver.SampleSet +
                "USB2|11020033|Compressor|color|1.0.0.0|2011-01-01 00:00:00|none|none\n"))
            {
                // One GigE row alone enables Force IP; adding a second row or choosing the USB 3.0
                // row disables it.
                driver.Select(1);
                Assert.True(driver.Enabled("m_forceIP"));
                driver.Select(1, 2);
                Assert.False(driver.Enabled("m_forceIP"));
                driver.Select(0);
                Assert.False(driver.Enabled("m_forceIP"));
                Assert.False(driver.Enabled("m_ladybug2HeadCheckBox"));

                // Row 2 alone enables the Ladybug2 head option, and adding row 0 disables it
                // again.
                driver.Select(2);
                Assert.True(driver.Enabled("m_ladybug2HeadCheckBox"));
                driver.Select(2, 0);
                Assert.False(driver.Enabled("m_ladybug2HeadCheckBox"));
            }
        }

        [Fact]
        public void ForceIpConnectsTheGreyCamera()
        {
            using (var driver = new WindowDriver())
            {
                // Force IP writes an address into this camera's line of the set file, so it joins
                // the bus and its row fills in; the nth GigE line gets 169.254.(100 + n/250).(1 +
                // n%250), so n = 2 gives 169.254.100.3.
                driver.Select(2);
                driver.Click("m_forceIP");

                WindowDriver.WaitUntil(() => driver.Rows[2] == "2|Blackfly BFLY-PGE-50A2C|GigE|Color|14120577|1.42.3.0|2015-11-02 08:15:40");
                Assert.Equal(System.Drawing.Color.White, driver.Ui(() => driver.Grid.Rows[2].DefaultCellStyle.BackColor));
            }
        }

        [Fact]
        public void OpenedFirmwareFileEnablesUpdate()
        {
            using (var driver = new WindowDriver())
            {
                var dialog = driver.Get<OpenFileDialog>("m_openFirmwareFileDialog");
                driver.Click("m_openFileButton");
                // The file dialog's form is read from the private FileDialog field "form", then
                // filled in and confirmed through that form's Invoke, on the thread that owns it.
                Form form = WindowDriver.WaitFor(() => (Form)typeof(FileDialog).GetField("form", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog));
                WindowDriver.WaitUntil(() => form.Visible);
                form.Invoke((Action)(() =>
                {
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = WindowDriver.Firmware;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                }));

                WindowDriver.WaitUntil(() => driver.Text("m_firmwareUpdateFileValue") == WindowDriver.Firmware);
                Assert.True(driver.Enabled("m_updateFirmwareButton"));
                // Clearing the path text disables Update again, so the button follows the text box
                // and not just the dialog.
                driver.Ui(() => driver.Get<TextBox>("m_firmwareUpdateFileValue").Text = string.Empty);
                Assert.False(driver.Enabled("m_updateFirmwareButton"));
            }
        }

        [Fact]
        public void UpdateWritesTheFirmwareToTheSelectedCamera()
        {
            // As on Windows under a debugger: a control touched off the UI thread throws.
            Control.CheckForIllegalCrossThreadCalls = true;
            // CheckForIllegalCrossThreadCalls is static and is not reset here, so later tests in
            // this process also run with the check on.
            using (var driver = new WindowDriver())
            {
                // The flags latch: a non-zero bar seen at any poll counts even if the bar is reset
                // before polling ends.
                bool globalMoved = false, localMoved = false;
                driver.StartUpdate(WindowDriver.Firmware, 0);

                WindowDriver.WaitUntil(() => driver.Ui(() =>
                {
                    globalMoved |= driver.Get<ProgressBar>("m_globalProgressBar").Value > 0;
                    localMoved |= driver.Get<ProgressBar>("m_localProgressBar").Value > 0;
                    return driver.Rows[0].Contains("|2.8.1.0|2026-11-30 09:00:00") && driver.Get<Button>("m_quitButton").Enabled;
                }));
                Assert.True(globalMoved && localMoved);
                Assert.Equal("Update complete.", driver.Text("m_currentOperationValue"));
                Assert.Contains("Updating Grasshopper3 GS3-U3-23S6C (15231001)", driver.Log);
                Assert.Contains("Step: writing", driver.Log);
                driver.WaitForUpdates();
                Assert.True(driver.Ui(() => driver.Grid.Rows[0].Selected));
            }
        }

        [Fact]
        public void EncryptWritesTheEncryptedCopy()
        {
            using (var driver = new WindowDriver())
            {
                // The encrypted copy goes next to the input with ".enc" appended and must not
                // equal it.
                string plain = WindowDriver.WriteFile("plain.ini", "key=value\n");
                driver.Ui(() => driver.Get<TextBox>("m_firmwareUpdateFileValue").Text = plain);
                driver.Handle("OnEncryptFileButtonClick", null, EventArgs.Empty);

                WindowDriver.WaitUntil(() => driver.Log.Contains("Encrypted file written to " + plain + ".enc."));
                Assert.NotEqual(File.ReadAllBytes(plain), File.ReadAllBytes(plain + ".enc"));

                driver.Ui(() => driver.Get<TextBox>("m_firmwareUpdateFileValue").Text = plain + ".missing");
                driver.Handle("OnEncryptFileButtonClick", null, EventArgs.Empty);
                Assert.StartsWith("The firmware file does not exist.", driver.Answer());
            }
        }

        [Fact]
        public void DownloadLinkOpensTheBrowser()
        {
            string opened = Path.Combine(WindowDriver.Directory, "opened.txt");
            string bin = Directory.CreateDirectory(Path.Combine(WindowDriver.Directory, "bin")).FullName;
            // The script writes its arguments to opened.txt; putting its directory first on PATH
            // makes LaunchBrowser's Process.Start("xdg-open", ...) find it before any other
            // xdg-open.
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$@\" > " + opened + "\n");
            Run("chmod", "+x " + Path.Combine(bin, "xdg-open"));
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                using (var driver = new WindowDriver())
                {
                    var link = driver.Get<LinkLabel>("m_downloadLink");
                    Assert.True(driver.Shown("m_downloadLink"));
                    // OnLinkClicked is protected, so reflection raises the link's click as a mouse
                    // click would, on the UI thread.
                    driver.Ui(() => typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) }));

                    WindowDriver.WaitUntil(() => File.Exists(opened) && File.ReadAllText(opened).Length > 0);
                    Assert.Equal("www.northwind-imaging.example/support/downloads/index.asp\n", File.ReadAllText(opened));
                }
            }
            finally
            {
                // The finally restores PATH even when an assertion fails, since the variable is
                // process-wide.
                Environment.SetEnvironmentVariable("PATH", path);
            }
        }

        [Fact]
        public void QuitExitsAndUnregistersTheBusCallback()
        {
            using (var driver = new WindowDriver())
            {
                // The bus manager is taken before Quit so it can be rescanned after the window
                // closes; a bus reset line would mean the window's callback was still registered.
                var busManager = driver.Get<FlyCapture2Managed.ManagedBusManager>("m_busMgr");
                Assert.True(driver.Shown("m_quitButton"));
                driver.Click("m_quitButton");

                WindowDriver.WaitUntil(() => driver.Closed);
                busManager.RescanBus();
                Assert.DoesNotContain("BUS RESET", driver.Get<TextBox>("m_logTextBox").Text);
            }
        }

        internal static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            // The walk goes up the base types until one declares the field; a name declared
            // nowhere ends in a NullReferenceException once the walk passes object.
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null)
            {
                type = type.BaseType;
            }
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        internal static string Run(string program, string arguments)
        {
            var start = new ProcessStartInfo(program, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit, so a child filling the
                // pipe can't block both processes.
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }
    }
}
