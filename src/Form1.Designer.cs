namespace ScanMELVINEX
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.TextBox textBoxQRCode;
        private System.Windows.Forms.PictureBox pictureBoxQRCode;
        private System.Windows.Forms.ListBox listBoxMessages;
        private System.Windows.Forms.Button buttonClear;
        private System.Windows.Forms.Label labelSavedTo;
        private System.Windows.Forms.Button buttonOpenFolder;
        private System.Windows.Forms.Label labelPathAndName;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button buttonCopy;
        private System.Windows.Forms.Button buttonCollapse;
        private System.Windows.Forms.Button buttonSaveQRCode;
        private System.Windows.Forms.Button buttonAbout;
        private System.Windows.Forms.Button buttonState;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelInstruct;
        private System.Windows.Forms.CheckBox checkBoxStartInSmallWindow;
        private System.Windows.Forms.PictureBox pictureBoxHelpMainForm;
        private System.Windows.Forms.Button buttonAttachFile;
        private System.Windows.Forms.GroupBox groupBoxConnect;
        private System.Windows.Forms.RadioButton radioButtonBluetooth;
        private System.Windows.Forms.RadioButton radioButtonWiFi;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBoxConnect = new System.Windows.Forms.GroupBox();
            this.radioButtonBluetooth = new System.Windows.Forms.RadioButton();
            this.radioButtonWiFi = new System.Windows.Forms.RadioButton();
            this.pictureBoxHelpMainForm = new System.Windows.Forms.PictureBox();
            this.checkBoxStartInSmallWindow = new System.Windows.Forms.CheckBox();
            this.buttonAbout = new System.Windows.Forms.Button();
            this.buttonCopy = new System.Windows.Forms.Button();
            this.buttonClear = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            this.textBoxQRCode = new System.Windows.Forms.TextBox();
            this.listBoxMessages = new System.Windows.Forms.ListBox();
            this.labelSavedTo = new System.Windows.Forms.Label();
            this.labelPathAndName = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.buttonCollapse = new System.Windows.Forms.Button();
            this.labelInstruct = new System.Windows.Forms.Label();
            this.pictureBoxQRCode = new System.Windows.Forms.PictureBox();
            this.buttonSaveQRCode = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAttachFile = new System.Windows.Forms.Button();
            this.buttonState = new System.Windows.Forms.Button();
            this.buttonOpenFolder = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.groupBoxConnect.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpMainForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQRCode)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.Controls.Add(this.groupBoxConnect);
            this.panel1.Controls.Add(this.pictureBoxHelpMainForm);
            this.panel1.Controls.Add(this.checkBoxStartInSmallWindow);
            this.panel1.Controls.Add(this.buttonAbout);
            this.panel1.Controls.Add(this.buttonCopy);
            this.panel1.Controls.Add(this.buttonClear);
            this.panel1.Controls.Add(this.buttonSettings);
            this.panel1.Controls.Add(this.buttonSave);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(684, 75);
            this.panel1.TabIndex = 0;
            // 
            // groupBoxConnect
            // 
            this.groupBoxConnect.Controls.Add(this.radioButtonBluetooth);
            this.groupBoxConnect.Controls.Add(this.radioButtonWiFi);
            this.groupBoxConnect.Location = new System.Drawing.Point(152, 0);
            this.groupBoxConnect.Name = "groupBoxConnect";
            this.groupBoxConnect.Size = new System.Drawing.Size(173, 46);
            this.groupBoxConnect.TabIndex = 10;
            this.groupBoxConnect.TabStop = false;
            // 
            // radioButtonBluetooth
            // 
            this.radioButtonBluetooth.AutoSize = true;
            this.radioButtonBluetooth.Location = new System.Drawing.Point(88, 16);
            this.radioButtonBluetooth.Name = "radioButtonBluetooth";
            this.radioButtonBluetooth.Size = new System.Drawing.Size(70, 17);
            this.radioButtonBluetooth.TabIndex = 1;
            this.radioButtonBluetooth.Tag = "BLUETOOTH";
            this.radioButtonBluetooth.Text = "Bluetooth";
            this.radioButtonBluetooth.UseVisualStyleBackColor = true;
            // 
            // radioButtonWiFi
            // 
            this.radioButtonWiFi.AutoSize = true;
            this.radioButtonWiFi.Checked = true;
            this.radioButtonWiFi.Location = new System.Drawing.Point(17, 16);
            this.radioButtonWiFi.Name = "radioButtonWiFi";
            this.radioButtonWiFi.Size = new System.Drawing.Size(46, 17);
            this.radioButtonWiFi.TabIndex = 0;
            this.radioButtonWiFi.TabStop = true;
            this.radioButtonWiFi.Tag = "WIFI";
            this.radioButtonWiFi.Text = "WiFi";
            this.radioButtonWiFi.UseVisualStyleBackColor = true;
            // 
            // pictureBoxHelpMainForm
            // 
            this.pictureBoxHelpMainForm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelpMainForm.Image = global::ScanMELVINEX.Properties.Resources.help;
            this.pictureBoxHelpMainForm.Location = new System.Drawing.Point(527, 5);
            this.pictureBoxHelpMainForm.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pictureBoxHelpMainForm.Name = "pictureBoxHelpMainForm";
            this.pictureBoxHelpMainForm.Size = new System.Drawing.Size(40, 40);
            this.pictureBoxHelpMainForm.TabIndex = 9;
            this.pictureBoxHelpMainForm.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxHelpMainForm, "Online Help");
            this.pictureBoxHelpMainForm.Click += new System.EventHandler(this.pictureBoxHelpMainForm_Click);
            // 
            // checkBoxStartInSmallWindow
            // 
            this.checkBoxStartInSmallWindow.AutoSize = true;
            this.checkBoxStartInSmallWindow.Location = new System.Drawing.Point(9, 51);
            this.checkBoxStartInSmallWindow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.checkBoxStartInSmallWindow.Name = "checkBoxStartInSmallWindow";
            this.checkBoxStartInSmallWindow.Size = new System.Drawing.Size(127, 17);
            this.checkBoxStartInSmallWindow.TabIndex = 9;
            this.checkBoxStartInSmallWindow.Text = "Start in small Window";
            this.checkBoxStartInSmallWindow.UseVisualStyleBackColor = true;
            this.checkBoxStartInSmallWindow.CheckedChanged += new System.EventHandler(this.checkBoxStartInSmallWindow_CheckedChanged);
            // 
            // buttonAbout
            // 
            this.buttonAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAbout.Image = global::ScanMELVINEX.Properties.Resources.info;
            this.buttonAbout.Location = new System.Drawing.Point(580, 5);
            this.buttonAbout.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAbout.Name = "buttonAbout";
            this.buttonAbout.Size = new System.Drawing.Size(40, 40);
            this.buttonAbout.TabIndex = 4;
            this.buttonAbout.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonAbout, "About");
            this.buttonAbout.UseVisualStyleBackColor = true;
            this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
            // 
            // buttonCopy
            // 
            this.buttonCopy.Image = global::ScanMELVINEX.Properties.Resources.clon;
            this.buttonCopy.Location = new System.Drawing.Point(9, 5);
            this.buttonCopy.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new System.Drawing.Size(40, 40);
            this.buttonCopy.TabIndex = 3;
            this.buttonCopy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonCopy, "Copy marked Scans to Clipboard");
            this.buttonCopy.UseVisualStyleBackColor = true;
            this.buttonCopy.Click += new System.EventHandler(this.buttonCopy_Click);
            // 
            // buttonClear
            // 
            this.buttonClear.Image = global::ScanMELVINEX.Properties.Resources.delete;
            this.buttonClear.Location = new System.Drawing.Point(105, 5);
            this.buttonClear.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonClear.Name = "buttonClear";
            this.buttonClear.Size = new System.Drawing.Size(40, 40);
            this.buttonClear.TabIndex = 3;
            this.buttonClear.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonClear, "Delete all Scans");
            this.buttonClear.UseVisualStyleBackColor = true;
            this.buttonClear.Click += new System.EventHandler(this.buttonClear_Click);
            // 
            // buttonSettings
            // 
            this.buttonSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSettings.Image = global::ScanMELVINEX.Properties.Resources.settings;
            this.buttonSettings.Location = new System.Drawing.Point(632, 5);
            this.buttonSettings.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSettings.Name = "buttonSettings";
            this.buttonSettings.Size = new System.Drawing.Size(40, 40);
            this.buttonSettings.TabIndex = 2;
            this.buttonSettings.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonSettings, "Settings");
            this.buttonSettings.UseVisualStyleBackColor = true;
            this.buttonSettings.Click += new System.EventHandler(this.buttonSettings_Click);
            // 
            // buttonSave
            // 
            this.buttonSave.Image = global::ScanMELVINEX.Properties.Resources.save;
            this.buttonSave.Location = new System.Drawing.Point(57, 5);
            this.buttonSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(40, 40);
            this.buttonSave.TabIndex = 1;
            this.buttonSave.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonSave, "Save all Scans");
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // textBoxQRCode
            // 
            this.textBoxQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxQRCode.Location = new System.Drawing.Point(4, 5);
            this.textBoxQRCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.textBoxQRCode.Multiline = true;
            this.textBoxQRCode.Name = "textBoxQRCode";
            this.textBoxQRCode.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxQRCode.Size = new System.Drawing.Size(246, 51);
            this.textBoxQRCode.TabIndex = 1;
            this.toolTip1.SetToolTip(this.textBoxQRCode, "Write here to create QR Code yourself");
            this.textBoxQRCode.TextChanged += new System.EventHandler(this.textBoxQRCode_TextChanged);
            // 
            // listBoxMessages
            // 
            this.listBoxMessages.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxMessages.FormattingEnabled = true;
            this.listBoxMessages.HorizontalScrollbar = true;
            this.listBoxMessages.Location = new System.Drawing.Point(4, 5);
            this.listBoxMessages.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.listBoxMessages.Name = "listBoxMessages";
            this.listBoxMessages.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxMessages.Size = new System.Drawing.Size(352, 316);
            this.listBoxMessages.TabIndex = 3;
            this.listBoxMessages.KeyDown += new System.Windows.Forms.KeyEventHandler(this.listBoxMessages_KeyDown);
            // 
            // labelSavedTo
            // 
            this.labelSavedTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSavedTo.AutoSize = true;
            this.labelSavedTo.Location = new System.Drawing.Point(113, 440);
            this.labelSavedTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelSavedTo.Name = "labelSavedTo";
            this.labelSavedTo.Size = new System.Drawing.Size(53, 13);
            this.labelSavedTo.TabIndex = 4;
            this.labelSavedTo.Text = "Saved to:";
            // 
            // labelPathAndName
            // 
            this.labelPathAndName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelPathAndName.AutoSize = true;
            this.labelPathAndName.Location = new System.Drawing.Point(189, 440);
            this.labelPathAndName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelPathAndName.Name = "labelPathAndName";
            this.labelPathAndName.Size = new System.Drawing.Size(0, 13);
            this.labelPathAndName.TabIndex = 6;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(4, 74);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.buttonCollapse);
            this.splitContainer1.Panel1.Controls.Add(this.listBoxMessages);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.labelInstruct);
            this.splitContainer1.Panel2.Controls.Add(this.pictureBoxQRCode);
            this.splitContainer1.Panel2.Controls.Add(this.buttonSaveQRCode);
            this.splitContainer1.Panel2.Controls.Add(this.textBoxQRCode);
            this.splitContainer1.Size = new System.Drawing.Size(680, 351);
            this.splitContainer1.SplitterDistance = 395;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 7;
            // 
            // buttonCollapse
            // 
            this.buttonCollapse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCollapse.Location = new System.Drawing.Point(364, 5);
            this.buttonCollapse.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonCollapse.Name = "buttonCollapse";
            this.buttonCollapse.Size = new System.Drawing.Size(27, 329);
            this.buttonCollapse.TabIndex = 4;
            this.buttonCollapse.Text = "->";
            this.toolTip1.SetToolTip(this.buttonCollapse, "Fold/Open QR Code Field");
            this.buttonCollapse.UseVisualStyleBackColor = true;
            this.buttonCollapse.Click += new System.EventHandler(this.buttonCollapse_Click);
            // 
            // labelInstruct
            // 
            this.labelInstruct.AutoSize = true;
            this.labelInstruct.Location = new System.Drawing.Point(3, 61);
            this.labelInstruct.Name = "labelInstruct";
            this.labelInstruct.Size = new System.Drawing.Size(264, 13);
            this.labelInstruct.TabIndex = 9;
            this.labelInstruct.Text = "Scan QR code with scanTXM Android App to connect";
            this.labelInstruct.Click += new System.EventHandler(this.labelInstruct_Click);
            // 
            // pictureBoxQRCode
            // 
            this.pictureBoxQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxQRCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pictureBoxQRCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBoxQRCode.Location = new System.Drawing.Point(4, 84);
            this.pictureBoxQRCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBoxQRCode.Name = "pictureBoxQRCode";
            this.pictureBoxQRCode.Size = new System.Drawing.Size(246, 220);
            this.pictureBoxQRCode.TabIndex = 2;
            this.pictureBoxQRCode.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxQRCode, "Scan this QR code with scanTXM Android App");
            // 
            // buttonSaveQRCode
            // 
            this.buttonSaveQRCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSaveQRCode.Location = new System.Drawing.Point(59, 314);
            this.buttonSaveQRCode.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSaveQRCode.Name = "buttonSaveQRCode";
            this.buttonSaveQRCode.Size = new System.Drawing.Size(133, 27);
            this.buttonSaveQRCode.TabIndex = 8;
            this.buttonSaveQRCode.Text = "Save QR Code";
            this.toolTip1.SetToolTip(this.buttonSaveQRCode, "Save QR Code to Directory");
            this.buttonSaveQRCode.UseVisualStyleBackColor = true;
            this.buttonSaveQRCode.Click += new System.EventHandler(this.buttonSaveQRCode_Click);
            // 
            // buttonAttachFile
            // 
            this.buttonAttachFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAttachFile.Image = global::ScanMELVINEX.Properties.Resources.attach_file;
            this.buttonAttachFile.Location = new System.Drawing.Point(632, 425);
            this.buttonAttachFile.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonAttachFile.Name = "buttonAttachFile";
            this.buttonAttachFile.Size = new System.Drawing.Size(40, 40);
            this.buttonAttachFile.TabIndex = 9;
            this.buttonAttachFile.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonAttachFile, "Attach File to upload to scanTXM");
            this.buttonAttachFile.UseVisualStyleBackColor = true;
            this.buttonAttachFile.Click += new System.EventHandler(this.buttonAttachFile_Click);
            // 
            // buttonState
            // 
            this.buttonState.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonState.Image = global::ScanMELVINEX.Properties.Resources.check_info_new;
            this.buttonState.Location = new System.Drawing.Point(9, 425);
            this.buttonState.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonState.Name = "buttonState";
            this.buttonState.Size = new System.Drawing.Size(40, 40);
            this.buttonState.TabIndex = 8;
            this.buttonState.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonState, "Message from Client and Connect Status");
            this.buttonState.UseVisualStyleBackColor = true;
            // 
            // buttonOpenFolder
            // 
            this.buttonOpenFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonOpenFolder.Image = global::ScanMELVINEX.Properties.Resources.open_folder;
            this.buttonOpenFolder.Location = new System.Drawing.Point(60, 425);
            this.buttonOpenFolder.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonOpenFolder.Name = "buttonOpenFolder";
            this.buttonOpenFolder.Size = new System.Drawing.Size(40, 40);
            this.buttonOpenFolder.TabIndex = 5;
            this.buttonOpenFolder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.toolTip1.SetToolTip(this.buttonOpenFolder, "Open Directory");
            this.buttonOpenFolder.UseVisualStyleBackColor = true;
            this.buttonOpenFolder.Click += new System.EventHandler(this.buttonOpenFolder_Click);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 474);
            this.Controls.Add(this.buttonAttachFile);
            this.Controls.Add(this.buttonState);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.labelPathAndName);
            this.Controls.Add(this.buttonOpenFolder);
            this.Controls.Add(this.labelSavedTo);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "Form1";
            this.Text = "ScanMELVINEX";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBoxConnect.ResumeLayout(false);
            this.groupBoxConnect.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpMainForm)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxQRCode)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
