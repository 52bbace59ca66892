/*
 * Builds the window's controls and layout, and releases them on disposal. InitializeComponent
 * creates the seven-column camera grid, progress bars, firmware file row, option controls, log box
 * and footer, and places them in nested table panels. It also hooks click, selection, load and
 * closing events to the handlers in the other part of this class.
 */
namespace UpdatorGUI3
{
    using System;

    /// <summary>
    /// Main Window for FlyCapture2 firmware update utility
    /// </summary>
    public partial class UpdatorWindow
    {
        #region Private Windows Container Functions

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // With disposing false, or with no container assigned, only the base cleanup below
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = 
                new System.ComponentModel.ComponentResourceManager(
                    typeof(UpdatorWindow));
            this.m_updatorGuiTitleLabel = new System.Windows.Forms.Label();
            this.m_windowLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_cameraListDataGrid = new System.Windows.Forms.DataGridView();
            this.m_columnNode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnColor = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFirmwareVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_columnFirmwareBuildDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_cameraListLabel = new System.Windows.Forms.Label();
            this.m_companyInfoLabel = new System.Windows.Forms.Label();
            this.m_refreshCameraListBtn = new System.Windows.Forms.Button();
            this.m_progressLabel = new System.Windows.Forms.Label();
            this.m_progressLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_localProgressLabel = new System.Windows.Forms.Label();
            this.m_globalProgressLabel = new System.Windows.Forms.Label();
            this.m_currentOperationLabel = new System.Windows.Forms.Label();
            this.m_currentOperationValue = new System.Windows.Forms.Label();
            this.m_localProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_globalProgressBar = new System.Windows.Forms.ProgressBar();
            this.m_operationsLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_MOComboBox = new System.Windows.Forms.ComboBox();
            this.m_ladybug2HeadCheckBox = new System.Windows.Forms.CheckBox();            
            this.m_clearMemoryChannelsCheckBox = new System.Windows.Forms.CheckBox();
            this.m_encryptFileButton = new System.Windows.Forms.Button();
            this.m_textOptionsLabel = new System.Windows.Forms.Label();
            this.m_textOptionsValue = new System.Windows.Forms.TextBox();
            this.m_partComboBox = new System.Windows.Forms.ComboBox();
            this.m_logLabel = new System.Windows.Forms.Label();
            this.m_logTextBox = new System.Windows.Forms.TextBox();
            this.m_footLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.m_downloadLinkLabel = new System.Windows.Forms.Label();
            this.m_quitButton = new System.Windows.Forms.Button();
            this.m_downloadLink = new System.Windows.Forms.LinkLabel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.m_updateFirmwareButton = new System.Windows.Forms.Button();
            this.m_openFileButton = new System.Windows.Forms.Button();
            this.m_firmwareUpdateFileValue = new System.Windows.Forms.TextBox();
            this.m_firmwareUpdateFileLabel = new System.Windows.Forms.Label();            
            this.m_operationLabel = new System.Windows.Forms.Label();
            this.m_openFirmwareFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.m_forceIP = new System.Windows.Forms.Button();
            this.m_windowLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cameraListDataGrid)).BeginInit();
            this.m_progressLayoutPanel.SuspendLayout();
            this.m_operationsLayoutPanel.SuspendLayout();
            this.m_footLayoutPanel.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_updatorGuiTitleLabel
            // 
            this.m_updatorGuiTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_updatorGuiTitleLabel.AutoSize = true;
            this.m_updatorGuiTitleLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_updatorGuiTitleLabel.Location = new System.Drawing.Point(392, 0);
            this.m_updatorGuiTitleLabel.Name = "m_updatorGuiTitleLabel";
            this.m_updatorGuiTitleLabel.Size = new System.Drawing.Size(107, 20);
            this.m_updatorGuiTitleLabel.TabIndex = 1;
            this.m_updatorGuiTitleLabel.Text = "UpdatorGUI";
            // 
            // m_windowLayoutPanel
            // 
            this.m_windowLayoutPanel.ColumnCount = 1;
            this.m_windowLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_windowLayoutPanel.Controls.Add(this.m_cameraListDataGrid, 0, 3);
            this.m_windowLayoutPanel.Controls.Add(this.m_cameraListLabel, 0, 2);
            this.m_windowLayoutPanel.Controls.Add(this.m_updatorGuiTitleLabel, 0, 0);
            this.m_windowLayoutPanel.Controls.Add(this.m_companyInfoLabel, 0, 1);
            this.m_windowLayoutPanel.Controls.Add(this.m_progressLabel, 0, 5);
            this.m_windowLayoutPanel.Controls.Add(this.m_progressLayoutPanel, 0, 6);            
            this.m_windowLayoutPanel.Controls.Add(this.m_operationsLayoutPanel, 0, 9);
            this.m_windowLayoutPanel.Controls.Add(this.m_logLabel, 0, 11);
            this.m_windowLayoutPanel.Controls.Add(this.m_logTextBox, 0, 12);
            this.m_windowLayoutPanel.Controls.Add(this.m_footLayoutPanel, 0, 13);
            this.m_windowLayoutPanel.Controls.Add(this.tableLayoutPanel1, 0, 8);
            this.m_windowLayoutPanel.Controls.Add(this.m_operationLabel, 0, 7);            
            this.m_windowLayoutPanel.Controls.Add(this.tableLayoutPanel2, 0, 4);
            this.m_windowLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_windowLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.m_windowLayoutPanel.Name = "m_windowLayoutPanel";
            this.m_windowLayoutPanel.RowCount = 14;
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_windowLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.m_windowLayoutPanel.Size = new System.Drawing.Size(892, 701);
            this.m_windowLayoutPanel.TabIndex = 2;
            // 
            // m_cameraListDataGrid
            // 
            this.m_cameraListDataGrid.AllowUserToAddRows = false;
            this.m_cameraListDataGrid.AllowUserToDeleteRows = false;
            this.m_cameraListDataGrid.AllowUserToResizeRows = false;
            this.m_cameraListDataGrid.BackgroundColor = System.Drawing.Color.White;
            this.m_cameraListDataGrid.ColumnHeadersHeight = 25;
            this.m_cameraListDataGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.m_cameraListDataGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_columnNode,
            this.m_columnName,
            this.m_columnType,
            this.m_columnColor,
            this.m_columnSN,
            this.m_columnFirmwareVersion,
            this.m_columnFirmwareBuildDate});
            this.m_cameraListDataGrid.Location = new System.Drawing.Point(10, 49);
            this.m_cameraListDataGrid.Margin = new System.Windows.Forms.Padding(10, 3, 10, 3);
            this.m_cameraListDataGrid.Name = "m_cameraListDataGrid";
            this.m_cameraListDataGrid.ReadOnly = true;
            this.m_cameraListDataGrid.RowHeadersVisible = false;
            this.m_cameraListDataGrid.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.m_cameraListDataGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_cameraListDataGrid.Size = new System.Drawing.Size(872, 139);
            this.m_cameraListDataGrid.TabIndex = 3;
            this.m_cameraListDataGrid.SelectionChanged += new System.EventHandler(this.m_cameraListDataGrid_SelectionChanged);
            // 
            // m_columnNode
            // 
            this.m_columnNode.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnNode.HeaderText = "Node";
            this.m_columnNode.Name = "m_columnNode";
            this.m_columnNode.ReadOnly = true;
            this.m_columnNode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnNode.Width = 58;
            // 
            // m_columnName
            // 
            this.m_columnName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnName.HeaderText = "Name";
            this.m_columnName.Name = "m_columnName";
            this.m_columnName.ReadOnly = true;
            this.m_columnName.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.m_columnName.Width = 60;
            // 
            // m_columnType
            // 
            this.m_columnType.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnType.HeaderText = "Type";
            this.m_columnType.Name = "m_columnType";
            this.m_columnType.ReadOnly = true;
            this.m_columnType.Width = 56;
            // 
            // m_columnColor
            // 
            this.m_columnColor.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnColor.HeaderText = "Color";
            this.m_columnColor.Name = "m_columnColor";
            this.m_columnColor.ReadOnly = true;
            this.m_columnColor.Width = 56;
            // 
            // m_columnSN
            // 
            this.m_columnSN.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnSN.HeaderText = "Serial Number";
            this.m_columnSN.Name = "m_columnSN";
            this.m_columnSN.ReadOnly = true;
            this.m_columnSN.Width = 98;
            // 
            // m_columnFirmwareVersion
            // 
            this.m_columnFirmwareVersion.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.m_columnFirmwareVersion.HeaderText = "Firmware Version";
            this.m_columnFirmwareVersion.Name = "m_columnFirmwareVersion";
            this.m_columnFirmwareVersion.ReadOnly = true;
            this.m_columnFirmwareVersion.Width = 112;
            // 
            // m_columnFirmwareBuildDate
            // 
            this.m_columnFirmwareBuildDate.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.m_columnFirmwareBuildDate.HeaderText = "Firmware Build Date";
            this.m_columnFirmwareBuildDate.MinimumWidth = 130;
            this.m_columnFirmwareBuildDate.Name = "m_columnFirmwareBuildDate";
            this.m_columnFirmwareBuildDate.ReadOnly = true;
            // 
            // m_cameraListLabel
            // 
            this.m_cameraListLabel.AutoSize = true;
            this.m_cameraListLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_cameraListLabel.Location = new System.Drawing.Point(3, 33);
            this.m_cameraListLabel.Name = "m_cameraListLabel";
            this.m_cameraListLabel.Size = new System.Drawing.Size(73, 13);
            this.m_cameraListLabel.TabIndex = 3;
            this.m_cameraListLabel.Text = "Camera List";
            // 
            // m_companyInfoLabel
            // 
            this.m_companyInfoLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.m_companyInfoLabel.AutoSize = true;
            this.m_companyInfoLabel.Location = new System.Drawing.Point(356, 20);
            this.m_companyInfoLabel.Name = "m_companyInfoLabel";
            this.m_companyInfoLabel.Size = new System.Drawing.Size(179, 13);
            this.m_companyInfoLabel.TabIndex = 2;
            this.m_companyInfoLabel.Text = "Copyright Northwind Imaging 2011";
            // 
            // m_refreshCameraListBtn
            // 
            this.m_refreshCameraListBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_refreshCameraListBtn.Location = new System.Drawing.Point(770, 3);
            this.m_refreshCameraListBtn.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.m_refreshCameraListBtn.Name = "m_refreshCameraListBtn";
            this.m_refreshCameraListBtn.Size = new System.Drawing.Size(96, 24);
            this.m_refreshCameraListBtn.TabIndex = 4;
            this.m_refreshCameraListBtn.Text = "Refresh";
            this.m_refreshCameraListBtn.UseVisualStyleBackColor = true;
            this.m_refreshCameraListBtn.Click += new System.EventHandler(this.OnRefreshCameraListClick);
            // 
            // m_progressLabel
            // 
            this.m_progressLabel.AutoSize = true;
            this.m_progressLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_progressLabel.Location = new System.Drawing.Point(3, 230);
            this.m_progressLabel.Name = "m_progressLabel";
            this.m_progressLabel.Size = new System.Drawing.Size(56, 13);
            this.m_progressLabel.TabIndex = 3;
            this.m_progressLabel.Text = "Progress";
            // 
            // m_progressLayoutPanel
            // 
            this.m_progressLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_progressLayoutPanel.AutoSize = true;
            this.m_progressLayoutPanel.ColumnCount = 2;
            this.m_progressLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_progressLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_progressLayoutPanel.Controls.Add(this.m_localProgressLabel, 0, 0);
            this.m_progressLayoutPanel.Controls.Add(this.m_globalProgressLabel, 0, 1);
            this.m_progressLayoutPanel.Controls.Add(this.m_currentOperationLabel, 0, 2);
            this.m_progressLayoutPanel.Controls.Add(this.m_currentOperationValue, 1, 2);
            this.m_progressLayoutPanel.Controls.Add(this.m_localProgressBar, 1, 0);
            this.m_progressLayoutPanel.Controls.Add(this.m_globalProgressBar, 1, 1);
            this.m_progressLayoutPanel.Location = new System.Drawing.Point(3, 246);
            this.m_progressLayoutPanel.Name = "m_progressLayoutPanel";
            this.m_progressLayoutPanel.RowCount = 3;
            this.m_progressLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_progressLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_progressLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.m_progressLayoutPanel.Size = new System.Drawing.Size(809, 72);
            this.m_progressLayoutPanel.TabIndex = 5;
            // 
            // m_localProgressLabel
            // 
            this.m_localProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_localProgressLabel.AutoSize = true;
            this.m_localProgressLabel.Location = new System.Drawing.Point(15, 5);
            this.m_localProgressLabel.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.m_localProgressLabel.Name = "m_localProgressLabel";
            this.m_localProgressLabel.Size = new System.Drawing.Size(80, 13);
            this.m_localProgressLabel.TabIndex = 0;
            this.m_localProgressLabel.Text = "Local Progress:";
            // 
            // m_globalProgressLabel
            // 
            this.m_globalProgressLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_globalProgressLabel.AutoSize = true;
            this.m_globalProgressLabel.Location = new System.Drawing.Point(15, 29);
            this.m_globalProgressLabel.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.m_globalProgressLabel.Name = "m_globalProgressLabel";
            this.m_globalProgressLabel.Size = new System.Drawing.Size(84, 13);
            this.m_globalProgressLabel.TabIndex = 0;
            this.m_globalProgressLabel.Text = "Global Progress:";
            // 
            // m_currentOperationLabel
            // 
            this.m_currentOperationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_currentOperationLabel.AutoSize = true;
            this.m_currentOperationLabel.Location = new System.Drawing.Point(15, 53);
            this.m_currentOperationLabel.Margin = new System.Windows.Forms.Padding(15, 0, 15, 0);
            this.m_currentOperationLabel.Name = "m_currentOperationLabel";
            this.m_currentOperationLabel.Size = new System.Drawing.Size(93, 13);
            this.m_currentOperationLabel.TabIndex = 0;
            this.m_currentOperationLabel.Text = "Current Operation:";
            // 
            // m_currentOperationValue
            // 
            this.m_currentOperationValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_currentOperationValue.AutoSize = true;
            this.m_currentOperationValue.Location = new System.Drawing.Point(126, 53);
            this.m_currentOperationValue.Name = "m_currentOperationValue";
            this.m_currentOperationValue.Size = new System.Drawing.Size(27, 13);
            this.m_currentOperationValue.TabIndex = 0;
            this.m_currentOperationValue.Text = "N/A";
            // 
            // m_localProgressBar
            // 
            this.m_localProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_localProgressBar.Location = new System.Drawing.Point(126, 3);
            this.m_localProgressBar.Name = "m_localProgressBar";
            this.m_localProgressBar.Size = new System.Drawing.Size(680, 18);
            this.m_localProgressBar.TabIndex = 1;
            // 
            // m_globalProgressBar
            // 
            this.m_globalProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_globalProgressBar.Location = new System.Drawing.Point(126, 27);
            this.m_globalProgressBar.Name = "m_globalProgressBar";
            this.m_globalProgressBar.Size = new System.Drawing.Size(680, 18);
            this.m_globalProgressBar.TabIndex = 1;
            // 
            // m_operationsLayoutPanel
            // 
            this.m_operationsLayoutPanel.ColumnCount = 7;
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_operationsLayoutPanel.Controls.Add(this.m_MOComboBox, 0, 0);
            this.m_operationsLayoutPanel.Controls.Add(this.m_ladybug2HeadCheckBox, 2, 0);            
            this.m_operationsLayoutPanel.Controls.Add(this.m_clearMemoryChannelsCheckBox, 4, 0);            
            this.m_operationsLayoutPanel.Controls.Add(this.m_encryptFileButton, 6, 1);
            this.m_operationsLayoutPanel.Controls.Add(this.m_textOptionsLabel, 2, 1);
            this.m_operationsLayoutPanel.Controls.Add(this.m_textOptionsValue, 3, 1);
            this.m_operationsLayoutPanel.Controls.Add(this.m_partComboBox, 0, 1);
            this.m_operationsLayoutPanel.Location = new System.Drawing.Point(3, 388);
            this.m_operationsLayoutPanel.Name = "m_operationsLayoutPanel";
            this.m_operationsLayoutPanel.RowCount = 2;
            this.m_operationsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_operationsLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.m_operationsLayoutPanel.Size = new System.Drawing.Size(886, 67);
            this.m_operationsLayoutPanel.TabIndex = 6;
            // 
            // m_MOComboBox
            // 
            this.m_MOComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_MOComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_operationsLayoutPanel.SetColumnSpan(this.m_MOComboBox, 2);
            this.m_MOComboBox.FormattingEnabled = true;
            this.m_MOComboBox.Location = new System.Drawing.Point(15, 6);
            this.m_MOComboBox.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.m_MOComboBox.Name = "m_MOComboBox";
            this.m_MOComboBox.Size = new System.Drawing.Size(220, 21);
            this.m_MOComboBox.TabIndex = 3;
            // 
            // m_ladybug2HeadCheckBox
            // 
            this.m_ladybug2HeadCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_ladybug2HeadCheckBox.AutoSize = true;
            this.m_operationsLayoutPanel.SetColumnSpan(this.m_ladybug2HeadCheckBox, 2);
            this.m_ladybug2HeadCheckBox.Location = new System.Drawing.Point(270, 8);
            this.m_ladybug2HeadCheckBox.Margin = new System.Windows.Forms.Padding(20, 3, 15, 3);
            this.m_ladybug2HeadCheckBox.Name = "m_ladybug2HeadCheckBox";
            this.m_ladybug2HeadCheckBox.Size = new System.Drawing.Size(102, 17);
            this.m_ladybug2HeadCheckBox.TabIndex = 4;
            this.m_ladybug2HeadCheckBox.Text = "Ladybug2 Head";
            this.m_ladybug2HeadCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_clearMemoryChannelsCheckBox
            // 
            this.m_clearMemoryChannelsCheckBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_clearMemoryChannelsCheckBox.AutoSize = true;
            this.m_operationsLayoutPanel.SetColumnSpan(this.m_clearMemoryChannelsCheckBox, 2);
            this.m_clearMemoryChannelsCheckBox.Location = new System.Drawing.Point(481, 8);
            this.m_clearMemoryChannelsCheckBox.Name = "m_clearMemoryChannelsCheckBox";
            this.m_clearMemoryChannelsCheckBox.Size = new System.Drawing.Size(137, 17);
            this.m_clearMemoryChannelsCheckBox.TabIndex = 4;
            this.m_clearMemoryChannelsCheckBox.Text = "Clear Memory Channels";
            this.m_clearMemoryChannelsCheckBox.UseVisualStyleBackColor = true;
            // 
            // m_encryptFileButton
            // 
            this.m_encryptFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.m_encryptFileButton.Location = new System.Drawing.Point(775, 38);
            this.m_encryptFileButton.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.m_encryptFileButton.Name = "m_encryptFileButton";
            this.m_encryptFileButton.Size = new System.Drawing.Size(96, 24);
            this.m_encryptFileButton.TabIndex = 2;
            this.m_encryptFileButton.Text = "Encrypt File";
            this.m_encryptFileButton.UseVisualStyleBackColor = true;
            this.m_encryptFileButton.Click += new System.EventHandler(this.OnEncryptFileButtonClick);
            // 
            // m_textOptionsLabel
            // 
            this.m_textOptionsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.m_textOptionsLabel.AutoSize = true;
            this.m_textOptionsLabel.Location = new System.Drawing.Point(265, 43);
            this.m_textOptionsLabel.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.m_textOptionsLabel.Name = "m_textOptionsLabel";
            this.m_textOptionsLabel.Size = new System.Drawing.Size(70, 13);
            this.m_textOptionsLabel.TabIndex = 0;
            this.m_textOptionsLabel.Text = "Text Options:";
            // 
            // m_textOptionsValue
            // 
            this.m_textOptionsValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_operationsLayoutPanel.SetColumnSpan(this.m_textOptionsValue, 3);
            this.m_textOptionsValue.Location = new System.Drawing.Point(338, 40);
            this.m_textOptionsValue.Name = "m_textOptionsValue";
            this.m_textOptionsValue.Size = new System.Drawing.Size(372, 20);
            this.m_textOptionsValue.TabIndex = 1;
            // 
            // m_partComboBox
            // 
            this.m_partComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_partComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_operationsLayoutPanel.SetColumnSpan(this.m_partComboBox, 2);
            this.m_partComboBox.FormattingEnabled = true;
            this.m_partComboBox.Location = new System.Drawing.Point(15, 39);
            this.m_partComboBox.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.m_partComboBox.Name = "m_partComboBox";
            this.m_partComboBox.Size = new System.Drawing.Size(220, 21);
            this.m_partComboBox.TabIndex = 3;
            // 
            // m_logLabel
            // 
            this.m_logLabel.AutoSize = true;
            this.m_logLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_logLabel.Location = new System.Drawing.Point(3, 458);
            this.m_logLabel.Name = "m_logLabel";
            this.m_logLabel.Size = new System.Drawing.Size(28, 13);
            this.m_logLabel.TabIndex = 3;
            this.m_logLabel.Text = "Log";
            // 
            // m_logTextBox
            // 
            this.m_logTextBox.BackColor = System.Drawing.Color.White;
            this.m_logTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_logTextBox.Location = new System.Drawing.Point(15, 474);
            this.m_logTextBox.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.m_logTextBox.Multiline = true;
            this.m_logTextBox.Name = "m_logTextBox";
            this.m_logTextBox.ReadOnly = true;
            this.m_logTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_logTextBox.Size = new System.Drawing.Size(862, 191);
            this.m_logTextBox.TabIndex = 7;
            // 
            // m_footLayoutPanel
            // 
            this.m_footLayoutPanel.ColumnCount = 3;
            this.m_footLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_footLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_footLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.m_footLayoutPanel.Controls.Add(this.m_downloadLinkLabel, 0, 0);
            this.m_footLayoutPanel.Controls.Add(this.m_quitButton, 2, 0);
            this.m_footLayoutPanel.Controls.Add(this.m_downloadLink, 1, 0);
            this.m_footLayoutPanel.Location = new System.Drawing.Point(15, 671);
            this.m_footLayoutPanel.Margin = new System.Windows.Forms.Padding(15, 3, 15, 3);
            this.m_footLayoutPanel.Name = "m_footLayoutPanel";
            this.m_footLayoutPanel.RowCount = 1;
            this.m_footLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.m_footLayoutPanel.Size = new System.Drawing.Size(862, 27);
            this.m_footLayoutPanel.TabIndex = 8;
            // 
            // m_downloadLinkLabel
            // 
            this.m_downloadLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_downloadLinkLabel.AutoSize = true;
            this.m_downloadLinkLabel.Location = new System.Drawing.Point(15, 7);
            this.m_downloadLinkLabel.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.m_downloadLinkLabel.Name = "m_downloadLinkLabel";
            this.m_downloadLinkLabel.Size = new System.Drawing.Size(151, 13);
            this.m_downloadLinkLabel.TabIndex = 0;
            this.m_downloadLinkLabel.Text = "Download latest firmware from:";
            // 
            // m_quitButton
            // 
            this.m_quitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_quitButton.Location = new System.Drawing.Point(763, 3);
            this.m_quitButton.Name = "m_quitButton";
            this.m_quitButton.Size = new System.Drawing.Size(96, 21);
            this.m_quitButton.TabIndex = 0;
            this.m_quitButton.Text = "Quit";
            this.m_quitButton.UseVisualStyleBackColor = true;
            this.m_quitButton.Click += new System.EventHandler(this.OnQuitButtonClick);
            // 
            // m_downloadLink
            // 
            this.m_downloadLink.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_downloadLink.AutoSize = true;
            this.m_downloadLink.Location = new System.Drawing.Point(169, 7);
            this.m_downloadLink.Name = "m_downloadLink";
            this.m_downloadLink.Size = new System.Drawing.Size(263, 13);
            this.m_downloadLink.TabIndex = 1;
            this.m_downloadLink.TabStop = true;
            this.m_downloadLink.Tag = "www.northwind-imaging.example/support/downloads/index.asp";
            this.m_downloadLink.Text = "http://www.northwind-imaging.example/support/downloads/index.asp";
            this.m_downloadLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnDownloadLinkClicked);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());            
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.m_updateFirmwareButton, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_openFileButton, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_firmwareUpdateFileValue, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.m_firmwareUpdateFileLabel, 0, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 347);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(886, 35);
            this.tableLayoutPanel1.TabIndex = 9;
            // 
            // m_updateFirmwareButton
            // 
            this.m_updateFirmwareButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Right)));
            this.m_updateFirmwareButton.Enabled = false;
            this.m_updateFirmwareButton.Location = new System.Drawing.Point(775, 5);
            this.m_updateFirmwareButton.Margin = new System.Windows.Forms.Padding(3, 3, 15, 3);
            this.m_updateFirmwareButton.Name = "m_updateFirmwareButton";
            this.m_updateFirmwareButton.Size = new System.Drawing.Size(96, 24);
            this.m_updateFirmwareButton.TabIndex = 2;
            this.m_updateFirmwareButton.Text = "Update";
            this.m_updateFirmwareButton.UseVisualStyleBackColor = true;
            this.m_updateFirmwareButton.Click += new System.EventHandler(this.OnUpdateFirmwareButtonClick);
            // 
            // m_openFileButton
            // 
            this.m_openFileButton.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_openFileButton.Location = new System.Drawing.Point(654, 5);
            this.m_openFileButton.Name = "m_openFileButton";
            this.m_openFileButton.Size = new System.Drawing.Size(96, 24);
            this.m_openFileButton.TabIndex = 2;
            this.m_openFileButton.Text = "Open";
            this.m_openFileButton.UseVisualStyleBackColor = true;
            this.m_openFileButton.Click += new System.EventHandler(this.OnOpenFileButtonClick);
            // 
            // m_firmwareUpdateFileValue
            // 
            this.m_firmwareUpdateFileValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_firmwareUpdateFileValue.Location = new System.Drawing.Point(127, 7);
            this.m_firmwareUpdateFileValue.Name = "m_firmwareUpdateFileValue";
            this.m_firmwareUpdateFileValue.Size = new System.Drawing.Size(521, 20);
            this.m_firmwareUpdateFileValue.TabIndex = 1;
            this.m_firmwareUpdateFileValue.TextChanged += new System.EventHandler(this.m_firmwareUpdateFileValue_TextChanged);
            // 
            // m_firmwareUpdateFileLabel
            // 
            this.m_firmwareUpdateFileLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.m_firmwareUpdateFileLabel.AutoSize = true;
            this.m_firmwareUpdateFileLabel.Location = new System.Drawing.Point(15, 11);
            this.m_firmwareUpdateFileLabel.Margin = new System.Windows.Forms.Padding(15, 0, 0, 0);
            this.m_firmwareUpdateFileLabel.Name = "m_firmwareUpdateFileLabel";
            this.m_firmwareUpdateFileLabel.Size = new System.Drawing.Size(109, 13);
            this.m_firmwareUpdateFileLabel.TabIndex = 0;
            this.m_firmwareUpdateFileLabel.Text = "Firmware Update File:";
            // 
            // m_operationLabel
            // 
            this.m_operationLabel.AutoSize = true;
            this.m_operationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_operationLabel.Location = new System.Drawing.Point(3, 331);
            this.m_operationLabel.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
            this.m_operationLabel.Name = "m_operationLabel";
            this.m_operationLabel.Size = new System.Drawing.Size(62, 13);
            this.m_operationLabel.TabIndex = 3;
            this.m_operationLabel.Text = "Operation";
            // 
            // m_openFirmwareFileDialog
            // 
            this.m_openFirmwareFileDialog.Filter = "Firmware files (*.ez2,*.zim)|*.ez2;*.zim|Calibration Files (*.cal)|*.cal|All Files" +
    "(*.*)|*.*";
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.m_forceIP, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.m_refreshCameraListBtn, 1, 0);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 194);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.Size = new System.Drawing.Size(886, 33);
            this.tableLayoutPanel2.TabIndex = 10;
            // 
            // m_forceIP
            // 
            this.m_forceIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_forceIP.Location = new System.Drawing.Point(295, 3);
            this.m_forceIP.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.m_forceIP.Name = "m_forceIP";
            this.m_forceIP.Size = new System.Drawing.Size(128, 24);
            this.m_forceIP.TabIndex = 5;
            this.m_forceIP.Text = "Force IP to Camera";
            this.m_forceIP.UseVisualStyleBackColor = true;
            this.m_forceIP.Click += new System.EventHandler(this.OnForceIPClick);
            // 
            // UpdatorWindow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 701);
            this.Controls.Add(this.m_windowLayoutPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "UpdatorWindow";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Text = "Northwind Imaging Firmware Updator 3";
            this.Load += new System.EventHandler(this.UpdatorWindowLoad);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.UpdatorWindowClosing);
            this.m_windowLayoutPanel.ResumeLayout(false);
            this.m_windowLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_cameraListDataGrid)).EndInit();
            this.m_progressLayoutPanel.ResumeLayout(false);
            this.m_progressLayoutPanel.PerformLayout();
            this.m_operationsLayoutPanel.ResumeLayout(false);
            this.m_operationsLayoutPanel.PerformLayout();
            this.m_footLayoutPanel.ResumeLayout(false);
            this.m_footLayoutPanel.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
