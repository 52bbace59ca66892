/*
 * The rules, branches and error paths that the user tasks rest on.
 */
namespace UpdatorGUI3.Tests
{
    using System.IO;
    using System.Linq;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Each test drives one WindowDriver, built from the given camera set text or with no argument,
    /// and disposes it through using.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The version and build-time columns a row ends with once the new firmware is written, as
        /// rows join their cells with '|'.
        /// </summary>
        private const string NewFirmware = "|2.8.1.0|2026-11-30 09:00:00";

        [Fact]
        public void EmptySetSaysNoCamerasDetected()
        {
            // An empty set lists neither bus nor CameraLink cameras, so the grid has no rows and
            // the label takes its zero wording.
            using (var driver = new WindowDriver(string.Empty))
            {
                Assert.Empty(driver.Rows);
                Assert.Equal("Camera List (No cameras detected)", driver.Text("m_cameraListLabel"));
            }
        }

        [Fact]
        public void TwoSelectedCamerasAreUpdatedOneAfterTheOther()
        {
            using (var driver = new WindowDriver())
            {
                // Rows 0 and 1 are the USB 3.0 camera 15231001 and the GigE camera 14120522, whose
                // serials the log checks below.
                driver.StartUpdate(WindowDriver.Firmware, 0, 1);

                driver.WaitForUpdates();
                Assert.All(driver.Rows.Take(2), row => Assert.Contains(NewFirmware, row));
                Assert.True(driver.Enabled("m_quitButton"));
                string log = driver.Log;
                // The first "written" message coming before the last "Updating " line shows the
                // cameras are written one after the other, not together.
                Assert.True(log.IndexOf("Firmware 2.8.1.0 written.") < log.LastIndexOf("Updating "));
                Assert.Contains("(15231001)", log);
                Assert.Contains("(14120522)", log);
                WindowDriver.WaitUntil(() => driver.Ui(() => driver.Grid.SelectedRows.Count == 2));
            }
        }

        [Fact]
        public void MissingFirmwareFileIsRefusedAndNothingIsWritten()
        {
            using (var driver = new WindowDriver())
            {
                // The missing file is refused before any camera is touched: no "Updating " line,
                // and the camera set file keeps its exact text.
                driver.StartUpdate(Path.Combine(WindowDriver.Directory, "missing.zim"), 0);

                Assert.EndsWith("Error updating firmware.\nPlease select a firmware file", driver.Answer());
                Assert.DoesNotContain("Updating ", driver.Log);
                Assert.Equal(WindowDriver.SampleSet, File.ReadAllText(driver.CameraSet));
            }
        }

        [Fact]
        public void CameraTheLibraryCannotFindFailsTheUpdate()
        {
            using (var driver = new WindowDriver())
            {
                // Emptying the set after the listing leaves row 0 on screen while the library can
                // no longer find camera 15231001.
                File.WriteAllText(driver.CameraSet, string.Empty);
                driver.StartUpdate(WindowDriver.Firmware, 0);

                string answer;
                // Any number of "Error populating camera." answers, none included, may come first;
                // the loop skips them to reach the failure summary.
                while ((answer = driver.Answer()).StartsWith("Error populating camera."))
                {
                }
                Assert.StartsWith("One or more devices failed", answer);
                driver.WaitForUpdates();
                Assert.Equal("Update failed.", driver.Text("m_currentOperationValue"));
                Assert.Contains("Camera 15231001 not found.", driver.Log);
            }
        }

        [Fact]
        public void CameraWithoutSerialIsProgrammedByNodeAndAnInvalidNodeAborts()
        {
            // Serial 0 makes the window fall back to programming by node number, here 0.
            using (var driver = new WindowDriver(
                "USB3|0|Grasshopper3 GS3-U3-23S6C|color|2.7.3.0|2016-03-14 10:22:05|00:00:00:00:00:01|none\n"))
            {
                driver.StartUpdate(WindowDriver.Firmware, 0);

                driver.WaitForUpdates();
                Assert.Contains(NewFirmware, driver.Rows[0]);
                Assert.True(driver.Enabled("m_quitButton"));
                Assert.Contains("Failed to get serial number from camera.\nAttempting to program by node Number(0).", driver.Log);

                // Putting -1 in the node cell drives the invalid-node branch; the second run must
                // write nothing, so only the first run's "Updating " line stays in the log.
                driver.Ui(() => driver.Grid.Rows[0].Cells[0].Value = "-1");
                driver.StartUpdate(WindowDriver.Firmware, 0);

                driver.WaitForUpdates(2);
                Assert.Contains("Invalid node number.\nAbort update.", driver.Log);
                Assert.True(driver.Enabled("m_quitButton"));
                Assert.Single(driver.Log.Split('\n'), line => line.StartsWith("Updating "));
            }
        }

        [Fact]
        public void UpdateHandsOnTheChosenOptions()
        {
            using (var driver = new WindowDriver("USB2|11020033|Compressor|color|1.0.0.0|2011-01-01 00:00:00|none|none\n"))
            {
                driver.Select(0);
                driver.Ui(() =>
                {
                    // The options text is split at spaces into one "Option:" line each, logged
                    // between the memory-channel line and the Ladybug2 head line.
                    driver.Get<CheckBox>("m_ladybug2HeadCheckBox").Checked = true;
                    driver.Get<CheckBox>("m_clearMemoryChannelsCheckBox").Checked = true;
                    driver.Get<TextBox>("m_textOptionsValue").Text = "-verbose -noreset";
                });
                driver.StartUpdate(WindowDriver.Firmware, 0);

                driver.WaitForUpdates();
                Assert.Equal("Update complete.", driver.Text("m_currentOperationValue"));
                Assert.Contains("Memory channels will be cleared.\nOption: -verbose\nOption: -noreset\nUpdating the Ladybug2 head.", driver.Log);
            }
        }

        [Fact]
        public void ClosingWhileWritingIsRefused()
        {
            using (var driver = new WindowDriver())
            {
                driver.StartUpdate(WindowDriver.Firmware, 0);
                // A disabled Quit button marks that writing has begun; Close is queued onto the UI
                // thread so this thread stays free to answer the refusal.
                WindowDriver.WaitUntil(() => !driver.Enabled("m_quitButton"));
                driver.Window.BeginInvoke((System.Action)driver.Window.Close);

                Assert.Equal("Can not close window while updator is writing firmware.", driver.Answer());
                driver.WaitForUpdates();
                Assert.Contains(NewFirmware, driver.Rows[0]);
                Assert.True(driver.Enabled("m_quitButton"));
                // The refused close leaves the window open after the write ends.
                Assert.False(driver.Closed);
            }
        }
    }
}
