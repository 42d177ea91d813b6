/*
 * Edits a ServerSettings object handed in by the caller. The constructor copies its values into
 * the controls, and buttonSave_Click writes the controls back into that same object before
 * closing, while Cancel closes without writing anything. The key and program combo boxes are
 * filled from Main's lists, and each stored value is selected by matching its text.
 * _useActiveWindow follows the radio buttons, and RefreshButton uses it to enable the document
 * picker only when pasting to a selected application. Choosing a document sets the program combo
 * box through SetComboBoxProgramName.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ScanMELVINEX.Forms
{
	public partial class SettingsPaste2App : Form
	{
		/// <summary>
		/// Owned by the caller and changed in place, so edits reach it only when buttonSave_Click
		/// runs.
		/// </summary>
		private ServerSettings _serverSettings;
		/// <summary>
		/// Extension of the last document picked in buttonFilePath_Click; it is not set anywhere
		/// else.
		/// </summary>
		private string _fileExtention;
		/// <summary>
		/// Starts from the settings, is updated by the radio button handler, and is read by
		/// RefreshButton and buttonSave_Click.
		/// </summary>
		private bool _useActiveWindow;

		public SettingsPaste2App(ServerSettings pServerSettings)
		{
			InitializeComponent();

			_serverSettings = pServerSettings;
			checkBoxRemoveControlCharacters.Checked = _serverSettings.RemoveControlCharacters;

			//Set combobox content, use Main for procedure call
			// Select the Sendkeys Prefix that has been selected
			string[] keylist = Main.GetKeyList().ToArray();
			// Each combo box gets its own new array, so the boxes do not share one binding
			// position and can each show a different selection.
			this.comboBoxSendKeysPrefix1.DataSource = keylist;
			// The loop does not stop at a match, so if a value appears twice the last one is
			// selected; with no match, the box keeps the item data binding chose.
			for (int i = 0; i < keylist.Length; i++)
			{
				if (keylist[i].Equals(_serverSettings.SendKeysPrefix1))
				{
					this.comboBoxSendKeysPrefix1.SelectedIndex = i;
				}
			}
			keylist = Main.GetKeyList().ToArray();
			this.comboBoxSendKeysPrefix2.DataSource = keylist;
			for (int i = 0; i < keylist.Length; i++)
			{
				if (keylist[i].Equals(_serverSettings.SendKeysPrefix2))
				{
					this.comboBoxSendKeysPrefix2.SelectedIndex = i;
				}
			}
			keylist = Main.GetKeyList().ToArray();
			this.comboBoxSendKeysPrefix3.DataSource = keylist;
			for (int i = 0; i < keylist.Length; i++)
			{
				if (keylist[i].Equals(_serverSettings.SendKeysPrefix3))
				{
					this.comboBoxSendKeysPrefix3.SelectedIndex = i;
				}
			}

			// Select the Sendkeys Postfix that has been selected
			keylist = Main.GetKeyList().ToArray();
			this.comboBoxKeysPostfix1.DataSource = keylist;
			for (int i = 0; i < keylist.Length; i++)
			{
				if (keylist[i].Equals(_serverSettings.SendKeysPostfix1))
				{
					this.comboBoxKeysPostfix1.SelectedIndex = i;
				}
			}
			keylist = Main.GetKeyList().ToArray();
			this.comboBoxKeysPostfix2.DataSource = keylist;
			for (int i = 0; i < keylist.Length; i++)
			{
				if (keylist[i].Equals(_serverSettings.SendKeysPostfix2))
				{
					this.comboBoxKeysPostfix2.SelectedIndex = i;
				}
			}
			keylist = Main.GetKeyList().ToArray();
			this.comboBoxKeysPostfix3.DataSource = keylist;
			for (int i = 0; i < keylist.Length; i++)
			{
				if (keylist[i].Equals(_serverSettings.SendKeysPostfix3))
				{
					this.comboBoxKeysPostfix3.SelectedIndex = i;
				}
			}

			//Select the program that has been selected
			string[] prglist = Main.GetProgramList().ToArray();
			// This box is hidden and disabled, but its Text is still saved as ProgramName.
			this.comboBoxPrograms.DataSource = prglist;
			for (int i = 0; i < prglist.Length; i++)
			{
				if (prglist[i].Equals(_serverSettings.ProgramName))
				{
					this.comboBoxPrograms.SelectedIndex = i;
				}
			}

			this.textBoxFilePath.Text = _serverSettings.FilePath;
			this.checkBoxUseSendKeys.Checked = _serverSettings.UseSendKeys;
			// The designer already checks the active-window button, so setting it true again
			// raises no CheckedChanged event.
			_useActiveWindow = _serverSettings.UseActiveWindow;
			if (_useActiveWindow)
			{
				this.radioButtonUseActiveWindow.Checked = true;
				this.radioButtonUseSelectedApplication.Checked = false;
			}
			else
			{
				this.radioButtonUseActiveWindow.Checked = false;
				this.radioButtonUseSelectedApplication.Checked = true;
			}

			// Called directly because the event above may not fire, which would leave the document
			// controls in their designer state.
			RefreshButton();
		}
		private void pictureBoxHelpRemoteControl_Click(object sender, EventArgs e)
		{
			Main.OpenUrl(@"https://scantxc.example/help/help_scanMELVINEX_EN.htm#Remote_Control_Settings");
		}
		/// <summary>
		/// Rebinds the program list and selects the first entry equal to the name Main returns for
		/// the extension; if none matches, the selection stays where binding put it.
		/// </summary>
		private void SetComboBoxProgramName(string pFileExtention)
		{
			string mProgramName = Main.GetProgram(pFileExtention);

				string[] prglist = Main.GetProgramList().ToArray();
				this.comboBoxPrograms.DataSource = prglist;
				for (int i = 0; i < prglist.Length; i++)
				{
					if (prglist[i].Equals(mProgramName))
					{
						this.comboBoxPrograms.SelectedIndex = i;
						return;
					}
				}
	}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			// back
			this.Close();
		}

		/// <summary>
		/// Every field is taken from the controls as they are, whether or not the user changed
		/// them.
		/// </summary>
		private void buttonSave_Click(object sender, System.EventArgs e)
		{
			_serverSettings.UseSendKeys = checkBoxUseSendKeys.Checked;
			_serverSettings.UseActiveWindow = _useActiveWindow;
			_serverSettings.RemoveControlCharacters = checkBoxRemoveControlCharacters.Checked;
			_serverSettings.FilePath = textBoxFilePath.Text;
			// the name of the file in the path; with no path it is empty, so an earlier name is not kept
			_serverSettings.FileName = Path.GetFileName(_serverSettings.FilePath);
			_serverSettings.ProgramName = comboBoxPrograms.Text;
			_serverSettings.SendKeysPrefix1 = comboBoxSendKeysPrefix1.Text;
			_serverSettings.SendKeysPrefix2 = comboBoxSendKeysPrefix2.Text;
			_serverSettings.SendKeysPrefix3 = comboBoxSendKeysPrefix3.Text;
			_serverSettings.SendKeysPostfix1 = comboBoxKeysPostfix1.Text;
			_serverSettings.SendKeysPostfix2 = comboBoxKeysPostfix2.Text;
			_serverSettings.SendKeysPostfix3 = comboBoxKeysPostfix3.Text;
			_serverSettings.FilePath = textBoxFilePath.Text;
			_serverSettings.UseSendKeys = checkBoxUseSendKeys.Checked;
			_serverSettings.UseActiveWindow = _useActiveWindow;
			this.Close();
		}

		/// <summary>
		/// On OK, stores the chosen path and updates the program selection from its extension; any
		/// exception is shown in a message box.
		/// </summary>
		private void buttonFilePath_Click(object sender, EventArgs e)
		{
			try
			{
				System.Windows.Forms.OpenFileDialog openFileDialog = new System.Windows.Forms.OpenFileDialog();
				openFileDialog.Multiselect = false;
				openFileDialog.Title = "Open File Path";
				openFileDialog.Filter = "Text File|*.txt|Word File|*.doc|Word File|*.docx|Excel File|*.xls|Excel File|*.xlsx";
				openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.textBoxFilePath.Text = openFileDialog.FileName;
					// For "C:\docs\list.xlsx" this gives ".xlsx", which maps to "EXCEL".
					_fileExtention = Path.GetExtension(textBoxFilePath.Text);
					SetComboBoxProgramName(_fileExtention);
				}
				openFileDialog.Dispose();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error: " + ex.Message);
			}


		}

		/// <summary>
		/// Only the active-window button is wired to this handler, and the two buttons in the group
		/// box exclude each other, so its Checked state alone gives the choice.
		/// </summary>
		private void radioButtonUseActiveWindow_CheckedChanged(object sender, EventArgs e)
		{
			System.Windows.Forms.RadioButton mRadioButton = sender as RadioButton;
			_useActiveWindow = mRadioButton.Checked;
			RefreshButton();
		}

		/// <summary>
		/// The path text box is read-only, so this button is the only way to change the document.
		/// </summary>
		private void RefreshButton()
		{
			if (_useActiveWindow)
			{
				this.buttonFilePath.Enabled = false;
				this.textBoxFilePath.Enabled = false;
			}
			else
			{
				this.buttonFilePath.Enabled = true;
				this.textBoxFilePath.Enabled = true;
			}
		}	
	}
}
