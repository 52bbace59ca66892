namespace UpdatorGUI3
{
    using FlyCapture2Managed;
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>
    /// Main Window for FlyCapture2 firmware update utility
    /// </summary>
    public partial class UpdatorWindow : Form
    {
        #region Window Members

        private Label m_updatorGuiTitleLabel;
        private TableLayoutPanel m_windowLayoutPanel;
        private Label m_cameraListLabel;
        private Label m_companyInfoLabel;
        private Label m_progressLabel;
        private TableLayoutPanel m_progressLayoutPanel;
        private Label m_localProgressLabel;
        private Label m_globalProgressLabel;
        private Label m_currentOperationLabel;
        private Label m_currentOperationValue;
        private ProgressBar m_localProgressBar;
        private ProgressBar m_globalProgressBar;
        private TableLayoutPanel m_operationsLayoutPanel;
        private Label m_firmwareUpdateFileLabel;
        private TextBox m_firmwareUpdateFileValue;
        private Button m_openFileButton;
        private Button m_updateFirmwareButton;
        private ComboBox m_MOComboBox;
        private ComboBox m_partComboBox;
        private Button m_encryptFileButton;
        private Label m_textOptionsLabel;
        private TextBox m_textOptionsValue;
        private CheckBox m_ladybug2HeadCheckBox;
        private CheckBox m_clearMemoryChannelsCheckBox;
        private Label m_logLabel;
        private TextBox m_logTextBox;
        private TableLayoutPanel m_footLayoutPanel;
        private Button m_quitButton;
        private Label m_downloadLinkLabel;
        private LinkLabel m_downloadLink;
        private OpenFileDialog m_openFirmwareFileDialog;
        private TableLayoutPanel tableLayoutPanel1;
        private Label m_operationLabel;
        private DataGridView m_cameraListDataGrid;
        private DataGridViewTextBoxColumn m_columnNode;
        private DataGridViewTextBoxColumn m_columnName;
        private DataGridViewTextBoxColumn m_columnType;
        private DataGridViewTextBoxColumn m_columnColor;
        private DataGridViewTextBoxColumn m_columnSN;
        private DataGridViewTextBoxColumn m_columnFirmwareVersion;
        private DataGridViewTextBoxColumn m_columnFirmwareBuildDate;
        private Button m_refreshCameraListBtn;
        private TableLayoutPanel tableLayoutPanel2;
        private Button m_forceIP;
        private LoadingWindow m_loadingWindow;
        private IntPtr m_busResetHandle;
        private ManagedBusManager m_busMgr;
        private UpdatorEventsManager m_eventMgr;
        private bool m_initialized;
        private List<string> m_selectedCameras;
        private bool m_populatingCameras;
        private System.Threading.Semaphore m_updateSemaphore;
        #endregion

        /// <summary>
        /// Handles the FormClosing event of the UpdatorWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="FormClosingEventArgs"/> instance containing the event data.</param>
        private void UpdatorWindowClosing(object sender, FormClosingEventArgs e)
        {
            if( !m_quitButton.Enabled )
            {
                e.Cancel = true;
                ShowErrorMessageDialog("Can not close window while updator is writing firmware.");
                return;
            }
            
            // Unregister the bus reset callback.
            try
            { 
                m_busMgr.UnregisterCallback(m_busResetHandle);
            }
            catch (FC2Exception fc2Ex)
            {
                ShowErrorMessageDialog("Error unregistering callback.", fc2Ex);
            }
        }

        private delegate void DisableCamListControlsCallback();
        private delegate void EnableCamListControlsCallback();
        private delegate void EnableButtonsCallback(bool isEnabled);
        private delegate void EnableForceIPButtonCallback(bool isEnabled);
        private delegate void FinalizeUpdateCallback(int retVal);
        private delegate void LogMessageCallback(String message);
        private delegate void OnProgressChangedCallback(string action, int globalPercent, int currentPercent);
        private delegate void UpdateTextBoxCallback(FirmwareUpdateDataSet dataset);
        private delegate void PopulateCameraCallback();
        private delegate void PutControlsInUpdatingStateCallback(bool isInUpdatingState);
        private delegate void ShowUpdateResultCallback();
        private event EventHandler m_finishedUpdatingMultipleCameras;

        /// <summary>
        /// Initializes a new instance of the <see cref="UpdatorWindow"/> class.
        /// </summary>
        public UpdatorWindow()
        {
            InitializeComponent();

            // May be enabled when a valid camera is selected.
            PutControlsInUpdatingState(false);
        }

        /// <summary>
        /// Shows an error message dialog.
        /// </summary>
        /// <param name="customMessage">The custom message.</param>
        /// <param name="ex">Specific exception.</param>
        private static void ShowErrorMessageDialog(
            string customMessage,
            Exception ex)
        {
            string errorMessage = customMessage + Environment.NewLine + ex.Message;
            MessageBox.Show(errorMessage,
                            "Northwind Imaging Updator 3 Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// Shows an error message dialog.
        /// </summary>
        /// <param name="message">The message.</param>
        private static void ShowErrorMessageDialog(string message)
        {
            MessageBox.Show(message,
                            "Northwind Imaging Updator 3 Error",
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
        }

        /// <summary>
        /// Handles the Load event of the UpdatorWindow control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UpdatorWindowLoad(object sender, EventArgs e)
        {
            InitializeLoadingWindow();

            InitializeUpdatorData();

            m_loadingWindow.Hide();
            m_loadingWindow.TopMost = false;

            m_finishedUpdatingMultipleCameras += new EventHandler(OnMultipleCameraUpdateFinished);
            m_updateSemaphore = new System.Threading.Semaphore(0, 1);
            m_camerasToUpdate = 0;
            m_selectedCameras = new List<string>();

            Application.DoEvents();
        }

        /// <summary>
        /// Initializes the loading window.
        /// </summary>
        private void InitializeLoadingWindow()
        {
            m_loadingWindow = new LoadingWindow();

            // Force to stay on top of main window.
            m_loadingWindow.TopMost = true;
            m_loadingWindow.Show();
            m_loadingWindow.Refresh();
        }

        /// <summary>
        /// Initializes the data used by the updator.
        /// </summary>
        private void InitializeUpdatorData()
        {
            // Disable all configuration files encryption for now
            m_textOptionsLabel.Visible = false;
            m_textOptionsValue.Visible = false;
            m_encryptFileButton.Visible = false;

            // Make the bus manager.
            try
            {
                InitializeBusManager();
            }
            catch (DllNotFoundException ex)
            {
                ShowErrorMessageDialog("Initialize Bus Manager failed.", ex);
                Shown += new EventHandler(UpdatorWindowFirstUpdate);
                m_initialized = false;
                return;
            }
            catch (System.IO.FileNotFoundException ex)
            {
                ShowErrorMessageDialog("Initialize Bus Manager failed.", ex);
                Shown += new EventHandler(UpdatorWindowFirstUpdate);
                m_initialized = false;
                return;
            }

            // Make the event manager.
            try
            {
                InitializeEventManager();
            }
            catch (DllNotFoundException ex)
            {
                ShowErrorMessageDialog("Initialize Event Manager failed. Updator library file not found.", ex);
                Shown += new EventHandler(UpdatorWindowFirstUpdate);
                m_initialized = false;
                return;
            }

            // Hide the model and part number combo boxes.
            InitializeModelAndPartComboBox();

            // Set up camera list.
            PopulateCameraList();
            
            m_loadingWindow.SetProgressBar(99, "Updator is ready...");
            m_initialized = true;

            updateLD2HeadControl();
        }

        /// <summary>
        /// Initializes the bus manager.
        /// </summary>
        private void InitializeBusManager()
        {
            m_loadingWindow.SetProgressBar(5, "Initializing Bus Manager...");
            m_busMgr = new ManagedBusManager();

            m_loadingWindow.SetProgressBar(20, "Registering Bus Callback...");

            // Register the bus reset callback.
            try
            {
                m_busResetHandle = m_busMgr.RegisterCallback(
                    OnBusReset,
                    ManagedCallbackType.BUS_RESET,
                    IntPtr.Zero);
            }
            catch (FC2Exception fc2Ex)
            {
                ShowErrorMessageDialog("Error registering callback.",
                                        fc2Ex);
            }
        }

        /// <summary>
        /// Initializes the event manager.
        /// </summary>
        private void InitializeEventManager()
        {
            m_loadingWindow.SetProgressBar(25, "Initializing Event Manager...");
            m_eventMgr = new UpdatorEventsManager();

            // This must be done before LoadDLL.
            m_eventMgr.ReceiveUpdatorMessage += OnReceiveUpdatorMessage;
            m_eventMgr.ProgressChanged += OnProgressChanged;

            m_loadingWindow.SetProgressBar(30, "Initializing updator library...");

            m_eventMgr.InitialLibrary();
        }

        /// <summary>
        /// Handle the first update. If there is a failure, then shut down the window.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void UpdatorWindowFirstUpdate(object sender, EventArgs e)
        {
            if (!m_initialized)
            {
                Close();
            }
        }

        /// <summary>
        /// Update the progress bar when the updator lib finished.
        /// </summary>
        /// <param name="action">The current action.</param>
        /// <param name="globalPercent">The global progress value.</param>
        /// <param name="currentPercent">The local progress value.</param>
        private void OnProgressChanged(
            string action,
            int globalPercent,
            int currentPercent)
        {
            if (InvokeRequired)
            {
                object[] objArray =
                {
                    action,
                    globalPercent,
                    currentPercent
                };

                Invoke(new OnProgressChangedCallback(OnProgressChanged), 
                       objArray);
                return;
            }

            if (action.Equals("restart"))
            {
                m_currentOperationValue.Text = "Action: restarting... please wait...";
            }
            else
            {
                m_currentOperationValue.Text = string.Format("Action: {0}.", action);
            }
            m_globalProgressBar.Value = globalPercent;
            m_localProgressBar.Value = currentPercent;
            m_currentOperationValue.Refresh();
        }

        /// <summary>
        /// Handle the firmware log message.
        /// </summary>
        /// <param name="message">The message.</param>
        private void OnReceiveUpdatorMessage(String message)
        {
            if (m_logTextBox.InvokeRequired)
            {
                Invoke(new LogMessageCallback(OnReceiveUpdatorMessage),
                    new object[] { message });
                return;
            }
            m_logTextBox.AppendText(message + Environment.NewLine);
        }

        /// <summary>
        /// Handle the "Refresh" button click events.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnRefreshCameraListClick(object sender, EventArgs e)
        {
            DisableCamListControls();

            // Rescan the bus to find any new devices
            try
            {
                m_busMgr.RescanBus();

                // Wait for a bit, then repopulate the list.
                System.Threading.Thread.Sleep(1000);
            }
            catch (FC2Exception fc2Ex)
            {
                ShowErrorMessageDialog("Error rescanning bus.", fc2Ex);
                EnableCamListControls();
            }
        }

        /// <summary>
        /// Handle the force IP button event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnForceIPClick(object sender, EventArgs e)
        {
            DisableCamListControls();

            uint serialnum = 0;
            try
            {
                serialnum = System.Convert.ToUInt32(m_cameraListDataGrid.CurrentRow.Cells[4].Value.ToString());
                ManagedBusManager.ForceAllIPAddressesAutomatically(serialnum);
            }
            catch (FC2Exception fc2Ex)
            {
                ShowErrorMessageDialog("Error forcing IP address.", fc2Ex);
                EnableCamListControls();
                return;
            }
            catch (Exception ex)
            {
                ShowErrorMessageDialog("Error forcing IP address.", ex);
                EnableCamListControls();
                return;
            }

            // Rescan the bus to find any new devices
            try
            {
                m_busMgr.RescanBus();

                // Wait for a bit, then repopulate the list.
                System.Threading.Thread.Sleep(1000);
            }
            catch (FC2Exception fc2Ex)
            {
                ShowErrorMessageDialog("Error rescanning bus.", fc2Ex);
                EnableCamListControls();
            }
        }

        /// <summary>
        /// Populate cameras with camera info.
        /// </summary>
        private void PopulateCameraList()
        {
            if (m_cameraListDataGrid.InvokeRequired)
            {
                Invoke(new PopulateCameraCallback(PopulateCameraList));
                return;
            }

            m_populatingCameras = true;

            m_loadingWindow.SetProgressBar(40, "Populating Camera List...");

            uint numFlycap2Cams = 0;
            uint numCameraLinkCams = 0;
            var discoveryCameras = new CameraInfo[1];

            // Get number of FC2 cameras on the bus
            try
            {
                numFlycap2Cams = m_busMgr.GetNumOfCameras();
                discoveryCameras = ManagedBusManager.DiscoverGigECameras();
                numCameraLinkCams = (uint)m_eventMgr.GetNumOfCameraLinkCameras();
            }
            catch (FC2Exception fc2Ex)
            {
                ShowErrorMessageDialog("Error getting number of cameras.",
                                        fc2Ex);
                m_populatingCameras = false;
                return;
            }

            if (numFlycap2Cams + discoveryCameras.Length + numCameraLinkCams == 0)
            {
                m_cameraListLabel.Text = "Camera List (No cameras detected)";
                m_cameraListDataGrid.Rows.Clear();
            }
            else
            {
                List<CameraInfo> unconnectedCamerasList = new List<CameraInfo>(discoveryCameras);
                List<DataGridViewRow> cameraRows = new List<DataGridViewRow>();
                uint nodeNumber = 0;

                for (; nodeNumber < numFlycap2Cams; nodeNumber++)
                {
                    try
                    {
                        ManagedPGRGuid guid;
                        InterfaceType type;
                        CameraInfo cameraInfo;

                        guid = m_busMgr.GetCameraFromIndex(nodeNumber);
                        type = m_busMgr.GetInterfaceTypeFromGuid(guid);

                        using (ManagedCamera pCam = new ManagedCamera())
                        {
                            pCam.Connect(guid);
                            cameraInfo = pCam.GetCameraInfo();

                            // Remove any matching cameras from the unconnectedCamerasList list
                            for (int j = unconnectedCamerasList.Count - 1; j >= 0; j--)
                            {
                                if (unconnectedCamerasList[j].macAddress.Equals(cameraInfo.macAddress) ||
                                    unconnectedCamerasList[j].serialNumber.Equals(cameraInfo.serialNumber))
                                {
                                    unconnectedCamerasList.RemoveAt(j);
                                }
                            }

                            try
                            {
                                DataGridViewRow cameraRow = new DataGridViewRow();

                                // Create an array to represent a single row of data passed into the instance
                                DataGridViewTextBoxCell[] arr = new DataGridViewTextBoxCell[7];
                                // Populate the array with the new memebers of the constructor
                                for (int i = 0; i < arr.Length; i++)
                                {
                                    arr[i] = new DataGridViewTextBoxCell();
                                }
                                cameraRow.DefaultCellStyle.BackColor = System.Drawing.Color.White;
                                arr[0].Value = cameraInfo.nodeNumber.ToString();
                                arr[1].Value = cameraInfo.modelName;
                                arr[2].Value = InterfaceTranslator.GetInterfaceString(type);
                                if (cameraInfo.isColorCamera)
                                {
                                    arr[3].Value = "Color";
                                }
                                else
                                {
                                    arr[3].Value = "Black and White";
                                }
                                arr[4].Value = cameraInfo.serialNumber.ToString();
                                arr[5].Value = cameraInfo.firmwareVersion;
                                arr[6].Value = cameraInfo.firmwareBuildTime;
                                cameraRow.Cells.AddRange(arr);
                                cameraRows.Add(cameraRow);
                            }
                            catch (InvalidOperationException)
                            {
                                continue;
                            }
                            catch (ArgumentNullException)
                            {
                                continue;
                            }

                            if (pCam.IsConnected())
                            {
                                pCam.Disconnect();
                            }
                        }
                    }
                    catch (FC2Exception fc2Ex)
                    {
                        ShowErrorMessageDialog("Error populating camera.", fc2Ex);
                    }
                }

                // Add the unconnected cameras
                foreach (CameraInfo cameraInfo in unconnectedCamerasList)
                {
                    try
                    {
                        DataGridViewRow cameraRow = new DataGridViewRow();

                        // Create an array to represent a single row of data passed into the instance
                        DataGridViewTextBoxCell[] arr = new DataGridViewTextBoxCell[7];
                        // Populate the array with the new memebers of the constructor
                        for (int i = 0; i < arr.Length; i++)
                        {
                            arr[i] = new DataGridViewTextBoxCell();
                        }
                        cameraRow.DefaultCellStyle.BackColor = System.Drawing.Color.LightGray;
                        arr[0].Value = cameraInfo.nodeNumber.ToString();
                        if (!cameraInfo.modelName.Contains("PGR GigE Monitor"))
                            arr[1].Value = cameraInfo.modelName;
                        else
                            arr[1].Value = "Comm. error. Please try updating";
                        arr[2].Value = "GigE";
                        arr[3].Value = "N/A";
                        arr[4].Value = cameraInfo.serialNumber.ToString();
                        arr[5].Value = "N/A";
                        arr[6].Value = "ForceIP required before updating is possible";
                        
                        cameraRow.Cells.AddRange(arr);
                        cameraRows.Add(cameraRow);
                    }
                    catch (InvalidOperationException)
                    {                        
                    }
                    catch (ArgumentNullException)
                    {                        
                    }
                }

                m_loadingWindow.SetProgressBar(40, "Searching CameraLink Cameras...");

                nodeNumber = 0;
                for (; nodeNumber < numCameraLinkCams; nodeNumber++)
                {
                    try
                    {
                        UInt32 serial = m_eventMgr.GetCameraLinkCameraSerial(nodeNumber);
                        string firmwareVersion = m_eventMgr.GetCameraLinkFirmwareVersion(nodeNumber);
                        string firmwareBuildTime = m_eventMgr.GetCameraLinkFirmwareBuildTime(nodeNumber);

                        UpdatorEventsManager.CameraLinkModel camModel = m_eventMgr.GetCameraLinkCameraModel(nodeNumber);

                        try
                        {
                            DataGridViewRow cameraRow = new DataGridViewRow();

                            // Create an array to represent a single row of data passed into the instance
                            DataGridViewTextBoxCell[] arr = new DataGridViewTextBoxCell[7];
                            // Populate the array with the new memebers of the constructor
                            for (int i = 0; i < arr.Length; i++)
                            {
                                arr[i] = new DataGridViewTextBoxCell();
                            }
                            arr[0].Value = nodeNumber.ToString();
                            arr[1].Value =
                                "Gazelle " +
                                (camModel == UpdatorEventsManager.CameraLinkModel.GZL_CL_22C5 ? "GZL-CL-22C5" : "GZL-CL-41C6");
                            arr[2].Value = "CameraLink";
                            arr[3].Value = "Black and White";
                            arr[4].Value = serial.ToString();
                            arr[5].Value = firmwareVersion;
                            arr[6].Value = firmwareBuildTime;

                            cameraRow.Cells.AddRange(arr);
                            cameraRows.Add(cameraRow);
                        }
                        catch (InvalidOperationException)
                        {
                        }
                        catch (ArgumentNullException)
                        {
                        }
                    }
                    catch (FC2Exception fc2Ex)
                    {
                        ShowErrorMessageDialog("Error populating camera.", fc2Ex);
                    }
                }

                m_cameraListDataGrid.Rows.Clear();
                m_cameraListLabel.Text = String.Format(
                        "Camera List ({0} cameras detected)",
                        cameraRows.Count);

                for (int k = 0; k < cameraRows.Count; k++)
                {
                    try
                    {
                        m_cameraListDataGrid.Rows.Add(cameraRows[k]);
                    }
                    catch (InvalidOperationException)
                    {
                    }
                    catch (ArgumentNullException)
                    {
                    }
                    catch (ArgumentException)
                    {
                    }
                }
            }

            m_populatingCameras = false;
        }
        /// <summary>
        /// Respond to a bus reset.
        /// </summary>
        /// <param name="ptr">Pointer that was passed in as an argument during 
        /// RegisterCallback()</param>
        /// <param name="serialNumber">Camera serial number if applicable.</param>
        private void OnBusReset(IntPtr ptr, uint serialNumber)
        {
            OnReceiveUpdatorMessage(String.Format(
                "*** BUS RESET *** - {0}",
                DateTime.Now.ToString()));

            // Ignore resets caused by the updator while several cameras are being written.
            if (m_camerasToUpdate <= 1 || m_quitButton.Enabled)
            {
                // Need to ensure that buttons are in a valid state.
                PopulateCameraList();
                
                if (m_quitButton.Enabled)
                {
                    EnableCamListControls();
                }
            }
        }

        /// <summary>
        /// Enables the camera list controls.
        /// </summary>
        private void EnableCamListControls()
        {
            if (InvokeRequired)
            {
                Invoke(new EnableCamListControlsCallback(EnableCamListControls));
                return;
            }

            if (m_cameraListDataGrid.SelectedRows.Count == 1 &&
                "GigE".IndexOf(m_cameraListDataGrid.CurrentRow.Cells[2].Value.ToString(), 0, StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                m_forceIP.Enabled = true;
            }

            m_refreshCameraListBtn.Enabled = true;
            m_cameraListDataGrid.Enabled = true;
            m_cameraListDataGrid.BackgroundColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Enables the force IP button.
        /// </summary>
        /// <param name="isEnabled">if set to <c>true</c> [is enabled].</param>
        private void EnableForceIPButton(bool isEnabled)
        {
            if (this.InvokeRequired)
            {
                object[] objArray =
                {
                    isEnabled
                };

                Invoke(new EnableForceIPButtonCallback(EnableForceIPButton),
                    objArray);
                return;
            }

            m_forceIP.Enabled = isEnabled;
        }

        /// <summary>
        /// Disables the camera list controls.
        /// </summary>
        private void DisableCamListControls()
        {
            if (this.InvokeRequired)
            {
                Invoke(new DisableCamListControlsCallback(DisableCamListControls));
                return;
            }

            m_forceIP.Enabled = false;
            m_refreshCameraListBtn.Enabled = false;
            m_cameraListDataGrid.Enabled = false;
            m_cameraListDataGrid.BackgroundColor = System.Drawing.Color.Gray;
        }

        #region Threaded Methods

        /// <summary>
        /// Handle the Quit button click event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnQuitButtonClick(object sender, EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Opens the download link.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="LinkLabelLinkClickedEventArgs"/> 
        /// instance containing the event data.</param>
        private void OnDownloadLinkClicked(
            object sender, 
            LinkLabelLinkClickedEventArgs e)
        {
            LinkLabel linkLabel = sender as LinkLabel;
            ManagedUtilities.LaunchBrowser(linkLabel.Tag.ToString());
        }

        /// <summary>
        /// capture utilities to be in universal state mode
        /// </summary>
        /// <param name="inUpdatingState">updating state</param>
        private void PutControlsInUpdatingState(bool inUpdatingState)
        {
            if (this.InvokeRequired)
            {
                object[] objArray =
                {
                    inUpdatingState,
                };

                Invoke(new PutControlsInUpdatingStateCallback(PutControlsInUpdatingState),
                    objArray);
                return;
            }
            m_cameraListDataGrid.Enabled = !inUpdatingState;
            m_refreshCameraListBtn.Enabled = !inUpdatingState;
            m_forceIP.Enabled = !inUpdatingState;
            m_localProgressBar.Enabled = inUpdatingState;
            m_globalProgressBar.Enabled = inUpdatingState;
            m_currentOperationValue.Enabled = inUpdatingState;
            m_firmwareUpdateFileValue.Enabled = !inUpdatingState;
            m_openFileButton.Enabled = !inUpdatingState;
            m_updateFirmwareButton.Enabled = !inUpdatingState;
            m_MOComboBox.Enabled = !inUpdatingState;
            m_partComboBox.Enabled = !inUpdatingState;
            m_textOptionsValue.Enabled = !inUpdatingState;
            m_ladybug2HeadCheckBox.Enabled = !inUpdatingState;
            m_clearMemoryChannelsCheckBox.Enabled = !inUpdatingState;
            m_encryptFileButton.Enabled = !inUpdatingState;
            m_quitButton.Enabled = !inUpdatingState;
        }

        // Disable/Enable buttons at the end of update.
        private void EnableAllButtons(bool isEnabled)
        {
            if (this.InvokeRequired)
            {
                object[] objArray =
                {
                    isEnabled
                };

                Invoke(new EnableButtonsCallback(EnableAllButtons),
                    objArray);
                return;
            }

            m_refreshCameraListBtn.Enabled = isEnabled;
            m_quitButton.Enabled = isEnabled;

            m_openFileButton.Enabled = isEnabled;
            m_updateFirmwareButton.Enabled = isEnabled;
            m_encryptFileButton.Enabled = isEnabled;
        }

        #endregion Threaded Methods

        #region Firmware Updating

        private void OnUpdateFirmwareButtonClick(object sender, EventArgs e)
        {
            try
            {
                m_updateSemaphore.Release();
            }
            catch { } // not blocked on waitone...

            DialogResult dialogResult = MessageBox.Show(
                string.Format("WARNING. {0}Do not connect or disconnect ANY camera while updating firmware!!{0}Continue?",
                              Environment.NewLine), 
                "Update Firmware Notice",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Exclamation);

            if (dialogResult == DialogResult.Yes)
            {
                m_noError = true;
                m_camerasToUpdate = m_cameraListDataGrid.SelectedRows.Count;
                m_selectedCameras.Clear();

                List<FirmwareUpdateDataSet> dataSets = new List< FirmwareUpdateDataSet>();
                for (int i=0; i< m_cameraListDataGrid.SelectedRows.Count; i++)
                {
                    FirmwareUpdateDataSet dataset = new FirmwareUpdateDataSet();

                    dataset.Index = m_cameraListDataGrid.SelectedRows[i].Index;
                    dataset.FirmwarePath = m_firmwareUpdateFileValue.Text;
                    dataset.SerialNumberString = m_cameraListDataGrid.SelectedRows[i].Cells[4].Value.ToString();
                    dataset.NodeNumberString = m_cameraListDataGrid.SelectedRows[i].Cells[0].Value.ToString();
                    dataset.PartNumberString = m_cameraListDataGrid.SelectedRows[i].Cells[1].Value.ToString();
                    m_selectedCameras.Add(dataset.SerialNumberString);
                    if(dataset.FirmwarePath.Length == 0 || 
                       !System.IO.File.Exists(dataset.FirmwarePath))
                    {
                        ShowErrorMessageDialog(string.Format(
                            "{0} ({1}) {2} Error updating firmware.{2}Please select a firmware file",
                            dataset.PartNumberString,
                            dataset.SerialNumberString,
                            Environment.NewLine));
                        return;
                    }
                    dataSets.Add(dataset);
                }

                for(int i=0; i<dataSets.Count; i++)
                { 
                    System.Threading.Thread oThread = new System.Threading.Thread(
                        new System.Threading.ParameterizedThreadStart(StartUpdateFirmware));
                    oThread.IsBackground = true;
                    oThread.Start(dataSets[i]);
                }
            }
        }
        private void ShowUpdateResult()
        {
            if (InvokeRequired)
            {
                Invoke(new ShowUpdateResultCallback(ShowUpdateResult));
                return;
            }

            if (m_noError == false)
            {
                MessageBox.Show(this, "One or more devices failed. Check log for details", "Error encounted during update", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }
        private void OnMultipleCameraUpdateFinished(object sender, EventArgs e)
        {
            // repopulate areas
            PopulateCameraList();
            ShowUpdateResult();
            Invoke(new PopulateCameraCallback(ReselectCameras));
        }
        private void ReselectCameras()
        {
            m_cameraListDataGrid.ClearSelection();
            try
            {
                for (int i = 0; i < m_selectedCameras.Count; ++i)
                {
                    string SN = m_selectedCameras[i];

                    for (int j = 0; j < m_cameraListDataGrid.RowCount; j++)
                    {
                            if (m_cameraListDataGrid.Rows[j].Cells[4].Value.ToString().Contains(SN))
                            {
                                m_cameraListDataGrid.Rows[j].Selected = true;
                                break;
                            }                            
                    }
                }
            }
            catch{} // keep going. All ok...
        }

        private void updateLD2HeadControl()
        {
            bool found = false;
            
            if (m_initialized && (m_cameraListDataGrid.RowCount != 0) && !m_populatingCameras)
            {
                foreach (DataGridViewRow row in m_cameraListDataGrid.SelectedRows)
                {
                    if ("Compressor".IndexOf(row.Cells[1].Value.ToString(), 0, StringComparison.CurrentCultureIgnoreCase) != -1)
                    {
                        found = true;
                    }
                    else
                    {
                        found = false;
                        break;
                    }
                }
            }
            
            if (found)
            {
                m_ladybug2HeadCheckBox.Enabled = true;
            }
            else
            {
                m_ladybug2HeadCheckBox.Enabled = false;
            }
        }

        private void m_cameraListDataGrid_SelectionChanged(object sender, EventArgs e)
        {
            if (m_cameraListDataGrid.SelectedRows.Count == 1 &&
                "GigE".IndexOf(m_cameraListDataGrid.CurrentRow.Cells[2].Value.ToString(), 0, StringComparison.CurrentCultureIgnoreCase) != -1)
            {
                EnableForceIPButton(true);
            }
            else
            {
                EnableForceIPButton(false);
            }

            updateLD2HeadControl();
        }

        bool m_noError;
        int m_camerasToUpdate;

        private void UpdateTextBox(FirmwareUpdateDataSet dataset)
        {
            if (InvokeRequired)
            {
                Invoke(new UpdateTextBoxCallback(UpdateTextBox), new object[] { dataset });
                return;
            }

            string updateMsg = string.Format(
                "Updating {0} ({1})\n",
                dataset.PartNumberString,
                dataset.SerialNumberString);
            m_logTextBox.AppendText(Environment.NewLine);
            m_logTextBox.AppendText(new string('=', updateMsg.Length));
            m_logTextBox.AppendText(Environment.NewLine);
            m_logTextBox.AppendText(updateMsg);
            m_logTextBox.AppendText(new string('=', updateMsg.Length));
            m_logTextBox.AppendText(Environment.NewLine);
        }

        private struct FirmwareUpdateDataSet
        {
            public int Index;
            public string FirmwarePath;
            public string SerialNumberString;
            public string PartNumberString;
            public string NodeNumberString;
        }

        private void StartUpdateFirmware(
            object data)
        {
            m_updateSemaphore.WaitOne();
            FirmwareUpdateDataSet dataset = (FirmwareUpdateDataSet)data;

            PutControlsInUpdatingState(true);

            string[] argv = null;
            int argsCounter = 0;
            bool retVal = false;

            // The arguments read the window's controls, so they are made on the UI thread.
            Invoke((MethodInvoker)delegate { retVal = GenerateArguments(out argsCounter, out argv, dataset); });
            if (!retVal)
            {
                PutControlsInUpdatingState(false);
                m_updateSemaphore.Release();
                if ((--m_camerasToUpdate) == 0)
                {
                    m_finishedUpdatingMultipleCameras(this, new EventArgs());
                }
                return;
            }

            UpdateTextBox(dataset);

            // Send the command to the C++ library
            int returnValue = m_eventMgr.StartUpdateFirmware(argsCounter, argv, m_ladybug2HeadCheckBox.Checked);

            FinalizeUpdate(returnValue);
            m_updateSemaphore.Release();
            if ((--m_camerasToUpdate) == 0)
            { // if this goes to 0 all threads are done...
                m_finishedUpdatingMultipleCameras(this, new EventArgs());
            }  
        }

        private void FinalizeUpdate(int retVal)
        {
            if (InvokeRequired)
            {
                Invoke(new FinalizeUpdateCallback(FinalizeUpdate),
                    new object[] { retVal });
                return;
            }

            PutControlsInUpdatingState(false);

            switch (retVal)
            {
                case 0:
                    m_currentOperationValue.Text = "Update complete.";
                    break;
                default:
                    m_currentOperationValue.Text = "Update failed.";
                    m_noError = false;
                    break;
            }
            m_globalProgressBar.Value = 0;
            m_localProgressBar.Value = 0;
        }

        /// <summary>
        /// Generates the arguments.
        /// </summary>
        /// <param name="argsCounter">The args counter.</param>
        /// <param name="argv">The argument list.</param>
        /// <param name="dataset">The camera and firmware data.</param>
        /// <returns></returns>
        private bool GenerateArguments(out int argsCounter,
                                       out string[] argv,
                                       FirmwareUpdateDataSet dataset)
        {
            argv = new string[256];
            argsCounter = 0;

            // Fill in with arguments
            argv[argsCounter++] = Environment.GetCommandLineArgs()[0];
            argv[argsCounter++] = dataset.FirmwarePath;

            string serialNumberString = dataset.SerialNumberString;
            string partString = dataset.PartNumberString;

            int resultCheckInt = 0;
            bool serialNumberGood = int.TryParse(serialNumberString, out resultCheckInt);

            if (m_cameraListDataGrid.SelectedRows.Count > 0)
            {
                if (serialNumberGood && resultCheckInt != 0)
                {
                    argv[argsCounter++] = "-SNR" + serialNumberString;
                    argv[argsCounter++] = "-PTN" + partString;
                }
                else
                {
                    OnReceiveUpdatorMessage("Failed to get serial number from camera.");
                    String nodeString = dataset.NodeNumberString;
                    OnReceiveUpdatorMessage("Attempting to program by node Number("+nodeString+").");
                    int nodeNum = -1;

                    if (!(int.TryParse(nodeString, out nodeNum) && nodeNum >= 0))
                    {
                        OnReceiveUpdatorMessage("Invalid node number." + System.Environment.NewLine + "Abort update.");
                        return false;
                    }
                    argv[argsCounter++] = "-N"+nodeNum;
                }
            }
            else
            {
                ShowErrorMessageDialog(string.Format("Error updating firmware.{0}Please select a camera.", Environment.NewLine));
                return false;
            }

            argv[argsCounter++] = "-GUI";


            if (m_clearMemoryChannelsCheckBox.Checked)
            {
                argv[argsCounter++] = "-clearMemChannel";
            }

            if (m_textOptionsValue.Text.Length > 0)
            {
                string[] splitTextOptions = m_textOptionsValue.Text.Split(' ');

                for (int i = 0; i < splitTextOptions.Length; i++)
                {
                    argv[argsCounter++] = splitTextOptions[i];
                }
            }

            return true;
        }

        /// <summary>
        /// Handles the Click event of the OpenFileButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnOpenFileButtonClick(object sender, EventArgs e)
        {
            // Prompt the user to select a firmware file
            DialogResult result = m_openFirmwareFileDialog.ShowDialog();

            if (result == DialogResult.OK)
            {
                // Update the current firmware that will be written to the camera
                m_firmwareUpdateFileValue.Text = m_openFirmwareFileDialog.FileName;
            }
        }

        /// <summary>
        /// Handle the encrypt event.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void OnEncryptFileButtonClick(object sender, EventArgs e)
        {
            // Get the ini file that is to be encrypted
            String filePath = m_firmwareUpdateFileValue.Text;

            // If the ini file exists, then call to the event manager to encrypt it
            if (System.IO.File.Exists(filePath))
            {
                m_eventMgr.EncryptFile(filePath);
            }
            else
            {
                ShowErrorMessageDialog(string.Format("The firmware file does not exist.{0}Please select a valid firmware file."
                    , Environment.NewLine));
                return;
            }
        }

        /// <summary>
        /// Handle the event whenever the text in the Firmware text box is changed.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void m_firmwareUpdateFileValue_TextChanged(object sender, EventArgs e)
        {
            if (m_firmwareUpdateFileValue.TextLength != 0)
            {
                m_updateFirmwareButton.Enabled = true;
            }
            else
            {
                m_updateFirmwareButton.Enabled = false;
            }
        }

        private void InitializeModelAndPartComboBox()
        {
            // Model and part number selection is not used.
            m_MOComboBox.Visible = false;
            m_partComboBox.Visible = false;
        }

        #endregion
    }
}
