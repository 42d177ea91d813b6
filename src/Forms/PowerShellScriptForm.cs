/*
 * Provides a modal editor for writing, generating, syntax-colouring and test-running a PowerShell
 * script that gets its values from a name/value list. Execute creates the dialog and gives it a
 * ServerSettings and the list before showing it. Load then fills the parameter list box, builds
 * the key/value pairs used for the array parameter, attaches the edit context menu and the Undoer,
 * and loads the stored script. Every text change saves an undo snapshot and then recolours the
 * whole text. Test Script runs the editor text in a runspace with P1 and array bound as parameters
 * and appends the output to the log box; on OK, Execute copies the editor text back into the
 * settings.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ScanMELVINEX.Classes;

namespace ScanMELVINEX.Forms
{
    public partial class PowerShellScriptForm : Form
    {
        /// <summary>
        /// Created in Load before the script text is assigned; TextChanged and TextHighlighting
        /// both depend on it, so neither may run before Load has set it.
        /// </summary>
        private Undoer undoer;
        /// <summary>
        /// Assigned by Execute before ShowDialog; Load reads its Script without a null check, so
        /// the form must not be shown without it.
        /// </summary>
        private ServerSettings _serverSettings;
        /// <summary>
        /// Input list given by Execute; Load, Create Script and Test Script read it, and each of
        /// them tolerates null.
        /// </summary>
        List<NameAndValue> _keyAndValueList;
        /// <summary>
        /// Built in Load from every entry except the one named "array", then passed as the value of
        /// the script's array parameter in ProcessPowerShellScript.
        /// </summary>
        List<KeyValuePair<string, string>> _keyValuePairs;

        /// <summary>
        /// Only builds the controls; the settings and parameter list are set afterwards on the
        /// instance that Execute creates.
        /// </summary>
        public PowerShellScriptForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once when the dialog is first shown, after Execute has assigned _serverSettings and
        /// _keyAndValueList.
        /// </summary>
        private void PowerShellScriptForm_Load(object sender, EventArgs e)
        {
            // Recreated on every load, so the pairs always match the current list; an empty or
            // null list leaves it empty rather than null.
            _keyValuePairs = new List<KeyValuePair<string, string>>();
            if (_keyAndValueList != null && _keyAndValueList.Any())
            {
                foreach (var item in _keyAndValueList)
                {
                    // The "array" entry is not shown and is not added to the pairs, since it names
                    // the array parameter itself rather than carrying a value.
                    if (item.Name == "array")
                    {
                        continue;
                    }

                    // Each entry takes three rows: name, value and a blank separator. For example,
                    // P1="4711" gives the rows "P1", "4711", "".
                    listBoxParameter.Items.Add(item.Name);
                    listBoxParameter.Items.Add(item.Value);
                    listBoxParameter.Items.Add("");
                    // For the same example this adds ("P1", "4711"), which the script later
                    // receives as one element of $array.
                    KeyValuePair<string, string> kv = new KeyValuePair<string, string>(item.Name, item.Value);
                    _keyValuePairs.Add(kv);
                }
            }

            //undo and redo
            ContextMenuStrip ctx = new ContextMenuStrip();
            // Ctx_Opening enables these items by index (0 Undo to 6 Select all), so the order of
            // these Add calls must stay in step with it.
            ctx.Items.Add(new ToolStripMenuItem("Undo", null, UndoClick));
            ctx.Items.Add(new ToolStripMenuItem("Redo", null, RedoClick));
            ctx.Items.Add(new ToolStripMenuItem("Cut", null, CutClick));
            ctx.Items.Add(new ToolStripMenuItem("Copy", null, CopyClick));
            ctx.Items.Add(new ToolStripMenuItem("Paste", null, PasteClick));
            ctx.Items.Add(new ToolStripMenuItem("Delete", null, DeleteClick));
            ctx.Items.Add(new ToolStripMenuItem("Select all", null, SelectAll));
            ctx.Opening += Ctx_Opening;
            richTextBoxPowerScript.ContextMenuStrip = ctx;
            // Must come before the Text assignment below, because assigning Text can raise
            // TextChanged, whose handler calls undoer.Save and TextHighlighting.
            this.undoer = new Undoer(ref this.richTextBoxPowerScript);
            richTextBoxPowerScript.Text = _serverSettings.Script;
        }

        /// <summary>
        /// Execute gives this button DialogResult.Cancel, so ShowDialog returns Cancel and Execute
        /// leaves the stored script unchanged.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Left empty on purpose: Execute sets this button's DialogResult to OK, so a click closes
        /// the modal dialog with OK, and Execute then copies the script.
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Shows a new dialog instance rather than this one and returns the same settings object it
        /// received, changed in place. Result is always set. Script is overwritten only when the
        /// result is OK, which includes an empty editor. Closing with the window's close box yields
        /// Cancel.
        /// </summary>
        public ServerSettings Execute(ServerSettings pServerSettings, List<NameAndValue> pNameAndValueList)
        {
            using (PowerShellScriptForm powerShellScriptForm = new PowerShellScriptForm())
            {
                powerShellScriptForm.buttonSave.DialogResult = DialogResult.OK;
                powerShellScriptForm.buttonCancel.DialogResult = DialogResult.Cancel;
                // Both fields have to be set before ShowDialog, because the Load handler runs
                // during ShowDialog and reads them.
                powerShellScriptForm._serverSettings = pServerSettings;
                powerShellScriptForm._keyAndValueList = pNameAndValueList;

                pServerSettings.Result = powerShellScriptForm.ShowDialog();
                if (pServerSettings.Result == DialogResult.OK)
                {
                    pServerSettings.Script = powerShellScriptForm.richTextBoxPowerScript.Text;
                }

                return pServerSettings;
            }
        }

        /// <summary>
        /// Create PowerShell Script from existing MELVINEX-Parameter
        /// </summary>
        private void CreatePowerShellScript(List<NameAndValue> pKeyAndValuesList)
        {
            // The editor is cleared first, so any hand-edited script is replaced. Each following
            // += raises TextChanged, which saves an undo snapshot and recolours the whole text
            // again.
            richTextBoxPowerScript.Text = "";

            if (pKeyAndValuesList != null && pKeyAndValuesList.Any())
            {
                // The generated param block contains only the entries named P1 or array; every
                // other name in the list is left out of the script.
                richTextBoxPowerScript.Text = "param(\r\n\r\n";
                richTextBoxPowerScript.Text += "# Take Variables like $MARA-BRGEW with \" - \" in braces ${MARA-BRGEW}\r\n";

                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "# These Parameters are available:\r\n";
                richTextBoxPowerScript.Text += Environment.NewLine;

                //Inpt Variables
                foreach (var item in pKeyAndValuesList)
                {
                    if (item.Name == "P1")
                    {
                        richTextBoxPowerScript.Text += "[Parameter(Mandatory=$False)]";
                        richTextBoxPowerScript.Text += Environment.NewLine;
                        richTextBoxPowerScript.Text += "[string]\r\n";
                        string CheckName = item.Name;
                        if (item.Name.Contains("-"))
                            CheckName = "{" + CheckName + "}";
                        // Writes a default of '' with the value as a trailing comment. For the
                        // list [P1="4711", X="a", array] this gives "$P1 = '', # 4711", with the
                        // comma because array follows.
                        richTextBoxPowerScript.Text += "$" + CheckName + " = ''" + (IsParameterFollowing(pKeyAndValuesList, item) ? "," : "") + " # " + item.Value + "\r\n";
                        richTextBoxPowerScript.Text += Environment.NewLine;
                    }
                    else if (item.Name == "array")
                    {
                        richTextBoxPowerScript.Text += "[Parameter(Mandatory=$False)]";
                        richTextBoxPowerScript.Text += Environment.NewLine;
                        richTextBoxPowerScript.Text += "[array]";
                        richTextBoxPowerScript.Text += Environment.NewLine;
                        // The array parameter gets no default and no comment; in the example above
                        // it is last, so it gets no comma, which keeps the param block valid.
                        richTextBoxPowerScript.Text += "$" + item.Name + (IsParameterFollowing(pKeyAndValuesList, item) ? "," : "");
                        richTextBoxPowerScript.Text += Environment.NewLine;
                        richTextBoxPowerScript.Text += Environment.NewLine;
                    }
                }

                // Closes the param block. The sample body below reads $P1 and $array, so it
                // assumes both were declared above.
                richTextBoxPowerScript.Text += ")\r\n";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;

                //PowerShell Script:
                richTextBoxPowerScript.Text += "[string]$Result = 'Variable $P1 is normal'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "# Put your PowerShell Script here:\r\n";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;
                // Sample check on the P1 length: below 10 or above 14 characters replaces the
                // default $Result text. For example, "4711" (length 4) yields 'Variable $P1 is to
                // small'.
                richTextBoxPowerScript.Text += "If ($P1.Length -lt 10)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "{";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "    $Result = 'Variable $P1 is to small'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "}";
                richTextBoxPowerScript.Text += "Elseif ($P1.Length -gt 14)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "{";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "    $Result = 'Variable $P1 is to big'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "}";

                //array list
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;
                // Sets $outString from the count of $array, or to the empty message when no array
                // was passed; it is written out at the end of the script.
                richTextBoxPowerScript.Text += "if ($array -ne $null)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "{";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "    $outString = 'The array has ' + $array.Count + ' Items.'}";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "else";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "{";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "    $outString = 'The array ist empty.'}";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;

                //Output Data Grid View
                richTextBoxPowerScript.Text += "$ArrList = New-Object System.Collections.ArrayList";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$ArrList.AddRange($array)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "Add-Type -AssemblyName System.Windows.Forms";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "[System.Windows.Forms.Application]::EnableVisualStyles()";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form = New-Object system.Windows.Forms.Form";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.ClientSize = '708, 603'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.text = 'PowerShell Form'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.TopMost = $False";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.FormBorderStyle = 'Fixed3D'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.MaximizeBox = $False";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$DataGridView = New-Object System.Windows.Forms.DataGridView -Property @{";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "Size = New-Object System.Drawing.Size(700, 400)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "ColumnHeadersVisible = $True";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "DataSource = $ArrList}";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$DataGridView.location = New-Object System.Drawing.Point(4, 2)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$DataGridView.SelectionMode = 'FullRowSelect'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$DataGridView.MultiSelect = $True";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$DataGridView.AutoSizeColumnsMode = 'Fill'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.Controls.Add($DataGridView)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$ListBox = New-Object System.Windows.Forms.ListBox";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$ListBox.Location = New-Object System.Drawing.Point(3, 410)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$ListBox.Size = '700, 198'";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$ListBox.Items.Add('Results and Returns:')";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$ListBox.Items.Add($Result)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "$Form.Controls.add($ListBox)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                // Shows the generated form modally; the script does not go on to the Write-Output
                // lines until that window is closed. The value that ShowDialog returns is not
                // captured, so PowerShell also writes it to the output.
                richTextBoxPowerScript.Text += "$Form.ShowDialog()";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;


                // These outputs are what ProcessPowerShellScript collects and appends, one line
                // each, to the results box.
                richTextBoxPowerScript.Text += "Write-Output $Result";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "Write-Output $outString";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += "#[System.Windows.Forms.MessageBox]::Show(\"Output File Variable: $PathToOutputFile\", \"scanMELVINEX\", 0)";
                richTextBoxPowerScript.Text += Environment.NewLine;
                richTextBoxPowerScript.Text += Environment.NewLine;
            }
        }

        /// <summary>
        /// whether a P1 or array parameter comes after pItem, so pItem needs a separating comma
        /// </summary>
        private static bool IsParameterFollowing(List<NameAndValue> pKeyAndValuesList, NameAndValue pItem)
        {
            // Skips past pItem's position and checks whether a P1 or array entry remains. For [P1,
            // X, array] with pItem P1: IndexOf gives 0, so Skip(1) leaves [X, array], and the
            // result is true. With pItem array: IndexOf gives 2, Skip(3) leaves nothing, and the
            // result is false.
            return pKeyAndValuesList.Skip(pKeyAndValuesList.IndexOf(pItem) + 1).Any(i => i.Name == "P1" || i.Name == "array");
        }

        /// <summary>
        /// Recolours the whole editor by regex passes, each selecting a match and setting its
        /// colour. Later passes overwrite earlier ones, so comments, coloured last, take priority
        /// over everything they contain. Called on every text change, after undoer.Save.
        /// </summary>
        private void TextHighlighting()
        {
            //save text selection and cursor position
            bool hasFocus = false;
            // the selection length, written back to SelectionLength at the end
            int selLength = this.richTextBoxPowerScript.SelectionLength;
            // Colour restored at the end, so text typed at the caret is black rather than the
            // colour of the last match.
            Color selIndexColor = Color.Black;
            if (this.richTextBoxPowerScript.ContainsFocus)
            {
                hasFocus = true;
                // Focus moves to the empty label while the selection changes, and is given back at
                // the end only if the editor had it before.
                label5.Focus();
            }
            // Selects from the current SelectionStart onward and resets that range to black before
            // the coloured passes are applied.
            richTextBoxPowerScript.SelectionLength = this.richTextBoxPowerScript.Text.Length;
            richTextBoxPowerScript.SelectionColor = Color.Black;
            //numbers color
            string numberPattern = @"\d+\.\d+|\d+";
            // The decimal alternative comes first, so "3.14" is one match and not two separate
            // numbers.
            MatchCollection mcNumbers = Regex.Matches(this.richTextBoxPowerScript.Text, numberPattern);
            //variables color
            string variablePattern = @"\$[a-zA-Z0-9_]+";
            // Matches $ followed by letters, digits or underscores; braced names such as
            // ${MARA-BRGEW} stop at the brace and are not matched as a whole.
            MatchCollection mcVariables = Regex.Matches(this.richTextBoxPowerScript.Text, variablePattern);
            //keywords color  
            string keywordPattern = "\\b($|Get-Process|Out-File|xml|DateTime|double|single|decimal|char|hashtable|array" +
                                    "|string|bool|int|Add-Type|New-Object|new-object|assembly|exit|process|base|filter|" +
                                    "public|begin|finally|return|break|for|sequence|catch|foreach|static|class|from|switch|" +
                                    "command|function|throw|configuration|hidden|trap|continue|if|try|data|in|type|define" +
                                    "|inlinescript|until|do|interface|using|dynamicparam|module|var|void|else|namespace" +
                                    "|while|elseif|parallel|workflow|end|param|enum|private|Begin|Break|Catch|Class|Continue" +
                                    "|Data|Define|Do|DynamicParam|Else|Elseif|End|Enum|Exit|Filter|Finally|For|ForEach|From" +
                                    "|Function|Hidden|If|In|InlineScript|Param|Process|Return|Static|Switch|Throw|Trap|Try" +
                                    "|Until|Using|Var|While)\\b";
            MatchCollection mcKeywords = Regex.Matches(this.richTextBoxPowerScript.Text, keywordPattern);
            //comment color # and /**/
            string commentPattern = @"(\#.*?$|\/\*.+?\*\/)";
            MatchCollection mcComments = Regex.Matches(this.richTextBoxPowerScript.Text, commentPattern, RegexOptions.Multiline);
            //string color '' and ""
            string singleQuotedPattern = @"([\']).+\'";
            // .+ is greedy within one line, so "'a' + 'b'" becomes one match from the first quote
            // to the last, including the text between them.
            MatchCollection mcString = Regex.Matches(this.richTextBoxPowerScript.Text, singleQuotedPattern);
            string doubleQuotedPattern = @"([\""]).+\""";
            MatchCollection mcString2 = Regex.Matches(this.richTextBoxPowerScript.Text, doubleQuotedPattern);
            //components color also menuStrip
            string componentPattern = "\\b($|System|Windows|Forms|Form|DateTime|DateTimePicker|Label|TextBox|Button|MessageBox" +
                                    "|ProgressBar|OpenFileDialog|RadioButton|Drawing|Net|NetworkCredential|FtpWebRequest|MaskedTextBox" +
                                    "|StatusStrip)\\b";
            MatchCollection mcAnyWord = Regex.Matches(this.richTextBoxPowerScript.Text, componentPattern);
            // Numbers go first, so any number inside a keyword, variable, string or comment match
            // is recoloured by the later pass.
            foreach (Match m in mcNumbers)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color numbers
                this.richTextBoxPowerScript.SelectionColor = Color.Purple;
            }
            foreach (Match m in mcKeywords)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color keywords
                this.richTextBoxPowerScript.SelectionColor = Color.Blue;
            }
            foreach (Match m in mcAnyWord)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color components
                this.richTextBoxPowerScript.SelectionColor = Color.DarkViolet;
            }
            foreach (Match m in mcString)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color string
                this.richTextBoxPowerScript.SelectionColor = Color.Brown;
            }
            // Variables come after single-quoted strings, so $P1 inside 'Variable $P1 is normal'
            // ends up red inside a brown string.
            foreach (Match m in mcVariables)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color variables
                this.richTextBoxPowerScript.SelectionColor = Color.Red;
            }
            foreach (Match m in mcString2)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color string
                this.richTextBoxPowerScript.SelectionColor = Color.Brown;
            }
            // Comments are applied last. For example, in "# $P1 = 1" the number turns purple and
            // $P1 turns red, but the whole line then becomes green.
            foreach (Match m in mcComments)
            {
                this.richTextBoxPowerScript.SelectionStart = m.Index;
                this.richTextBoxPowerScript.SelectionLength = m.Length;
                //Color comments
                this.richTextBoxPowerScript.SelectionColor = Color.Green;
            }
            //restore text selection and cursor position
            richTextBoxPowerScript.SelectionStart =
                this.undoer.lastNumberAndText[
                        this.undoer.lastNumberAndText.Count - this.undoer.undoCount - 1]
                    .Number;
            // SelectionStart was just taken from the undoer entry at Count - undoCount - 1, so
            // undoCount must never reach Count.
            richTextBoxPowerScript.SelectionLength = selLength;
            // Resets the colour of the restored selection, which would otherwise keep the colour
            // set by the last loop.
            richTextBoxPowerScript.SelectionColor = selIndexColor;
            //return focus to richtextbox
            if (hasFocus)
            {
                richTextBoxPowerScript.Focus();
            }
        }

        /// <summary>
        /// Runs each time the editor's context menu opens and sets which items are enabled; any
        /// exception is swallowed, which leaves the previous states as they were.
        /// </summary>
        private void Ctx_Opening(object sender, CancelEventArgs e)
        {
            try
            {
                ContextMenuStrip ctx = (ContextMenuStrip)sender;
                // Undo is enabled from the RichTextBox's own CanUndo, while the Undo item itself
                // calls the Undoer; Redo is always enabled.
                ctx.Items[0].Enabled = richTextBoxPowerScript.CanUndo;
                ctx.Items[1].Enabled = true;
                ctx.Items[2].Enabled = richTextBoxPowerScript.SelectionLength > 0;
                ctx.Items[3].Enabled = richTextBoxPowerScript.SelectionLength > 0;
                // Paste is enabled only when the clipboard holds text, which matches the
                // Text-format check in PasteClick.
                ctx.Items[4].Enabled = Clipboard.ContainsText();
                ctx.Items[5].Enabled = richTextBoxPowerScript.SelectionLength > 0;
                ctx.Items[6].Enabled = !String.IsNullOrEmpty(richTextBoxPowerScript.Text);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Menu Undo and Ctrl+Z both go through the Undoer rather than RichTextBox.Undo.
        /// </summary>
        private void UndoClick(object sender, EventArgs e)
        {
            undoer.Undo();
        }

        private void RedoClick(object sender, EventArgs e)
        {
            undoer.Redo();
        }

        private void CutClick(object sender, EventArgs e)
        {
            // With no selection, nothing is done and the clipboard stays unchanged; the same holds
            // for Copy.
            if (this.richTextBoxPowerScript.SelectedText.Length > 0)
                this.richTextBoxPowerScript.Cut();
        }

        private void CopyClick(object sender, EventArgs e)
        {
            if (this.richTextBoxPowerScript.SelectedText.Length > 0)
                this.richTextBoxPowerScript.Copy();
        }

        private void PasteClick(object sender, EventArgs e)
        {
            // Pastes only when the box accepts the Text clipboard format.
            DataFormats.Format myFormat =
                DataFormats.GetFormat(DataFormats.Text);
            if (this.richTextBoxPowerScript.CanPaste(myFormat))
                this.richTextBoxPowerScript.Paste();
        }

        private void DeleteClick(object sender, EventArgs e)
        {
            // Replacing the selection with an empty string removes it; with no selection this
            // changes nothing.
            this.richTextBoxPowerScript.SelectedText = "";
        }

        private void SelectAll(object sender, EventArgs e)
        {
            // Focus is set after selecting so that the selection is visible right after the menu
            // closes.
            if (richTextBoxPowerScript.CanSelect)
            {
                richTextBoxPowerScript.SelectAll();
                richTextBoxPowerScript.Focus();
            }
        }

        /// <summary>
        /// Modifiers must equal Control exactly, so Ctrl+Shift+Z and Ctrl+Alt+Y are not handled
        /// here.
        /// </summary>
        private void richTextBoxPowerScript_KeyDown(object sender, KeyEventArgs e)
        {
            //Undo
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Z)
            {
                this.undoer.Undo();
                // Marks the key as processed after the Undoer has acted.
                e.Handled = true;
            }
            //Redo
            if (e.Modifiers == Keys.Control && e.KeyCode == Keys.Y)
            {
                this.undoer.Redo();
                e.Handled = true;
            }
        }

        /// <summary>
        /// An empty editor is never run; the parameter values come from the list given by Execute.
        /// </summary>
        private void buttonTestScript_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(richTextBoxPowerScript.Text))
            {
                this.ProcessPowerShellScript(richTextBoxPowerScript.Text, _keyAndValueList);
            }
        }

        /// <summary>
        /// Runs the script synchronously on the UI thread, so this form does not respond until the
        /// script ends, including any dialog the script opens. Output and error messages are
        /// appended to the log, never replacing it.
        /// </summary>
        private void ProcessPowerShellScript(string script, List<NameAndValue> pKeyAndValuesList)
        {
            try
            {
                // Create Runspace
                RunspaceConfiguration runspaceConfiguration = RunspaceConfiguration.Create();
                using Runspace runspace = RunspaceFactory.CreateRunspace(runspaceConfiguration);
                // The runspace must be opened before a pipeline can be created on it.
                runspace.Open();
                //PowerShell Invoke
                using RunspaceInvoke scriptInvoker = new RunspaceInvoke(runspace);
                //Pipline erzeugen
                using Pipeline pipeline = runspace.CreatePipeline();
                //Confiure Pipeline Command
                pipeline.Commands.AddScript(script);
                // Add Parameters
                if (pKeyAndValuesList != null && pKeyAndValuesList.Any())
                {
                    // Commands[0] is the script command added just above; parameters are bound by
                    // name to the script's param block, so a script without a matching param entry
                    // cannot bind them.
                    foreach (var item in pKeyAndValuesList)
                    {
                        if (item.Name == "P1")
                        {
                            // P1 is passed as its string value from the list.
                            CommandParameter p1 = new CommandParameter(item.Name, item.Value);
                            pipeline.Commands[0].Parameters.Add(p1);
                        }
                        if (item.Name == "array")
                        {
                            // The array parameter receives _keyValuePairs from Load rather than
                            // the array entry's own Value.
                            CommandParameter array = new CommandParameter(item.Name, _keyValuePairs);
                            pipeline.Commands[0].Parameters.Add(array);
                        }
                    }
                }

                // Execute Pipeline
                Collection<PSObject> results = pipeline.Invoke();
                //Stop Runspace
                runspace.Close();

                // Invoke has already returned the full collection, so reading it after Close still
                // works; null items are skipped and every other item adds one line.
                foreach (var obj in results)
                {
                    if (obj != null)
                    {
                        string result = obj.ToString();
                        richTextBoxResultsAndLogs.Text += result;
                        richTextBoxResultsAndLogs.Text += Environment.NewLine;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure, from opening the runspace to invoking the script, ends up here as a
                // single "Error:" line in the log.
                richTextBoxResultsAndLogs.Text += "Error: " + e.Message;
                richTextBoxResultsAndLogs.Text += Environment.NewLine;
            }
        }

        private void richTextBoxPowerScript_TextChanged(object sender, EventArgs e)
        {
            // Save must come first, because TextHighlighting restores the caret from the newest
            // undo entry.
            undoer.Save();
            TextHighlighting();
        }

        private void buttonCreatePowerShellScript_Click(object sender, EventArgs e)
        {
            // A null or empty list only shows the message and leaves the editor text untouched.
            if (_keyAndValueList != null && _keyAndValueList.Any())
            {
                CreatePowerShellScript(_keyAndValueList);
            }
            else
            {
                MessageBox.Show("Parameter List is empty.");
            }
        }

        private void buttonClearLog_Click(object sender, EventArgs e)
        {
            // Only the log is cleared; the script text and the parameters stay as they are.
            richTextBoxResultsAndLogs.Text = "";
        }
    }
}
