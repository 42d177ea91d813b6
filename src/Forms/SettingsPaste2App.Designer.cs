namespace ScanMELVINEX.Forms
{
	partial class SettingsPaste2App
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsPaste2App));
			this.pictureBoxHelpRemoteControl = new System.Windows.Forms.PictureBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonUseSelectedApplication = new System.Windows.Forms.RadioButton();
			this.radioButtonUseActiveWindow = new System.Windows.Forms.RadioButton();
			this.comboBoxKeysPostfix3 = new System.Windows.Forms.ComboBox();
			this.comboBoxSendKeysPrefix3 = new System.Windows.Forms.ComboBox();
			this.comboBoxKeysPostfix2 = new System.Windows.Forms.ComboBox();
			this.labelSendKeysPostfix = new System.Windows.Forms.Label();
			this.comboBoxKeysPostfix1 = new System.Windows.Forms.ComboBox();
			this.comboBoxSendKeysPrefix2 = new System.Windows.Forms.ComboBox();
			this.checkBoxUseSendKeys = new System.Windows.Forms.CheckBox();
			this.textBoxFilePath = new System.Windows.Forms.TextBox();
			this.buttonFilePath = new System.Windows.Forms.Button();
			this.comboBoxPrograms = new System.Windows.Forms.ComboBox();
			this.labelProgramm = new System.Windows.Forms.Label();
			this.labelSendKeysPrefix = new System.Windows.Forms.Label();
			this.comboBoxSendKeysPrefix1 = new System.Windows.Forms.ComboBox();
			this.buttonSave = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.checkBoxRemoveControlCharacters = new System.Windows.Forms.CheckBox();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpRemoteControl)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// pictureBoxHelpRemoteControl
			// 
			this.pictureBoxHelpRemoteControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.pictureBoxHelpRemoteControl.Image = global::ScanMELVINEX.Properties.Resources.help;
			this.pictureBoxHelpRemoteControl.Location = new System.Drawing.Point(612, 6);
			this.pictureBoxHelpRemoteControl.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
			this.pictureBoxHelpRemoteControl.Name = "pictureBoxHelpRemoteControl";
			this.pictureBoxHelpRemoteControl.Size = new System.Drawing.Size(32, 32);
			this.pictureBoxHelpRemoteControl.TabIndex = 45;
			this.pictureBoxHelpRemoteControl.TabStop = false;
			this.pictureBoxHelpRemoteControl.Click += new System.EventHandler(this.pictureBoxHelpRemoteControl_Click);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.radioButtonUseSelectedApplication);
			this.groupBox1.Controls.Add(this.radioButtonUseActiveWindow);
			this.groupBox1.Location = new System.Drawing.Point(13, 129);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.groupBox1.Size = new System.Drawing.Size(633, 87);
			this.groupBox1.TabIndex = 44;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Options Buttons";
			// 
			// radioButtonUseSelectedApplication
			// 
			this.radioButtonUseSelectedApplication.AutoSize = true;
			this.radioButtonUseSelectedApplication.Location = new System.Drawing.Point(18, 53);
			this.radioButtonUseSelectedApplication.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.radioButtonUseSelectedApplication.Name = "radioButtonUseSelectedApplication";
			this.radioButtonUseSelectedApplication.Size = new System.Drawing.Size(330, 24);
			this.radioButtonUseSelectedApplication.TabIndex = 1;
			this.radioButtonUseSelectedApplication.Tag = "useSelectedApplication";
			this.radioButtonUseSelectedApplication.Text = "Paste scan values to selected Application ";
			this.radioButtonUseSelectedApplication.UseVisualStyleBackColor = true;
			// 
			// radioButtonUseActiveWindow
			// 
			this.radioButtonUseActiveWindow.AutoSize = true;
			this.radioButtonUseActiveWindow.Checked = true;
			this.radioButtonUseActiveWindow.Location = new System.Drawing.Point(18, 23);
			this.radioButtonUseActiveWindow.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.radioButtonUseActiveWindow.Name = "radioButtonUseActiveWindow";
			this.radioButtonUseActiveWindow.Size = new System.Drawing.Size(285, 24);
			this.radioButtonUseActiveWindow.TabIndex = 0;
			this.radioButtonUseActiveWindow.TabStop = true;
			this.radioButtonUseActiveWindow.Tag = "useActiveWindow";
			this.radioButtonUseActiveWindow.Text = "Paste scan values to active Window";
			this.radioButtonUseActiveWindow.UseVisualStyleBackColor = true;
			this.radioButtonUseActiveWindow.CheckedChanged += new System.EventHandler(this.radioButtonUseActiveWindow_CheckedChanged);
			// 
			// comboBoxKeysPostfix3
			// 
			this.comboBoxKeysPostfix3.FormattingEnabled = true;
			this.comboBoxKeysPostfix3.Location = new System.Drawing.Point(504, 89);
			this.comboBoxKeysPostfix3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxKeysPostfix3.Name = "comboBoxKeysPostfix3";
			this.comboBoxKeysPostfix3.Size = new System.Drawing.Size(140, 28);
			this.comboBoxKeysPostfix3.TabIndex = 43;
			// 
			// comboBoxSendKeysPrefix3
			// 
			this.comboBoxSendKeysPrefix3.FormattingEnabled = true;
			this.comboBoxSendKeysPrefix3.Location = new System.Drawing.Point(504, 46);
			this.comboBoxSendKeysPrefix3.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxSendKeysPrefix3.Name = "comboBoxSendKeysPrefix3";
			this.comboBoxSendKeysPrefix3.Size = new System.Drawing.Size(140, 28);
			this.comboBoxSendKeysPrefix3.TabIndex = 42;
			// 
			// comboBoxKeysPostfix2
			// 
			this.comboBoxKeysPostfix2.FormattingEnabled = true;
			this.comboBoxKeysPostfix2.Location = new System.Drawing.Point(331, 89);
			this.comboBoxKeysPostfix2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxKeysPostfix2.Name = "comboBoxKeysPostfix2";
			this.comboBoxKeysPostfix2.Size = new System.Drawing.Size(140, 28);
			this.comboBoxKeysPostfix2.TabIndex = 41;
			// 
			// labelSendKeysPostfix
			// 
			this.labelSendKeysPostfix.AutoSize = true;
			this.labelSendKeysPostfix.Location = new System.Drawing.Point(8, 94);
			this.labelSendKeysPostfix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelSendKeysPostfix.Name = "labelSendKeysPostfix";
			this.labelSendKeysPostfix.Size = new System.Drawing.Size(136, 20);
			this.labelSendKeysPostfix.TabIndex = 40;
			this.labelSendKeysPostfix.Text = "SendKeys Postfix:";
			// 
			// comboBoxKeysPostfix1
			// 
			this.comboBoxKeysPostfix1.FormattingEnabled = true;
			this.comboBoxKeysPostfix1.Location = new System.Drawing.Point(156, 89);
			this.comboBoxKeysPostfix1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxKeysPostfix1.Name = "comboBoxKeysPostfix1";
			this.comboBoxKeysPostfix1.Size = new System.Drawing.Size(140, 28);
			this.comboBoxKeysPostfix1.TabIndex = 39;
			// 
			// comboBoxSendKeysPrefix2
			// 
			this.comboBoxSendKeysPrefix2.FormattingEnabled = true;
			this.comboBoxSendKeysPrefix2.Location = new System.Drawing.Point(331, 46);
			this.comboBoxSendKeysPrefix2.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxSendKeysPrefix2.Name = "comboBoxSendKeysPrefix2";
			this.comboBoxSendKeysPrefix2.Size = new System.Drawing.Size(140, 28);
			this.comboBoxSendKeysPrefix2.TabIndex = 38;
			// 
			// checkBoxUseSendKeys
			// 
			this.checkBoxUseSendKeys.AutoSize = true;
			this.checkBoxUseSendKeys.Location = new System.Drawing.Point(13, 14);
			this.checkBoxUseSendKeys.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.checkBoxUseSendKeys.Name = "checkBoxUseSendKeys";
			this.checkBoxUseSendKeys.Size = new System.Drawing.Size(261, 24);
			this.checkBoxUseSendKeys.TabIndex = 37;
			this.checkBoxUseSendKeys.Text = "Paste scan values to application";
			this.checkBoxUseSendKeys.UseVisualStyleBackColor = true;
			// 
			// textBoxFilePath
			// 
			this.textBoxFilePath.Location = new System.Drawing.Point(199, 240);
			this.textBoxFilePath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.textBoxFilePath.Name = "textBoxFilePath";
			this.textBoxFilePath.ReadOnly = true;
			this.textBoxFilePath.Size = new System.Drawing.Size(445, 26);
			this.textBoxFilePath.TabIndex = 36;
			// 
			// buttonFilePath
			// 
			this.buttonFilePath.Location = new System.Drawing.Point(12, 233);
			this.buttonFilePath.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonFilePath.Name = "buttonFilePath";
			this.buttonFilePath.Size = new System.Drawing.Size(144, 40);
			this.buttonFilePath.TabIndex = 35;
			this.buttonFilePath.Text = "Document";
			this.buttonFilePath.UseVisualStyleBackColor = true;
			this.buttonFilePath.Click += new System.EventHandler(this.buttonFilePath_Click);
			// 
			// comboBoxPrograms
			// 
			this.comboBoxPrograms.Enabled = false;
			this.comboBoxPrograms.FormattingEnabled = true;
			this.comboBoxPrograms.Location = new System.Drawing.Point(199, 280);
			this.comboBoxPrograms.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxPrograms.Name = "comboBoxPrograms";
			this.comboBoxPrograms.Size = new System.Drawing.Size(228, 28);
			this.comboBoxPrograms.TabIndex = 34;
			this.comboBoxPrograms.Visible = false;
			// 
			// labelProgramm
			// 
			this.labelProgramm.AutoSize = true;
			this.labelProgramm.Enabled = false;
			this.labelProgramm.Location = new System.Drawing.Point(13, 289);
			this.labelProgramm.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelProgramm.Name = "labelProgramm";
			this.labelProgramm.Size = new System.Drawing.Size(73, 20);
			this.labelProgramm.TabIndex = 33;
			this.labelProgramm.Text = "Program:";
			this.labelProgramm.Visible = false;
			// 
			// labelSendKeysPrefix
			// 
			this.labelSendKeysPrefix.AutoSize = true;
			this.labelSendKeysPrefix.Location = new System.Drawing.Point(8, 51);
			this.labelSendKeysPrefix.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.labelSendKeysPrefix.Name = "labelSendKeysPrefix";
			this.labelSendKeysPrefix.Size = new System.Drawing.Size(128, 20);
			this.labelSendKeysPrefix.TabIndex = 32;
			this.labelSendKeysPrefix.Text = "SendKeys Prefix:";
			// 
			// comboBoxSendKeysPrefix1
			// 
			this.comboBoxSendKeysPrefix1.FormattingEnabled = true;
			this.comboBoxSendKeysPrefix1.Location = new System.Drawing.Point(156, 46);
			this.comboBoxSendKeysPrefix1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.comboBoxSendKeysPrefix1.Name = "comboBoxSendKeysPrefix1";
			this.comboBoxSendKeysPrefix1.Size = new System.Drawing.Size(140, 28);
			this.comboBoxSendKeysPrefix1.TabIndex = 31;
			// 
			// buttonSave
			// 
			this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonSave.Location = new System.Drawing.Point(534, 327);
			this.buttonSave.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonSave.Name = "buttonSave";
			this.buttonSave.Size = new System.Drawing.Size(112, 35);
			this.buttonSave.TabIndex = 47;
			this.buttonSave.Text = "Back";
			this.buttonSave.UseVisualStyleBackColor = true;
			this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.buttonCancel.Location = new System.Drawing.Point(13, 327);
			this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(112, 35);
			this.buttonCancel.TabIndex = 46;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// checkBoxRemoveControlCharacters
			// 
			this.checkBoxRemoveControlCharacters.AutoSize = true;
			this.checkBoxRemoveControlCharacters.Location = new System.Drawing.Point(331, 14);
			this.checkBoxRemoveControlCharacters.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.checkBoxRemoveControlCharacters.Name = "checkBoxRemoveControlCharacters";
			this.checkBoxRemoveControlCharacters.Size = new System.Drawing.Size(231, 24);
			this.checkBoxRemoveControlCharacters.TabIndex = 48;
			this.checkBoxRemoveControlCharacters.Text = "Remove Control Characters";
			this.checkBoxRemoveControlCharacters.UseVisualStyleBackColor = true;
			// 
			// SettingsPaste2App
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(678, 380);
			this.Controls.Add(this.checkBoxRemoveControlCharacters);
			this.Controls.Add(this.buttonSave);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.pictureBoxHelpRemoteControl);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.comboBoxKeysPostfix3);
			this.Controls.Add(this.comboBoxSendKeysPrefix3);
			this.Controls.Add(this.comboBoxKeysPostfix2);
			this.Controls.Add(this.labelSendKeysPostfix);
			this.Controls.Add(this.comboBoxKeysPostfix1);
			this.Controls.Add(this.comboBoxSendKeysPrefix2);
			this.Controls.Add(this.checkBoxUseSendKeys);
			this.Controls.Add(this.textBoxFilePath);
			this.Controls.Add(this.buttonFilePath);
			this.Controls.Add(this.comboBoxPrograms);
			this.Controls.Add(this.labelProgramm);
			this.Controls.Add(this.labelSendKeysPrefix);
			this.Controls.Add(this.comboBoxSendKeysPrefix1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(700, 436);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(700, 436);
			this.Name = "SettingsPaste2App";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "Settings paste values to Applications";
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpRemoteControl)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.Windows.Forms.PictureBox pictureBoxHelpRemoteControl;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonUseSelectedApplication;
		private System.Windows.Forms.RadioButton radioButtonUseActiveWindow;
		private System.Windows.Forms.ComboBox comboBoxKeysPostfix3;
		private System.Windows.Forms.ComboBox comboBoxSendKeysPrefix3;
		private System.Windows.Forms.ComboBox comboBoxKeysPostfix2;
		private System.Windows.Forms.Label labelSendKeysPostfix;
		private System.Windows.Forms.ComboBox comboBoxKeysPostfix1;
		private System.Windows.Forms.ComboBox comboBoxSendKeysPrefix2;
		private System.Windows.Forms.CheckBox checkBoxUseSendKeys;
		private System.Windows.Forms.TextBox textBoxFilePath;
		private System.Windows.Forms.Button buttonFilePath;
		private System.Windows.Forms.ComboBox comboBoxPrograms;
		private System.Windows.Forms.Label labelProgramm;
		private System.Windows.Forms.Label labelSendKeysPrefix;
		private System.Windows.Forms.ComboBox comboBoxSendKeysPrefix1;
		private System.Windows.Forms.Button buttonSave;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.CheckBox checkBoxRemoveControlCharacters;
	}
}
