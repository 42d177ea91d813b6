namespace ScanMELVINEX.Forms
{
    partial class PowerShellScriptForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PowerShellScriptForm));
            this.buttonTestScript = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.richTextBoxPowerScript = new System.Windows.Forms.RichTextBox();
            this.richTextBoxResultsAndLogs = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listBoxParameter = new System.Windows.Forms.ListBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.pictureBoxHelpRemoteControl = new System.Windows.Forms.PictureBox();
            this.buttonCreatePowerShellScript = new System.Windows.Forms.Button();
            this.buttonClearLog = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpRemoteControl)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonTestScript
            // 
            this.buttonTestScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonTestScript.Location = new System.Drawing.Point(382, 735);
            this.buttonTestScript.Name = "buttonTestScript";
            this.buttonTestScript.Size = new System.Drawing.Size(120, 23);
            this.buttonTestScript.TabIndex = 45;
            this.buttonTestScript.Text = "Test Script";
            this.buttonTestScript.UseVisualStyleBackColor = true;
            this.buttonTestScript.Click += new System.EventHandler(this.buttonTestScript_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(199, 17);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(0, 13);
            this.label5.TabIndex = 44;
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(799, 735);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 48;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(12, 735);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 47;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // richTextBoxPowerScript
            // 
            this.richTextBoxPowerScript.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxPowerScript.Location = new System.Drawing.Point(6, 19);
            this.richTextBoxPowerScript.Name = "richTextBoxPowerScript";
            this.richTextBoxPowerScript.Size = new System.Drawing.Size(575, 566);
            this.richTextBoxPowerScript.TabIndex = 49;
            this.richTextBoxPowerScript.Text = "";
            this.richTextBoxPowerScript.TextChanged += new System.EventHandler(this.richTextBoxPowerScript_TextChanged);
            this.richTextBoxPowerScript.KeyDown += new System.Windows.Forms.KeyEventHandler(this.richTextBoxPowerScript_KeyDown);
            // 
            // richTextBoxResultsAndLogs
            // 
            this.richTextBoxResultsAndLogs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.richTextBoxResultsAndLogs.Location = new System.Drawing.Point(8, 19);
            this.richTextBoxResultsAndLogs.Name = "richTextBoxResultsAndLogs";
            this.richTextBoxResultsAndLogs.Size = new System.Drawing.Size(846, 68);
            this.richTextBoxResultsAndLogs.TabIndex = 51;
            this.richTextBoxResultsAndLogs.Text = "";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.listBoxParameter);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(267, 591);
            this.groupBox1.TabIndex = 52;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameter";
            // 
            // listBoxParameter
            // 
            this.listBoxParameter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxParameter.FormattingEnabled = true;
            this.listBoxParameter.Location = new System.Drawing.Point(8, 19);
            this.listBoxParameter.Name = "listBoxParameter";
            this.listBoxParameter.Size = new System.Drawing.Size(253, 563);
            this.listBoxParameter.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.richTextBoxPowerScript);
            this.groupBox2.Location = new System.Drawing.Point(285, 39);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(587, 591);
            this.groupBox2.TabIndex = 53;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "PowerShell Script";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.richTextBoxResultsAndLogs);
            this.groupBox3.Location = new System.Drawing.Point(12, 636);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(860, 93);
            this.groupBox3.TabIndex = 54;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Returns und Logs";
            // 
            // pictureBoxHelpRemoteControl
            // 
            this.pictureBoxHelpRemoteControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelpRemoteControl.Image = global::ScanMELVINEX.Properties.Resources.help;
            this.pictureBoxHelpRemoteControl.Location = new System.Drawing.Point(853, 9);
            this.pictureBoxHelpRemoteControl.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pictureBoxHelpRemoteControl.Name = "pictureBoxHelpRemoteControl";
            this.pictureBoxHelpRemoteControl.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxHelpRemoteControl.TabIndex = 43;
            this.pictureBoxHelpRemoteControl.TabStop = false;
            // 
            // buttonCreatePowerShellScript
            // 
            this.buttonCreatePowerShellScript.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCreatePowerShellScript.Location = new System.Drawing.Point(172, 735);
            this.buttonCreatePowerShellScript.Name = "buttonCreatePowerShellScript";
            this.buttonCreatePowerShellScript.Size = new System.Drawing.Size(120, 23);
            this.buttonCreatePowerShellScript.TabIndex = 55;
            this.buttonCreatePowerShellScript.Text = "Create Script";
            this.buttonCreatePowerShellScript.UseVisualStyleBackColor = true;
            this.buttonCreatePowerShellScript.Click += new System.EventHandler(this.buttonCreatePowerShellScript_Click);
            // 
            // buttonClearLog
            // 
            this.buttonClearLog.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonClearLog.Location = new System.Drawing.Point(586, 735);
            this.buttonClearLog.Name = "buttonClearLog";
            this.buttonClearLog.Size = new System.Drawing.Size(120, 23);
            this.buttonClearLog.TabIndex = 56;
            this.buttonClearLog.Text = "Clear Log";
            this.buttonClearLog.UseVisualStyleBackColor = true;
            this.buttonClearLog.Click += new System.EventHandler(this.buttonClearLog_Click);
            // 
            // PowerShellScriptForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(886, 770);
            this.Controls.Add(this.buttonClearLog);
            this.Controls.Add(this.buttonCreatePowerShellScript);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonTestScript);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.pictureBoxHelpRemoteControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "PowerShellScriptForm";
            this.Text = "PowerShell Script";
            this.Load += new System.EventHandler(this.PowerShellScriptForm_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpRemoteControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonTestScript;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.PictureBox pictureBoxHelpRemoteControl;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.RichTextBox richTextBoxPowerScript;
        private System.Windows.Forms.RichTextBox richTextBoxResultsAndLogs;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListBox listBoxParameter;
        private System.Windows.Forms.Button buttonCreatePowerShellScript;
        private System.Windows.Forms.Button buttonClearLog;
    }
}
