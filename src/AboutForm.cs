/*
 * Shows the application's about dialog: the assembly version, a license summary whose text and
 * colour depend on the state of Lizenz, product links, and buttons for support mail, the
 * disclaimer and closing. The text and colour are filled in on Load, after InitializeComponent has
 * built the controls in the constructor. Link clicks go through Main.OpenUrl. The support button
 * and the license label build mailto URIs and pass them to Process.Start. If that throws, a
 * message box is shown instead.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Reflection;
using ScanMELVINEX.Forms;

namespace ScanMELVINEX
{
    /// <summary>
    /// Summary description for AboutForm.
    /// </summary>
    public class AboutForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label labelVersion;
        internal System.Windows.Forms.LinkLabel LinkLabelTELMEDOR;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonDisclaimer;
        private System.Windows.Forms.Button buttonSupport;
        private System.Windows.Forms.PictureBox pictureBoxScanMelvinexIcon;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.PictureBox pictureBox1;
        internal System.Windows.Forms.LinkLabel linkLabelScanTXLink;
        internal System.Windows.Forms.LinkLabel linkLabelScanTXM;
        private System.Windows.Forms.PictureBox pictureBoxHelpAbout;
        private System.Windows.Forms.ToolTip toolTip1;
        /// <summary>
        /// Holds the placeholder text from the designer until Load replaces it; a click on it
        /// starts a mail request (see LblLicense_Click).
        /// </summary>
        private Label LblLicense;
        private Button BtnClose;
        /// <summary>
        /// Owns toolTip1, which is created with this container, and is disposed in Dispose.
        /// </summary>
        private IContainer components;

        public AboutForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
        private void AboutForm_Load(object sender, EventArgs e)
        {
            labelVersion.Text = "scanMELVINEX Version: " + Version();

            // The branches are checked in order, so if both Licensed and TestLicense are true the
            // full-license text and green colour win.
            if (Lizenz.Licensed)
            {
                LblLicense.Text = "Full License: CID " + Lizenz.CompanyID + " " + Lizenz.CompanyText + " valid to: " + Lizenz.ExpireDate.ToString() + " " + Lizenz.LK;
                LblLicense.BackColor = Color.LightGreen;
            }
            else if (Lizenz.TestLicense)
            {
                LblLicense.Text = "TEST License: CID " + Lizenz.CompanyID + " " + Lizenz.CompanyText + " valid to: " + Lizenz.ExpireDate.ToString() + " " + Lizenz.LK;
                LblLicense.BackColor = Color.LightYellow;
            }
            else if(Lizenz.LK == "" )
            {
                LblLicense.Text = "No License. Free for evaluation and testing. Request Test License key for full and unrestricted functionallity.";
                LblLicense.BackColor = Color.Red;
            }
            else
            {
                // Reached when a key is present but neither flag is set.
                LblLicense.Text = "Wrong License Key: " + Lizenz.LK + " for " + Lizenz.CompanyID + "/" +Lizenz.CompanyText + "!";
                LblLicense.BackColor = Color.Orange;
            }
        }
        private string Version()
        {
            return System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        private void LinkLabelTELMEDOR_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Main.OpenUrl("http://www.vendor.example/");
        }
        private void buttonSupport_Click(object sender, EventArgs e)
        {
            try
            {
                // Version and company ID go into the mail body so that a support request
                // identifies the installation.
                string mailstr = "mailto:support@vendor-shop.example?subject=scanMELVINEX Problem&body=scanMELVINEX Version: " + Version() + "  CID:" + Lizenz.CompanyID;
                // Process.Start passes the mailto URI to whatever handler the system has for it;
                // any exception, such as a missing handler, ends in the catch below.
                Process.Start(mailstr);
            }
            catch (Exception)
            {
                MessageBox.Show("Mail system not supported!");
            }
        }

        private void buttonDisclaimer_Click(object sender, EventArgs e)
        {
            DisclaimerForm newDialog = new DisclaimerForm();
            // ShowDialog blocks until the disclaimer closes, and a form shown this way is not
            // disposed on close, so it is disposed explicitly next.
            newDialog.ShowDialog();
            newDialog.Dispose();
        }

        private void linkLabelScanTXLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Main.OpenUrl("http://vendor.example/index.php?option=com_content&view=article&id=32");
        }

        private void linkLabelScanTXM_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Main.OpenUrl("https://www.vendor.example/index.php?option=com_content&view=article&id=41");
        }

        private void pictureBoxHelpAbout_Click(object sender, EventArgs e)
        {
            Main.OpenUrl("https://help.vendor-shop.example/help/help_scanMELVINEX_EN.htm#About");
        }

        private void LblLicense_Click(object sender, EventArgs e)
        {
            try
            {
                string mailstr;
                // TestLicense is tested before Licensed here, the opposite of AboutForm_Load, so
                // with both flags set this click asks to purchase. An unlicensed state or a wrong
                // key falls to the test request.
                if (Lizenz.TestLicense)
                    mailstr = "mailto:products@vendor-shop.example?subject=Order scanMELVINEX Order&body=We want to purchase scanMELVINEX. Please get in contact with us. CID:" + Lizenz.CompanyID;
                else if (Lizenz.Licensed)
                    mailstr = "mailto:products@vendor-shop.example?subject=Order scanMELVINEX Request&body=Please get in contact with us. CID:" + Lizenz.CompanyID;
                else
                    mailstr = "mailto:products@vendor-shop.example?subject=Order scanMELVINEX Test&body=We want to test scanMELVINEX. Please get in contact with us. CID:" + Lizenz.CompanyID;
                 Process.Start(mailstr);
            }
            catch (Exception)
            {
                MessageBox.Show("Mail system not supported!");
            }
        }

        private void BtnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Only the explicit disposal path releases components; the base class still runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutForm));
            this.labelVersion = new System.Windows.Forms.Label();
            this.LinkLabelTELMEDOR = new System.Windows.Forms.LinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonDisclaimer = new System.Windows.Forms.Button();
            this.buttonSupport = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.pictureBoxScanMelvinexIcon = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.linkLabelScanTXLink = new System.Windows.Forms.LinkLabel();
            this.linkLabelScanTXM = new System.Windows.Forms.LinkLabel();
            this.pictureBoxHelpAbout = new System.Windows.Forms.PictureBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.LblLicense = new System.Windows.Forms.Label();
            this.BtnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanMelvinexIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpAbout)).BeginInit();
            this.SuspendLayout();
            // 
            // labelVersion
            // 
            this.labelVersion.AutoSize = true;
            this.labelVersion.Location = new System.Drawing.Point(254, 35);
            this.labelVersion.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.labelVersion.Name = "labelVersion";
            this.labelVersion.Size = new System.Drawing.Size(139, 20);
            this.labelVersion.TabIndex = 0;
            this.labelVersion.Text = "ScanMELVINEX Version:";
            // 
            // LinkLabelTELMEDOR
            // 
            this.LinkLabelTELMEDOR.AutoSize = true;
            this.LinkLabelTELMEDOR.Location = new System.Drawing.Point(254, 134);
            this.LinkLabelTELMEDOR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LinkLabelTELMEDOR.Name = "LinkLabelTELMEDOR";
            this.LinkLabelTELMEDOR.Size = new System.Drawing.Size(114, 20);
            this.LinkLabelTELMEDOR.TabIndex = 1;
            this.LinkLabelTELMEDOR.TabStop = true;
            this.LinkLabelTELMEDOR.Text = "www.vendor.example";
            this.toolTip1.SetToolTip(this.LinkLabelTELMEDOR, "Link to TELMEDOR site");
            this.LinkLabelTELMEDOR.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabelTELMEDOR_LinkClicked);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(18, 377);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.MaximumSize = new System.Drawing.Size(585, 77);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(563, 40);
            this.label1.TabIndex = 2;
            this.label1.Text = "QR Code is trademark or registered trademark of Denso Wave Incorporated in Japan" +
    " and in several other countries all over the world.";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 420);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(527, 20);
            this.label2.TabIndex = 3;
            this.label2.Text = "QRCoder License Agreement, Copyright (c) 2013-2018 Raffael Herrmann";
            // 
            // buttonDisclaimer
            // 
            this.buttonDisclaimer.Location = new System.Drawing.Point(351, 446);
            this.buttonDisclaimer.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonDisclaimer.Name = "buttonDisclaimer";
            this.buttonDisclaimer.Size = new System.Drawing.Size(112, 35);
            this.buttonDisclaimer.TabIndex = 4;
            this.buttonDisclaimer.Text = "Disclaimer";
            this.toolTip1.SetToolTip(this.buttonDisclaimer, "Show disclaimer");
            this.buttonDisclaimer.UseVisualStyleBackColor = true;
            this.buttonDisclaimer.Click += new System.EventHandler(this.buttonDisclaimer_Click);
            // 
            // buttonSupport
            // 
            this.buttonSupport.Location = new System.Drawing.Point(21, 446);
            this.buttonSupport.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.buttonSupport.Name = "buttonSupport";
            this.buttonSupport.Size = new System.Drawing.Size(238, 35);
            this.buttonSupport.TabIndex = 5;
            this.buttonSupport.Text = "Support: support@vendor.example";
            this.toolTip1.SetToolTip(this.buttonSupport, "Write and send E-Mail to support@vendor.example");
            this.buttonSupport.UseVisualStyleBackColor = true;
            this.buttonSupport.Click += new System.EventHandler(this.buttonSupport_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(254, 105);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(213, 20);
            this.label3.TabIndex = 7;
            this.label3.Text = "TELMEDOR.biz, Copyright ©  2020";
            // 
            // pictureBoxScanMelvinexIcon
            // 
            this.pictureBoxScanMelvinexIcon.Image = ((System.Drawing.Image)(resources.GetObject("pictureBoxScanMelvinexIcon.Image")));
            this.pictureBoxScanMelvinexIcon.Location = new System.Drawing.Point(22, 18);
            this.pictureBoxScanMelvinexIcon.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBoxScanMelvinexIcon.Name = "pictureBoxScanMelvinexIcon";
            this.pictureBoxScanMelvinexIcon.Size = new System.Drawing.Size(194, 198);
            this.pictureBoxScanMelvinexIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxScanMelvinexIcon.TabIndex = 6;
            this.pictureBoxScanMelvinexIcon.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ScanMELVINEX.Properties.Resources.Scan_tx_kl;
            this.pictureBox1.Location = new System.Drawing.Point(22, 226);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(194, 65);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 8;
            this.pictureBox1.TabStop = false;
            // 
            // linkLabelScanTXLink
            // 
            this.linkLabelScanTXLink.AutoSize = true;
            this.linkLabelScanTXLink.Location = new System.Drawing.Point(254, 271);
            this.linkLabelScanTXLink.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelScanTXLink.Name = "linkLabelScanTXLink";
            this.linkLabelScanTXLink.Size = new System.Drawing.Size(268, 20);
            this.linkLabelScanTXLink.TabIndex = 9;
            this.linkLabelScanTXLink.TabStop = true;
            this.linkLabelScanTXLink.Text = "scanTX (for SAP-GUI) – Product Info";
            this.toolTip1.SetToolTip(this.linkLabelScanTXLink, "Link to scanTX PC application (SAP)");
            this.linkLabelScanTXLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelScanTXLink_LinkClicked);
            // 
            // linkLabelScanTXM
            // 
            this.linkLabelScanTXM.AutoSize = true;
            this.linkLabelScanTXM.Location = new System.Drawing.Point(254, 172);
            this.linkLabelScanTXM.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabelScanTXM.Name = "linkLabelScanTXM";
            this.linkLabelScanTXM.Size = new System.Drawing.Size(168, 20);
            this.linkLabelScanTXM.TabIndex = 12;
            this.linkLabelScanTXM.TabStop = true;
            this.linkLabelScanTXM.Text = "scanTXM Android App";
            this.toolTip1.SetToolTip(this.linkLabelScanTXM, "Link to scanTXM app – client for scanMELVINEX");
            this.linkLabelScanTXM.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelScanTXM_LinkClicked);
            // 
            // pictureBoxHelpAbout
            // 
            this.pictureBoxHelpAbout.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelpAbout.Image = global::ScanMELVINEX.Properties.Resources.help;
            this.pictureBoxHelpAbout.Location = new System.Drawing.Point(560, 18);
            this.pictureBoxHelpAbout.Margin = new System.Windows.Forms.Padding(4, 5, 8, 5);
            this.pictureBoxHelpAbout.Name = "pictureBoxHelpAbout";
            this.pictureBoxHelpAbout.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxHelpAbout.TabIndex = 13;
            this.pictureBoxHelpAbout.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxHelpAbout, "Online Help");
            this.pictureBoxHelpAbout.Click += new System.EventHandler(this.pictureBoxHelpAbout_Click);
            // 
            // LblLicense
            // 
            this.LblLicense.AutoSize = true;
            this.LblLicense.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblLicense.Location = new System.Drawing.Point(20, 303);
            this.LblLicense.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.LblLicense.MaximumSize = new System.Drawing.Size(585, 77);
            this.LblLicense.Name = "LblLicense";
            this.LblLicense.Size = new System.Drawing.Size(91, 25);
            this.LblLicense.TabIndex = 14;
            this.LblLicense.Text = "License; ";
            this.LblLicense.Click += new System.EventHandler(this.LblLicense_Click);
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(480, 445);
            this.BtnClose.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.BtnClose.Name = "BtnClose";
            this.BtnClose.Size = new System.Drawing.Size(112, 35);
            this.BtnClose.TabIndex = 15;
            this.BtnClose.Text = "Close";
            this.toolTip1.SetToolTip(this.BtnClose, "Close");
            this.BtnClose.UseVisualStyleBackColor = true;
            this.BtnClose.Click += new System.EventHandler(this.BtnClose_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 490);
            this.Controls.Add(this.BtnClose);
            this.Controls.Add(this.LblLicense);
            this.Controls.Add(this.pictureBoxHelpAbout);
            this.Controls.Add(this.linkLabelScanTXM);
            this.Controls.Add(this.linkLabelScanTXLink);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.pictureBoxScanMelvinexIcon);
            this.Controls.Add(this.buttonSupport);
            this.Controls.Add(this.buttonDisclaimer);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.LinkLabelTELMEDOR);
            this.Controls.Add(this.labelVersion);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(625, 546);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(625, 546);
            this.Name = "AboutForm";
            this.Text = "Information";
            this.Load += new System.EventHandler(this.AboutForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxScanMelvinexIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpAbout)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
