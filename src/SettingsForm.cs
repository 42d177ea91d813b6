/*
 * A modal settings dialog that copies a ServerSettings object into tabbed controls, lets the user
 * edit them, and writes the edited values back when it closes with OK. Execute creates a fresh
 * form, gives it the settings object and a name/value list, and shows it modally. The Load handler
 * then fills the address list and calls FillElements, so the settings object must be assigned
 * before ShowDialog runs. Several text boxes check each edit and trim the last character on bad
 * input. Three checkbox handlers write straight into the shared settings object, and the child
 * dialogs receive that same object. A helper runs a PowerShell script with the name/value list
 * bound as parameters.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScanMELVINEX.Classes;
using ScanMELVINEX.Forms;
using ScanMELVINEX.Properties;

namespace ScanMELVINEX
{
    /// <summary>
    /// The instance that calls Execute only launches a second SettingsForm; the edits happen on
    /// that second instance, whose fields Execute fills before showing it.
    /// </summary>
    public class SettingsForm : Form
    {
        #region Fields
        /// <summary>
        /// The same object that Execute receives and returns, so any write through this field,
        /// whether here or in a child dialog, is visible to the caller.
        /// </summary>
        private ServerSettings _serverSettings;
        /// <summary>
        /// Set in the Load handler and copied to the settings by Execute only when the dialog ends
        /// with OK.
        /// </summary>
        private IPAddress _gateway;
        /// <summary>
        /// Loaded from the settings in FillElements; Execute copies this field from the launching
        /// instance into the new form.
        /// </summary>
        private bool _useActiveWindow;
        /// <summary>
        /// Set once in the Load handler and checked again when the interface settings button is
        /// clicked.
        /// </summary>
        private bool isAlfBancoInstalled;
        private const string CLIENTANFRAGE_LIZENZ = "IsLicenseValid";
        private const string CLIENTANFRAGE_PING = "Ping";
        /// <summary>
        /// The name/value list from Execute, handed on unchanged to the PowerShell script settings
        /// dialog.
        /// </summary>
        private List<NameAndValue> _keyAndValueList;
        #endregion

        #region Constructor
        public SettingsForm()
        {
            // Builds the controls and wires every event handler; no settings are shown until the
            // Load handler runs.
            InitializeComponent();
        }
        #endregion

        #region EventHandlers
        /// <summary>
        /// Runs during ShowDialog, after Execute has assigned _serverSettings, so that FillElements
        /// has an object to read from.
        /// </summary>
        private void SettingsForm_Load(object sender, EventArgs e)
        {
            var ips = Dns.GetHostAddresses(Dns.GetHostName());
            // Binds every address of this host to the combo box, so the user can only pick from
            // addresses the machine really has.
            comboBoxIpAdresse.DataSource = ips;
            _gateway = IPAddressExtensions.GetDefaultGateway();
            var localIp = IPAddressExtensions.GetLocalIpAddress();
            if (localIp != null)
            {
                // Selects the entry equal to the local IP address; if none matches, the combo box
                // keeps its default selection.
                for (int i = 0; i < ips.Length; i++)
                    if (ips[i].Equals(localIp))
                    {
                        comboBoxIpAdresse.SelectedIndex = i;
                    }
            }
            else
            {
                // With no local IP address the list is still bound, and only the title shows that
                // no network was found.
                this.Text = "Settings: No Network";
            }
            FillElements();

            // The product check happens after FillElements, so when it fails the checkbox is
            // forced off even if the settings had it on.
            isAlfBancoInstalled = Main.IsInstalled("Alf-Banco");
            if (isAlfBancoInstalled)
            {
                checkBoxALF.Enabled = true;
            }
            else
            {
                // Setting Checked raises checkBoxALF_CheckedChanged, which writes false into
                // _serverSettings.ALF_interface right away, before Save or Cancel.
                checkBoxALF.Checked = false;
                checkBoxALF.Enabled = false;
            }
        }

        /// <summary>
        /// Overwrites every control from _serverSettings, so calling it again throws away any edits
        /// not yet written to the object. Setting a checkbox here raises its CheckedChanged handler
        /// when the value changes.
        /// </summary>
        private void FillElements()
        {
            textBoxPortForDataTransfer.Text = _serverSettings.Port.ToString();
            textBoxPortForFileTransfer.Text = _serverSettings.PortForFileTransfer.ToString();
            checkBoxUseWebServer.Checked = _serverSettings.UseWebServer;
            checkBoxUseEndOfTramission.Checked = _serverSettings.UseEndOfTramsmission;
            textBoxReceiveTimeout.Text = _serverSettings.ReceiveTimeout.ToString();
            checkBoxCopyScanToClipboard.Checked = _serverSettings.CopyToClipboard;
            checkBoxCopyScanValuesToClipboard.Checked = _serverSettings.CopyScanValuesToClipboard;
            textBoxSaveToDirectory.Text = _serverSettings.SaveToDirectory;
            // On the first fill the password length and password boxes are still empty at this
            // point, so the auto-create branch in checkBoxUseEncryption_CheckedChanged does not
            // run.
            checkBoxUseEncryption.Checked = _serverSettings.UseEncryption;
            checkBoxNewPasswordAtProgramStart.Checked = _serverSettings.NewPasswordAtProgrammStart;
            checkBoxOpenFileAfterTransfer.Checked = _serverSettings.OpenFileAfterTransfer;
            textBoxPasswordLength.Text = _serverSettings.PasswordLength.ToString();
            textBoxPassword.Text = _serverSettings.Password;
            checkBoxUseSendKeys.Checked = _serverSettings.UseSendKeys;
            _useActiveWindow = _serverSettings.UseActiveWindow;
            TxtBoxLK.Text = _serverSettings.LK;
            TextBoxCID.Text = _serverSettings.CompanyID;
            TxtBoxCustomer.Text = _serverSettings.CompanyText;
            checkBoxRemoveControlCharacters.Checked = _serverSettings.RemoveControlCharacters;
            checkBoxALF.Checked = _serverSettings.ALF_interface;
            checkBoxSendDataToScanTXM.Checked = _serverSettings.SendDataToScanTXM;
            checkBoxShowAttachButton.Checked = _serverSettings.ShowAttachFileButton;
            checkBoxCallScript.Checked = _serverSettings.CallScript;
        }

        /// <summary>
        /// Returns the same object it was given. Result always records how the dialog closed, but
        /// the other fields are overwritten only on OK.
        /// </summary>
        public ServerSettings Execute(ServerSettings pServerSettings, List<NameAndValue> pNameAndValueList)
        {
            using (SettingsForm settingsForm = new SettingsForm())
            {
                // Assigning DialogResult to the buttons makes a click close the modal dialog and
                // return that value from ShowDialog.
                settingsForm.buttonSave.DialogResult = DialogResult.OK;
                settingsForm.buttonCancel.DialogResult = DialogResult.Cancel;
                settingsForm._serverSettings = pServerSettings;
                settingsForm._useActiveWindow = _useActiveWindow;
                settingsForm._keyAndValueList = pNameAndValueList;
                // Blocks until the dialog closes; the Load handler and all the edit handlers run
                // inside this call.
                pServerSettings.Result = settingsForm.ShowDialog();
                if (pServerSettings.Result == DialogResult.OK)
                {
                    pServerSettings.Gateway = settingsForm._gateway;
                    // The combo box text is parsed again; if it fails to parse, ServerIP keeps its
                    // earlier value.
                    if (IPAddress.TryParse(settingsForm.comboBoxIpAdresse.Text, out var ipAddr))
                    {
                        pServerSettings.ServerIP = ipAddr;
                    }
                    // A blank or unparsable number box leaves the earlier value untouched;
                    // password length is the only numeric field that falls back to 0.
                    if (int.TryParse(settingsForm.textBoxPortForDataTransfer.Text, out var p))
                    {
                        pServerSettings.Port = p;
                    }
                    if (int.TryParse(settingsForm.textBoxPortForFileTransfer.Text, out var p1))
                    {
                        pServerSettings.PortForFileTransfer = p1;
                    }
                    pServerSettings.UseWebServer = settingsForm.checkBoxUseWebServer.Checked;
                    pServerSettings.UseEndOfTramsmission = settingsForm.checkBoxUseEndOfTramission.Checked;
                    if (int.TryParse(settingsForm.textBoxReceiveTimeout.Text, out var rt))
                    {
                        pServerSettings.ReceiveTimeout = rt;
                    }
                    pServerSettings.CopyToClipboard = settingsForm.checkBoxCopyScanToClipboard.Checked;
                    pServerSettings.CopyScanValuesToClipboard = settingsForm.checkBoxCopyScanValuesToClipboard.Checked;
                    // The typed folder goes through Main.CheckFolderPath before it is stored,
                    // rather than being stored as typed.
                    pServerSettings.SaveToDirectory = Main.CheckFolderPath(settingsForm.textBoxSaveToDirectory.Text);
                    pServerSettings.UseEncryption = settingsForm.checkBoxUseEncryption.Checked;
                    pServerSettings.NewPasswordAtProgrammStart = settingsForm.checkBoxNewPasswordAtProgramStart.Checked;
                    pServerSettings.OpenFileAfterTransfer = settingsForm.checkBoxOpenFileAfterTransfer.Checked;
                    // Example: an empty length box stores 0, and "12" stores 12.
                    if (int.TryParse(settingsForm.textBoxPasswordLength.Text, out var pl))
                    {
                        pServerSettings.PasswordLength = pl;
                    }
                    else pServerSettings.PasswordLength = 0;
                    pServerSettings.Password = settingsForm.textBoxPassword.Text;
                    pServerSettings.CompanyID = settingsForm.TextBoxCID.Text;
                    pServerSettings.CompanyText = settingsForm.TxtBoxCustomer.Text;
                    pServerSettings.LK = settingsForm.TxtBoxLK.Text;
                    pServerSettings.CallScript = settingsForm.checkBoxCallScript.Checked;
                    pServerSettings.SendDataToScanTXM = settingsForm.checkBoxSendDataToScanTXM.Checked;
                    pServerSettings.ShowAttachFileButton = settingsForm.checkBoxShowAttachButton.Checked;
                }
                return pServerSettings;
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Allows digits only and caps the value at 49151. Removing the last character sets Text,
        /// which raises this handler again, so the shortened text is checked too. For example,
        /// "49152" becomes "4915", which passes. The lower bound named in the message is not
        /// checked here.
        /// </summary>
        private void textBoxPort_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(textBoxPortForDataTransfer.Text, "[^0-9]"))
            {
                MessageBox.Show("Please enter only Digits.");
                textBoxPortForDataTransfer.Text = textBoxPortForDataTransfer.Text.Remove(textBoxPortForDataTransfer.Text.Length - 1);
            }
            else
            {
                if (Int32.TryParse(textBoxPortForDataTransfer.Text, out var p))
                {
                    if (p > 49151)
                    {
                        MessageBox.Show("Only Digits from 1024 till 49151");
                        textBoxPortForDataTransfer.Text = textBoxPortForDataTransfer.Text.Remove(textBoxPortForDataTransfer.Text.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Applies the same digit and 49151 checks as the data port box, to the file transfer port.
        /// </summary>
        private void textBoxPortForFileTransfer_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(textBoxPortForFileTransfer.Text, "[^0-9]"))
            {
                MessageBox.Show("Please enter only Digits.");
                textBoxPortForFileTransfer.Text = textBoxPortForFileTransfer.Text.Remove(textBoxPortForFileTransfer.Text.Length - 1);
            }
            else
            {
                if (Int32.TryParse(textBoxPortForFileTransfer.Text, out var p))
                {
                    if (p > 49151)
                    {
                        MessageBox.Show("Only Digits from 1024 till 49151");
                        textBoxPortForFileTransfer.Text = textBoxPortForFileTransfer.Text.Remove(textBoxPortForFileTransfer.Text.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Allows digits only and caps the value at 30000. For example, "30001" is trimmed to
        /// "3000". Values below the 1000 named in the message are not rejected here.
        /// </summary>
        private void textBoxReceiveTimeout_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(textBoxReceiveTimeout.Text, "[^0-9]"))
            {
                MessageBox.Show("Please enter only Digits.");
                textBoxReceiveTimeout.Text = textBoxReceiveTimeout.Text.Remove(textBoxReceiveTimeout.Text.Length - 1);
            }
            else
            {
                if (Int32.TryParse(textBoxReceiveTimeout.Text, out var p))
                {
                    if (p > 30000)
                    {
                        MessageBox.Show("Only Digits from 1000 till 30000");
                        textBoxReceiveTimeout.Text = textBoxReceiveTimeout.Text.Remove(textBoxReceiveTimeout.Text.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Replacing the typed key with '\0' swallows it, so the address can only be picked from
        /// the list, not typed.
        /// </summary>
        private void comboBoxIpAdresse_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';
        }

        /// <summary>
        /// Swallows typed keys in the same way as the address combo box.
        /// </summary>
        private void ComboBoxSendKeys_KeyPress(object sender, KeyPressEventArgs e)
        {
            e.KeyChar = '\0';
        }

        /// <summary>
        /// Allows digits only, with at most 57. For example, "58" is trimmed to "5".
        /// </summary>
        private void textBoxPasswordLength_TextChanged(object sender, EventArgs e)
        {
            if (Regex.IsMatch(textBoxPasswordLength.Text, "[^0-9]"))
            {
                MessageBox.Show("Please enter only Digits.");
                textBoxPasswordLength.Text = textBoxPasswordLength.Text.Remove(textBoxPasswordLength.Text.Length - 1);
            }

            else
            {
                if (Int32.TryParse(textBoxPasswordLength.Text, out var p))
                {
                    if (p > 57)
                    {
                        MessageBox.Show("Only Digits till 57");
                        textBoxPasswordLength.Text = textBoxPasswordLength.Text.Remove(textBoxPasswordLength.Text.Length - 1);
                    }
                }
            }
        }

        /// <summary>
        /// Generates a password only for a non-empty length other than the exact text "0". The
        /// parsed length is passed to Main.GetRandomAlphanumericString, and the result replaces the
        /// password box text.
        /// </summary>
        private void buttonCreate_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(textBoxPasswordLength.Text))
            {
                if (textBoxPasswordLength.Text != "0")
                {
                    if (Int32.TryParse(textBoxPasswordLength.Text, out var pLength))
                    {
                        textBoxPassword.Text = Main.GetRandomAlphanumericString(pLength);
                    }
                }
                else
                {
                    MessageBox.Show("Password Length Field ist 0. Enter a Number");
                }
                

            }
            else
            {
                MessageBox.Show("Password Length Field ist empty. Enter a Number");
            }
        }

        /// <summary>
        /// On checking, this fills in a password automatically only when the password box is empty
        /// and a length is present. Unchecking changes nothing.
        /// </summary>
        private void checkBoxUseEncryption_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox cb = (CheckBox)sender;
            if (cb.Checked)
            {
                if (string.IsNullOrEmpty(textBoxPassword.Text) && string.IsNullOrEmpty(textBoxPasswordLength.Text) == false)
                {
                    // Null sender and args are enough because buttonCreate_Click reads neither of
                    // them.
                    buttonCreate_Click(null, null);
                }
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowserDialog1.Description = "Description";
            folderBrowserDialog1.SelectedPath = textBoxSaveToDirectory.Text;
            DialogResult result = folderBrowserDialog1.ShowDialog(this);
            if (result == DialogResult.OK)
            {
                // A backslash is added to the chosen path before it is shown, so the stored folder
                // ends with a separator.
                textBoxSaveToDirectory.Text = folderBrowserDialog1.SelectedPath + @"\";
            }
        }

        /// <summary>
        /// Each help icon opens its own section of the online help through Main.OpenUrl; the part
        /// after '#' picks the topic that matches the tab.
        /// </summary>
        private void pictureBoxHelpServerSettings_Click(object sender, EventArgs e)
        {
            Main.OpenUrl("https://docs.example/help/help_scanMELVINEX_EN.htm#Server_Settings");
        }

        private void pictureBoxEncryptionSettings_Click(object sender, EventArgs e)
        {
            Main.OpenUrl("https://docs.example/help/help_scanMELVINEX_EN.htm#Encryption_Settings");
        }

        private void pictureBoxHelpSaveFileSettings_Click(object sender, EventArgs e)
        {
            Main.OpenUrl("https://docs.example/help/help_scanMELVINEX_EN.htm#Save_Files_Settings");
        }

        private void pictureBoxHelpCopyToSettings_Click(object sender, EventArgs e)
        {
            Main.OpenUrl("https://docs.example/help/help_scanMELVINEX_EN.htm#Copy_Scan_Settings");
        }

        private void pictureBoxHelpRemoteControl_Click(object sender, EventArgs e)
        {
            Main.OpenUrl("https://docs.example/help/help_scanMELVINEX_EN.htm#Remote_Control_Settings");
        }

        /// <summary>
        /// The child dialog edits the shared settings object directly. FillElements then reloads
        /// every control from that object, and unsaved edits on other tabs are replaced by the
        /// object's values.
        /// </summary>
        private void buttonPaste2AppSettings_Click(object sender, EventArgs e)
        {
            var paste2AppSettingsForm = new SettingsPaste2App(_serverSettings);
            paste2AppSettingsForm.ShowDialog();
            FillElements();
        }

        /// <summary>
        /// Unlike most options, this one is written to the settings object as soon as it changes,
        /// not in Execute. The change stays even if the dialog is cancelled.
        /// </summary>
        private void checkBoxRemoveControlCharacters_CheckedChanged(object sender, EventArgs e)
        {
            _serverSettings.RemoveControlCharacters = checkBoxRemoveControlCharacters.Checked;
        }

        /// <summary>
        /// Also written to the settings object immediately, so it is kept even on Cancel.
        /// </summary>
        private void checkBoxUseSendKeys_CheckedChanged(object sender, EventArgs e)
        {
            _serverSettings.UseSendKeys = checkBoxUseSendKeys.Checked;
        }

        /// <summary>
        /// Also written immediately; it fires too when FillElements or the Load handler sets
        /// Checked.
        /// </summary>
        private void checkBoxALF_CheckedChanged(object sender, EventArgs e)
        {
            _serverSettings.ALF_interface = checkBoxALF.Checked;
        }

        private void buttonALF_Click(object sender, EventArgs e)
        {
            // Relies on the flag set in the Load handler; the child dialog gets the shared
            // settings object to edit.
            if (isAlfBancoInstalled)
            {
                var alfSettings = new FormALFbanCo(_serverSettings);
                alfSettings.ShowDialog();
            }
            else
            {
                MessageBox.Show("ALF Banco Software is missing.");
            }
        }

        private void tabPageSendKeys_Click(object sender, EventArgs e)
        {

        }

        private void buttonShowDatabase_Click(object sender, EventArgs e)
        {
            var form = new ShowTableForm();
            form.ShowDialog();
        }
        #endregion

        private void buttonTestScript_Click(object sender, EventArgs e)
        {
          
        }

        /// <summary>
        /// Runs the script text in a new runspace. The name/value list becomes parameters of the
        /// single script command, and any exception is shown in a message box instead of being
        /// thrown.
        /// </summary>
        private void ProcessPowerShellScript(string script, List<NameAndValue> pKeyAndValuesList)
        {
            try
            {
                // create Powershell runspace
                RunspaceConfiguration runspaceConfiguration = RunspaceConfiguration.Create();

                // create a new Runspace using the RunspaceConfiguration with predefined Windows PowerShell snap-ins
                using Runspace runspace = RunspaceFactory.CreateRunspace(runspaceConfiguration);

                // open it
                runspace.Open();

                // create a pipeline and feed it the script text
                using RunspaceInvoke scriptInvoker = new RunspaceInvoke(runspace);
                using Pipeline pipeline = runspace.CreatePipeline();
                pipeline.Commands.AddScript(script);

                // With a null or empty list the script runs with no parameters.
                if (pKeyAndValuesList != null && pKeyAndValuesList.Any())
                {
                    // Gathers every entry except one named "table" into a hashtable, mapping null
                    // or empty values to "". A repeated name makes Hashtable.Add throw, and the
                    // catch block reports it.
                    Hashtable resultHashtable = new Hashtable();

                    foreach (var nameAndValue in pKeyAndValuesList)
                    {
                        if (nameAndValue.Name != "table")
                        {
                            if (string.IsNullOrEmpty(nameAndValue.Value))
                            {
                                resultHashtable.Add(nameAndValue.Name, "");
                            }
                            else
                            {
                                resultHashtable.Add(nameAndValue.Name, nameAndValue.Value);
                            }
                        }
                    }

                    // Binds parameters in list order: an entry named "table" binds the whole
                    // hashtable as -table, and each other entry binds as its own parameter. For
                    // example, [a=1, table, b=null] gives -a "1", then -table {a="1", b=""}, then
                    // -b with null.
                    foreach (var nameAndValue in pKeyAndValuesList)
                    {
                        if (nameAndValue.Name == "table")
                        {
                            // Commands[0] is the script command added above, the only command in
                            // this pipeline.
                            pipeline.Commands[0].Parameters.Add("table", resultHashtable);
                        }
                        else
                        {
                            // Unlike the hashtable, a single parameter keeps the raw value, so a
                            // null stays null here.
                            CommandParameter PsParameter = new CommandParameter(nameAndValue.Name, nameAndValue.Value);
                            pipeline.Commands[0].Parameters.Add(PsParameter);
                        }
                    }
                }

                // invoke execution on the pipeline (collecting output)
                System.Collections.ObjectModel.Collection<PSObject> PSOutput = pipeline.Invoke();

                // enumerate the output from the invocation of the script
                foreach (var item in PSOutput)
                {
                    if (item != null)
                    {
                        string output = item.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is shown; the stack trace is dropped and the method
                // returns normally.
                MessageBox.Show("Error: " + ex.Message);
            }
        }

        /// <summary>
        /// Opens the script settings dialog with the shared settings object and the name/value list
        /// kept from Execute.
        /// </summary>
        private void buttonScriptSettings_Click(object sender, EventArgs e)
        {
            var powerShellScriptForm = new PowerShellScriptForm();
            powerShellScriptForm.Execute(_serverSettings, _keyAndValueList);
            if (_serverSettings.Result == DialogResult.OK)
            {
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Holds the components created with a container, such as the tooltip, so that Dispose can
        /// release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components only when disposing is true, then lets the base Form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the six tabs and their controls, then attaches the handlers above: TextChanged
        /// on the four number boxes, KeyPress on the address combo box, CheckedChanged on four
        /// checkboxes, Click on the buttons and help icons, and Load on the form. The minimum and
        /// maximum sizes are equal, so the window cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingsForm));
            this.textBoxReceiveTimeout = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.textBoxPortForDataTransfer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.comboBoxIpAdresse = new System.Windows.Forms.ComboBox();
            this.checkBoxUseWebServer = new System.Windows.Forms.CheckBox();
            this.checkBoxUseEndOfTramission = new System.Windows.Forms.CheckBox();
            this.checkBoxUseEncryption = new System.Windows.Forms.CheckBox();
            this.labelPasswordLength = new System.Windows.Forms.Label();
            this.textBoxPasswordLength = new System.Windows.Forms.TextBox();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.pictureBoxHelpServerSettings = new System.Windows.Forms.PictureBox();
            this.textBoxPortForFileTransfer = new System.Windows.Forms.TextBox();
            this.labelPortForFileTransfer = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.pictureBoxEncryptionSettings = new System.Windows.Forms.PictureBox();
            this.checkBoxRemoveControlCharacters = new System.Windows.Forms.CheckBox();
            this.buttonCreate = new System.Windows.Forms.Button();
            this.checkBoxNewPasswordAtProgramStart = new System.Windows.Forms.CheckBox();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.checkBoxShowAttachButton = new System.Windows.Forms.CheckBox();
            this.pictureBoxHelpSaveFileSettings = new System.Windows.Forms.PictureBox();
            this.checkBoxOpenFileAfterTransfer = new System.Windows.Forms.CheckBox();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.textBoxSaveToDirectory = new System.Windows.Forms.TextBox();
            this.labelSaveToDirectory = new System.Windows.Forms.Label();
            this.tabPageSendKeys = new System.Windows.Forms.TabPage();
            this.checkBoxCopyScanValuesToClipboard = new System.Windows.Forms.CheckBox();
            this.buttonScriptSettings = new System.Windows.Forms.Button();
            this.checkBoxCallScript = new System.Windows.Forms.CheckBox();
            this.buttonALF = new System.Windows.Forms.Button();
            this.checkBoxALF = new System.Windows.Forms.CheckBox();
            this.buttonPaste2AppSettings = new System.Windows.Forms.Button();
            this.pictureBoxHelpCopyToSettings = new System.Windows.Forms.PictureBox();
            this.checkBoxCopyScanToClipboard = new System.Windows.Forms.CheckBox();
            this.checkBoxUseSendKeys = new System.Windows.Forms.CheckBox();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.TxtBoxLK = new System.Windows.Forms.TextBox();
            this.LbLLK = new System.Windows.Forms.Label();
            this.TxtBoxCustomer = new System.Windows.Forms.TextBox();
            this.LblCustomer = new System.Windows.Forms.Label();
            this.TextBoxCID = new System.Windows.Forms.TextBox();
            this.LblCID = new System.Windows.Forms.Label();
            this.tabPageDatabase = new System.Windows.Forms.TabPage();
            this.checkBoxSendDataToScanTXM = new System.Windows.Forms.CheckBox();
            this.buttonShowDatabase = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControlSettings.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpServerSettings)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionSettings)).BeginInit();
            this.tabPage3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpSaveFileSettings)).BeginInit();
            this.tabPageSendKeys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpCopyToSettings)).BeginInit();
            this.tabPage4.SuspendLayout();
            this.tabPageDatabase.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBoxReceiveTimeout
            // 
            this.textBoxReceiveTimeout.Location = new System.Drawing.Point(304, 212);
            this.textBoxReceiveTimeout.Name = "textBoxReceiveTimeout";
            this.textBoxReceiveTimeout.Size = new System.Drawing.Size(145, 20);
            this.textBoxReceiveTimeout.TabIndex = 17;
            this.textBoxReceiveTimeout.TextChanged += new System.EventHandler(this.textBoxReceiveTimeout_TextChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 215);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Receive Time out (Milliseconds):";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSave.Location = new System.Drawing.Point(473, 342);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(75, 23);
            this.buttonSave.TabIndex = 15;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCancel.Location = new System.Drawing.Point(12, 342);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 14;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // textBoxPortForDataTransfer
            // 
            this.textBoxPortForDataTransfer.Location = new System.Drawing.Point(304, 54);
            this.textBoxPortForDataTransfer.Name = "textBoxPortForDataTransfer";
            this.textBoxPortForDataTransfer.Size = new System.Drawing.Size(145, 20);
            this.textBoxPortForDataTransfer.TabIndex = 13;
            this.textBoxPortForDataTransfer.TextChanged += new System.EventHandler(this.textBoxPort_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 57);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(281, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Port for Data-Transfer (Only Digits between 1024 - 49151):";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 162);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(61, 13);
            this.label1.TabIndex = 11;
            this.label1.Text = "IP Adresse:";
            // 
            // comboBoxIpAdresse
            // 
            this.comboBoxIpAdresse.FormattingEnabled = true;
            this.comboBoxIpAdresse.Location = new System.Drawing.Point(88, 159);
            this.comboBoxIpAdresse.Name = "comboBoxIpAdresse";
            this.comboBoxIpAdresse.Size = new System.Drawing.Size(361, 21);
            this.comboBoxIpAdresse.TabIndex = 10;
            this.comboBoxIpAdresse.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.comboBoxIpAdresse_KeyPress);
            // 
            // checkBoxUseWebServer
            // 
            this.checkBoxUseWebServer.AutoSize = true;
            this.checkBoxUseWebServer.Location = new System.Drawing.Point(20, 20);
            this.checkBoxUseWebServer.Name = "checkBoxUseWebServer";
            this.checkBoxUseWebServer.Size = new System.Drawing.Size(105, 17);
            this.checkBoxUseWebServer.TabIndex = 9;
            this.checkBoxUseWebServer.Text = "Use Web Server";
            this.checkBoxUseWebServer.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseEndOfTramission
            // 
            this.checkBoxUseEndOfTramission.AutoSize = true;
            this.checkBoxUseEndOfTramission.Location = new System.Drawing.Point(20, 20);
            this.checkBoxUseEndOfTramission.Name = "checkBoxUseEndOfTramission";
            this.checkBoxUseEndOfTramission.Size = new System.Drawing.Size(132, 17);
            this.checkBoxUseEndOfTramission.TabIndex = 18;
            this.checkBoxUseEndOfTramission.Text = "Use End of Tramission";
            this.checkBoxUseEndOfTramission.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseEncryption
            // 
            this.checkBoxUseEncryption.AutoSize = true;
            this.checkBoxUseEncryption.Location = new System.Drawing.Point(20, 67);
            this.checkBoxUseEncryption.Name = "checkBoxUseEncryption";
            this.checkBoxUseEncryption.Size = new System.Drawing.Size(98, 17);
            this.checkBoxUseEncryption.TabIndex = 20;
            this.checkBoxUseEncryption.Text = "Use Encryption";
            this.checkBoxUseEncryption.UseVisualStyleBackColor = true;
            this.checkBoxUseEncryption.CheckedChanged += new System.EventHandler(this.checkBoxUseEncryption_CheckedChanged);
            // 
            // labelPasswordLength
            // 
            this.labelPasswordLength.AutoSize = true;
            this.labelPasswordLength.Location = new System.Drawing.Point(17, 163);
            this.labelPasswordLength.Name = "labelPasswordLength";
            this.labelPasswordLength.Size = new System.Drawing.Size(127, 13);
            this.labelPasswordLength.TabIndex = 21;
            this.labelPasswordLength.Text = "Password Length (Digits):";
            // 
            // textBoxPasswordLength
            // 
            this.textBoxPasswordLength.Location = new System.Drawing.Point(150, 160);
            this.textBoxPasswordLength.Name = "textBoxPasswordLength";
            this.textBoxPasswordLength.Size = new System.Drawing.Size(74, 20);
            this.textBoxPasswordLength.TabIndex = 22;
            this.textBoxPasswordLength.TextChanged += new System.EventHandler(this.textBoxPasswordLength_TextChanged);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabPage1);
            this.tabControlSettings.Controls.Add(this.tabPage2);
            this.tabControlSettings.Controls.Add(this.tabPage3);
            this.tabControlSettings.Controls.Add(this.tabPageSendKeys);
            this.tabControlSettings.Controls.Add(this.tabPage4);
            this.tabControlSettings.Controls.Add(this.tabPageDatabase);
            this.tabControlSettings.Location = new System.Drawing.Point(12, 12);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(536, 325);
            this.tabControlSettings.TabIndex = 23;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.pictureBoxHelpServerSettings);
            this.tabPage1.Controls.Add(this.textBoxPortForFileTransfer);
            this.tabPage1.Controls.Add(this.labelPortForFileTransfer);
            this.tabPage1.Controls.Add(this.checkBoxUseWebServer);
            this.tabPage1.Controls.Add(this.textBoxPortForDataTransfer);
            this.tabPage1.Controls.Add(this.comboBoxIpAdresse);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.textBoxReceiveTimeout);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(528, 299);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Server Settings";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // pictureBoxHelpServerSettings
            // 
            this.pictureBoxHelpServerSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelpServerSettings.Image = Resources.help;
            this.pictureBoxHelpServerSettings.Location = new System.Drawing.Point(436, 6);
            this.pictureBoxHelpServerSettings.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pictureBoxHelpServerSettings.Name = "pictureBoxHelpServerSettings";
            this.pictureBoxHelpServerSettings.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxHelpServerSettings.TabIndex = 24;
            this.pictureBoxHelpServerSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxHelpServerSettings, "Online Help");
            this.pictureBoxHelpServerSettings.Click += new System.EventHandler(this.pictureBoxHelpServerSettings_Click);
            // 
            // textBoxPortForFileTransfer
            // 
            this.textBoxPortForFileTransfer.Location = new System.Drawing.Point(304, 106);
            this.textBoxPortForFileTransfer.Name = "textBoxPortForFileTransfer";
            this.textBoxPortForFileTransfer.Size = new System.Drawing.Size(145, 20);
            this.textBoxPortForFileTransfer.TabIndex = 19;
            this.textBoxPortForFileTransfer.TextChanged += new System.EventHandler(this.textBoxPortForFileTransfer_TextChanged);
            // 
            // labelPortForFileTransfer
            // 
            this.labelPortForFileTransfer.AutoSize = true;
            this.labelPortForFileTransfer.Location = new System.Drawing.Point(17, 109);
            this.labelPortForFileTransfer.Name = "labelPortForFileTransfer";
            this.labelPortForFileTransfer.Size = new System.Drawing.Size(277, 13);
            this.labelPortForFileTransfer.TabIndex = 18;
            this.labelPortForFileTransfer.Text = "Port for File -Transfer (Only Digits between 1024 - 49151):";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.pictureBoxEncryptionSettings);
            this.tabPage2.Controls.Add(this.checkBoxRemoveControlCharacters);
            this.tabPage2.Controls.Add(this.buttonCreate);
            this.tabPage2.Controls.Add(this.checkBoxNewPasswordAtProgramStart);
            this.tabPage2.Controls.Add(this.textBoxPassword);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.checkBoxUseEndOfTramission);
            this.tabPage2.Controls.Add(this.textBoxPasswordLength);
            this.tabPage2.Controls.Add(this.labelPasswordLength);
            this.tabPage2.Controls.Add(this.checkBoxUseEncryption);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(528, 299);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Use Encryption";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // pictureBoxEncryptionSettings
            // 
            this.pictureBoxEncryptionSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxEncryptionSettings.Image = Resources.help;
            this.pictureBoxEncryptionSettings.Location = new System.Drawing.Point(436, 6);
            this.pictureBoxEncryptionSettings.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pictureBoxEncryptionSettings.Name = "pictureBoxEncryptionSettings";
            this.pictureBoxEncryptionSettings.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxEncryptionSettings.TabIndex = 28;
            this.pictureBoxEncryptionSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxEncryptionSettings, "Online Help");
            this.pictureBoxEncryptionSettings.Click += new System.EventHandler(this.pictureBoxEncryptionSettings_Click);
            // 
            // checkBoxRemoveControlCharacters
            // 
            this.checkBoxRemoveControlCharacters.AutoSize = true;
            this.checkBoxRemoveControlCharacters.Location = new System.Drawing.Point(202, 20);
            this.checkBoxRemoveControlCharacters.Name = "checkBoxRemoveControlCharacters";
            this.checkBoxRemoveControlCharacters.Size = new System.Drawing.Size(156, 17);
            this.checkBoxRemoveControlCharacters.TabIndex = 27;
            this.checkBoxRemoveControlCharacters.Text = "Remove Control Characters";
            this.checkBoxRemoveControlCharacters.UseVisualStyleBackColor = true;
            this.checkBoxRemoveControlCharacters.CheckedChanged += new System.EventHandler(this.checkBoxRemoveControlCharacters_CheckedChanged);
            // 
            // buttonCreate
            // 
            this.buttonCreate.Location = new System.Drawing.Point(375, 206);
            this.buttonCreate.Name = "buttonCreate";
            this.buttonCreate.Size = new System.Drawing.Size(75, 23);
            this.buttonCreate.TabIndex = 26;
            this.buttonCreate.Text = "Create";
            this.buttonCreate.UseVisualStyleBackColor = true;
            this.buttonCreate.Click += new System.EventHandler(this.buttonCreate_Click);
            // 
            // checkBoxNewPasswordAtProgramStart
            // 
            this.checkBoxNewPasswordAtProgramStart.AutoSize = true;
            this.checkBoxNewPasswordAtProgramStart.Location = new System.Drawing.Point(20, 114);
            this.checkBoxNewPasswordAtProgramStart.Name = "checkBoxNewPasswordAtProgramStart";
            this.checkBoxNewPasswordAtProgramStart.Size = new System.Drawing.Size(176, 17);
            this.checkBoxNewPasswordAtProgramStart.TabIndex = 25;
            this.checkBoxNewPasswordAtProgramStart.Text = "New Password at Program-Start";
            this.checkBoxNewPasswordAtProgramStart.UseVisualStyleBackColor = true;
            // 
            // textBoxPassword
            // 
            this.textBoxPassword.Location = new System.Drawing.Point(86, 208);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.Size = new System.Drawing.Size(272, 20);
            this.textBoxPassword.TabIndex = 24;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 211);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(56, 13);
            this.label4.TabIndex = 23;
            this.label4.Text = "Password:";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.checkBoxShowAttachButton);
            this.tabPage3.Controls.Add(this.pictureBoxHelpSaveFileSettings);
            this.tabPage3.Controls.Add(this.checkBoxOpenFileAfterTransfer);
            this.tabPage3.Controls.Add(this.buttonSearch);
            this.tabPage3.Controls.Add(this.textBoxSaveToDirectory);
            this.tabPage3.Controls.Add(this.labelSaveToDirectory);
            this.tabPage3.Location = new System.Drawing.Point(4, 22);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(528, 299);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Folder to Save Files";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowAttachButton
            // 
            this.checkBoxShowAttachButton.AutoSize = true;
            this.checkBoxShowAttachButton.Location = new System.Drawing.Point(22, 140);
            this.checkBoxShowAttachButton.Name = "checkBoxShowAttachButton";
            this.checkBoxShowAttachButton.Size = new System.Drawing.Size(267, 17);
            this.checkBoxShowAttachButton.TabIndex = 30;
            this.checkBoxShowAttachButton.Text = "Show Attach File Button to upload File to scanTXM";
            this.checkBoxShowAttachButton.UseVisualStyleBackColor = true;
            // 
            // pictureBoxHelpSaveFileSettings
            // 
            this.pictureBoxHelpSaveFileSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelpSaveFileSettings.Image = Resources.help;
            this.pictureBoxHelpSaveFileSettings.Location = new System.Drawing.Point(436, 6);
            this.pictureBoxHelpSaveFileSettings.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pictureBoxHelpSaveFileSettings.Name = "pictureBoxHelpSaveFileSettings";
            this.pictureBoxHelpSaveFileSettings.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxHelpSaveFileSettings.TabIndex = 29;
            this.pictureBoxHelpSaveFileSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxHelpSaveFileSettings, "Online Help");
            this.pictureBoxHelpSaveFileSettings.Click += new System.EventHandler(this.pictureBoxHelpSaveFileSettings_Click);
            // 
            // checkBoxOpenFileAfterTransfer
            // 
            this.checkBoxOpenFileAfterTransfer.AutoSize = true;
            this.checkBoxOpenFileAfterTransfer.Location = new System.Drawing.Point(22, 101);
            this.checkBoxOpenFileAfterTransfer.Name = "checkBoxOpenFileAfterTransfer";
            this.checkBoxOpenFileAfterTransfer.Size = new System.Drawing.Size(173, 17);
            this.checkBoxOpenFileAfterTransfer.TabIndex = 3;
            this.checkBoxOpenFileAfterTransfer.Text = "Open File directly after Transfer";
            this.checkBoxOpenFileAfterTransfer.UseVisualStyleBackColor = true;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(353, 15);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(75, 23);
            this.buttonSearch.TabIndex = 2;
            this.buttonSearch.Text = "Search";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // textBoxSaveToDirectory
            // 
            this.textBoxSaveToDirectory.Location = new System.Drawing.Point(22, 57);
            this.textBoxSaveToDirectory.Name = "textBoxSaveToDirectory";
            this.textBoxSaveToDirectory.Size = new System.Drawing.Size(405, 20);
            this.textBoxSaveToDirectory.TabIndex = 1;
            // 
            // labelSaveToDirectory
            // 
            this.labelSaveToDirectory.AutoSize = true;
            this.labelSaveToDirectory.Location = new System.Drawing.Point(20, 20);
            this.labelSaveToDirectory.Name = "labelSaveToDirectory";
            this.labelSaveToDirectory.Size = new System.Drawing.Size(111, 13);
            this.labelSaveToDirectory.TabIndex = 0;
            this.labelSaveToDirectory.Text = "Save File to Directory:";
            // 
            // tabPageSendKeys
            // 
            this.tabPageSendKeys.Controls.Add(this.checkBoxCopyScanValuesToClipboard);
            this.tabPageSendKeys.Controls.Add(this.buttonScriptSettings);
            this.tabPageSendKeys.Controls.Add(this.checkBoxCallScript);
            this.tabPageSendKeys.Controls.Add(this.buttonALF);
            this.tabPageSendKeys.Controls.Add(this.checkBoxALF);
            this.tabPageSendKeys.Controls.Add(this.buttonPaste2AppSettings);
            this.tabPageSendKeys.Controls.Add(this.pictureBoxHelpCopyToSettings);
            this.tabPageSendKeys.Controls.Add(this.checkBoxCopyScanToClipboard);
            this.tabPageSendKeys.Controls.Add(this.checkBoxUseSendKeys);
            this.tabPageSendKeys.Location = new System.Drawing.Point(4, 22);
            this.tabPageSendKeys.Name = "tabPageSendKeys";
            this.tabPageSendKeys.Size = new System.Drawing.Size(528, 299);
            this.tabPageSendKeys.TabIndex = 4;
            this.tabPageSendKeys.Text = "Remote Control";
            this.tabPageSendKeys.UseVisualStyleBackColor = true;
            // 
            // checkBoxCopyScanValuesToClipboard
            // 
            this.checkBoxCopyScanValuesToClipboard.AutoSize = true;
            this.checkBoxCopyScanValuesToClipboard.Location = new System.Drawing.Point(259, 16);
            this.checkBoxCopyScanValuesToClipboard.Name = "checkBoxCopyScanValuesToClipboard";
            this.checkBoxCopyScanValuesToClipboard.Size = new System.Drawing.Size(172, 17);
            this.checkBoxCopyScanValuesToClipboard.TabIndex = 41;
            this.checkBoxCopyScanValuesToClipboard.Text = "Copy Scan Values to Clipboard";
            this.checkBoxCopyScanValuesToClipboard.UseVisualStyleBackColor = true;
            // 
            // buttonScriptSettings
            // 
            this.buttonScriptSettings.Location = new System.Drawing.Point(259, 128);
            this.buttonScriptSettings.Margin = new System.Windows.Forms.Padding(2);
            this.buttonScriptSettings.Name = "buttonScriptSettings";
            this.buttonScriptSettings.Size = new System.Drawing.Size(190, 21);
            this.buttonScriptSettings.TabIndex = 40;
            this.buttonScriptSettings.Text = "PowerShell Script Settings";
            this.buttonScriptSettings.UseVisualStyleBackColor = true;
            this.buttonScriptSettings.Click += new System.EventHandler(this.buttonScriptSettings_Click);
            // 
            // checkBoxCallScript
            // 
            this.checkBoxCallScript.AutoSize = true;
            this.checkBoxCallScript.Location = new System.Drawing.Point(24, 131);
            this.checkBoxCallScript.Name = "checkBoxCallScript";
            this.checkBoxCallScript.Size = new System.Drawing.Size(129, 17);
            this.checkBoxCallScript.TabIndex = 39;
            this.checkBoxCallScript.Text = "Call PowerShell Script";
            this.checkBoxCallScript.UseVisualStyleBackColor = true;
            // 
            // buttonALF
            // 
            this.buttonALF.Location = new System.Drawing.Point(259, 89);
            this.buttonALF.Margin = new System.Windows.Forms.Padding(2);
            this.buttonALF.Name = "buttonALF";
            this.buttonALF.Size = new System.Drawing.Size(190, 21);
            this.buttonALF.TabIndex = 35;
            this.buttonALF.Text = "ALF banco interface Settings";
            this.buttonALF.UseVisualStyleBackColor = true;
            this.buttonALF.Click += new System.EventHandler(this.buttonALF_Click);
            // 
            // checkBoxALF
            // 
            this.checkBoxALF.AutoSize = true;
            this.checkBoxALF.Location = new System.Drawing.Point(24, 92);
            this.checkBoxALF.Name = "checkBoxALF";
            this.checkBoxALF.Size = new System.Drawing.Size(222, 17);
            this.checkBoxALF.TabIndex = 34;
            this.checkBoxALF.Text = "Activate ALF Banking Software Interface ";
            this.checkBoxALF.UseVisualStyleBackColor = true;
            this.checkBoxALF.CheckedChanged += new System.EventHandler(this.checkBoxALF_CheckedChanged);
            // 
            // buttonPaste2AppSettings
            // 
            this.buttonPaste2AppSettings.Location = new System.Drawing.Point(259, 50);
            this.buttonPaste2AppSettings.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPaste2AppSettings.Name = "buttonPaste2AppSettings";
            this.buttonPaste2AppSettings.Size = new System.Drawing.Size(190, 21);
            this.buttonPaste2AppSettings.TabIndex = 33;
            this.buttonPaste2AppSettings.Text = "Paste to App Settings";
            this.buttonPaste2AppSettings.UseVisualStyleBackColor = true;
            this.buttonPaste2AppSettings.Click += new System.EventHandler(this.buttonPaste2AppSettings_Click);
            // 
            // pictureBoxHelpCopyToSettings
            // 
            this.pictureBoxHelpCopyToSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBoxHelpCopyToSettings.Image = Resources.help;
            this.pictureBoxHelpCopyToSettings.Location = new System.Drawing.Point(492, 12);
            this.pictureBoxHelpCopyToSettings.Margin = new System.Windows.Forms.Padding(3, 3, 5, 3);
            this.pictureBoxHelpCopyToSettings.Name = "pictureBoxHelpCopyToSettings";
            this.pictureBoxHelpCopyToSettings.Size = new System.Drawing.Size(21, 21);
            this.pictureBoxHelpCopyToSettings.TabIndex = 30;
            this.pictureBoxHelpCopyToSettings.TabStop = false;
            this.toolTip1.SetToolTip(this.pictureBoxHelpCopyToSettings, "Online Help");
            this.pictureBoxHelpCopyToSettings.Click += new System.EventHandler(this.pictureBoxHelpCopyToSettings_Click);
            // 
            // checkBoxCopyScanToClipboard
            // 
            this.checkBoxCopyScanToClipboard.AutoSize = true;
            this.checkBoxCopyScanToClipboard.Location = new System.Drawing.Point(24, 16);
            this.checkBoxCopyScanToClipboard.Name = "checkBoxCopyScanToClipboard";
            this.checkBoxCopyScanToClipboard.Size = new System.Drawing.Size(137, 17);
            this.checkBoxCopyScanToClipboard.TabIndex = 19;
            this.checkBoxCopyScanToClipboard.Text = "Copy Scan to Clipboard";
            this.checkBoxCopyScanToClipboard.UseVisualStyleBackColor = true;
            // 
            // checkBoxUseSendKeys
            // 
            this.checkBoxUseSendKeys.AutoSize = true;
            this.checkBoxUseSendKeys.Location = new System.Drawing.Point(24, 53);
            this.checkBoxUseSendKeys.Name = "checkBoxUseSendKeys";
            this.checkBoxUseSendKeys.Size = new System.Drawing.Size(179, 17);
            this.checkBoxUseSendKeys.TabIndex = 7;
            this.checkBoxUseSendKeys.Text = "Paste scan values to application";
            this.checkBoxUseSendKeys.UseVisualStyleBackColor = true;
            this.checkBoxUseSendKeys.CheckedChanged += new System.EventHandler(this.checkBoxUseSendKeys_CheckedChanged);
            // 
            // tabPage4
            // 
            this.tabPage4.Controls.Add(this.TxtBoxLK);
            this.tabPage4.Controls.Add(this.LbLLK);
            this.tabPage4.Controls.Add(this.TxtBoxCustomer);
            this.tabPage4.Controls.Add(this.LblCustomer);
            this.tabPage4.Controls.Add(this.TextBoxCID);
            this.tabPage4.Controls.Add(this.LblCID);
            this.tabPage4.Location = new System.Drawing.Point(4, 22);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(528, 299);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "License";
            this.tabPage4.UseVisualStyleBackColor = true;
            // 
            // TxtBoxLK
            // 
            this.TxtBoxLK.Location = new System.Drawing.Point(132, 96);
            this.TxtBoxLK.Margin = new System.Windows.Forms.Padding(2);
            this.TxtBoxLK.Name = "TxtBoxLK";
            this.TxtBoxLK.Size = new System.Drawing.Size(302, 20);
            this.TxtBoxLK.TabIndex = 5;
            // 
            // LbLLK
            // 
            this.LbLLK.AutoSize = true;
            this.LbLLK.Location = new System.Drawing.Point(21, 99);
            this.LbLLK.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LbLLK.Name = "LbLLK";
            this.LbLLK.Size = new System.Drawing.Size(87, 13);
            this.LbLLK.TabIndex = 4;
            this.LbLLK.Text = "LK (License Key)";
            // 
            // TxtBoxCustomer
            // 
            this.TxtBoxCustomer.Location = new System.Drawing.Point(132, 64);
            this.TxtBoxCustomer.Margin = new System.Windows.Forms.Padding(2);
            this.TxtBoxCustomer.Name = "TxtBoxCustomer";
            this.TxtBoxCustomer.Size = new System.Drawing.Size(302, 20);
            this.TxtBoxCustomer.TabIndex = 3;
            // 
            // LblCustomer
            // 
            this.LblCustomer.AutoSize = true;
            this.LblCustomer.Location = new System.Drawing.Point(21, 67);
            this.LblCustomer.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblCustomer.Name = "LblCustomer";
            this.LblCustomer.Size = new System.Drawing.Size(82, 13);
            this.LblCustomer.TabIndex = 2;
            this.LblCustomer.Text = "Company Name";
            // 
            // TextBoxCID
            // 
            this.TextBoxCID.Location = new System.Drawing.Point(132, 36);
            this.TextBoxCID.Margin = new System.Windows.Forms.Padding(2);
            this.TextBoxCID.Name = "TextBoxCID";
            this.TextBoxCID.Size = new System.Drawing.Size(302, 20);
            this.TextBoxCID.TabIndex = 1;
            // 
            // LblCID
            // 
            this.LblCID.AutoSize = true;
            this.LblCID.Location = new System.Drawing.Point(21, 39);
            this.LblCID.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.LblCID.Name = "LblCID";
            this.LblCID.Size = new System.Drawing.Size(25, 13);
            this.LblCID.TabIndex = 0;
            this.LblCID.Text = "CID";
            // 
            // tabPageDatabase
            // 
            this.tabPageDatabase.Controls.Add(this.checkBoxSendDataToScanTXM);
            this.tabPageDatabase.Controls.Add(this.buttonShowDatabase);
            this.tabPageDatabase.Location = new System.Drawing.Point(4, 22);
            this.tabPageDatabase.Name = "tabPageDatabase";
            this.tabPageDatabase.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageDatabase.Size = new System.Drawing.Size(528, 299);
            this.tabPageDatabase.TabIndex = 5;
            this.tabPageDatabase.Text = "Database";
            this.tabPageDatabase.UseVisualStyleBackColor = true;
            // 
            // checkBoxSendDataToScanTXM
            // 
            this.checkBoxSendDataToScanTXM.AutoSize = true;
            this.checkBoxSendDataToScanTXM.Location = new System.Drawing.Point(17, 21);
            this.checkBoxSendDataToScanTXM.Name = "checkBoxSendDataToScanTXM";
            this.checkBoxSendDataToScanTXM.Size = new System.Drawing.Size(138, 17);
            this.checkBoxSendDataToScanTXM.TabIndex = 25;
            this.checkBoxSendDataToScanTXM.Text = "Send Data to scanTXM";
            this.checkBoxSendDataToScanTXM.UseVisualStyleBackColor = true;
            // 
            // buttonShowDatabase
            // 
            this.buttonShowDatabase.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonShowDatabase.Location = new System.Drawing.Point(17, 57);
            this.buttonShowDatabase.Name = "buttonShowDatabase";
            this.buttonShowDatabase.Size = new System.Drawing.Size(132, 23);
            this.buttonShowDatabase.TabIndex = 24;
            this.buttonShowDatabase.Text = "Show Database";
            this.buttonShowDatabase.UseVisualStyleBackColor = true;
            this.buttonShowDatabase.Click += new System.EventHandler(this.buttonShowDatabase_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 375);
            this.Controls.Add(this.tabControlSettings);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonCancel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(580, 414);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(580, 414);
            this.Name = "SettingsForm";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsForm_Load);
            this.tabControlSettings.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpServerSettings)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxEncryptionSettings)).EndInit();
            this.tabPage3.ResumeLayout(false);
            this.tabPage3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpSaveFileSettings)).EndInit();
            this.tabPageSendKeys.ResumeLayout(false);
            this.tabPageSendKeys.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxHelpCopyToSettings)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPageDatabase.ResumeLayout(false);
            this.tabPageDatabase.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Controls created in InitializeComponent. FillElements and Execute read and write them by
        /// name, so renaming one means changing all three places.
        /// </summary>
        private System.Windows.Forms.TextBox textBoxReceiveTimeout;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.TextBox textBoxPortForDataTransfer;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox comboBoxIpAdresse;
        private System.Windows.Forms.CheckBox checkBoxUseWebServer;
        private System.Windows.Forms.CheckBox checkBoxUseEndOfTramission;
        private System.Windows.Forms.CheckBox checkBoxUseEncryption;
        private System.Windows.Forms.Label labelPasswordLength;
        private System.Windows.Forms.TextBox textBoxPasswordLength;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TextBox textBoxPortForFileTransfer;
        private System.Windows.Forms.Label labelPortForFileTransfer;
        private System.Windows.Forms.CheckBox checkBoxNewPasswordAtProgramStart;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.TextBox textBoxSaveToDirectory;
        private System.Windows.Forms.Label labelSaveToDirectory;
        private System.Windows.Forms.Button buttonCreate;
        private System.Windows.Forms.TabPage tabPageSendKeys;
        private System.Windows.Forms.CheckBox checkBoxUseSendKeys;
        private System.Windows.Forms.CheckBox checkBoxOpenFileAfterTransfer;
        private System.Windows.Forms.CheckBox checkBoxRemoveControlCharacters;
        private System.Windows.Forms.PictureBox pictureBoxHelpServerSettings;
        private System.Windows.Forms.PictureBox pictureBoxEncryptionSettings;
        private System.Windows.Forms.PictureBox pictureBoxHelpSaveFileSettings;
        private System.Windows.Forms.PictureBox pictureBoxHelpCopyToSettings;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.CheckBox checkBoxCopyScanToClipboard;
        private System.Windows.Forms.TextBox TxtBoxLK;
        private System.Windows.Forms.Label LbLLK;
        private System.Windows.Forms.TextBox TxtBoxCustomer;
        private System.Windows.Forms.Label LblCustomer;
        private System.Windows.Forms.TextBox TextBoxCID;
        private System.Windows.Forms.Label LblCID;
        private System.Windows.Forms.Button buttonPaste2AppSettings;
        private System.Windows.Forms.Button buttonALF;
        private System.Windows.Forms.CheckBox checkBoxALF;
        private System.Windows.Forms.Button buttonShowDatabase;
        private System.Windows.Forms.TabPage tabPageDatabase;
        private System.Windows.Forms.CheckBox checkBoxSendDataToScanTXM;
        private System.Windows.Forms.CheckBox checkBoxShowAttachButton;
        private System.Windows.Forms.Button buttonScriptSettings;
        private System.Windows.Forms.CheckBox checkBoxCallScript;
        private System.Windows.Forms.CheckBox checkBoxCopyScanValuesToClipboard;
        #endregion
    }
}
