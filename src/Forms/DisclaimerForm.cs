using System;
using System.Windows.Forms;

namespace ScanMELVINEX.Forms
{
    /// <summary>
    /// Shows the disclaimer. Accept and Decline store "accept" / "decline" in
    /// Properties.Settings.Default.disclaimer; closing the dialog otherwise changes nothing.
    /// </summary>
    public partial class DisclaimerForm : Form
    {
        public DisclaimerForm()
        {
            InitializeComponent();
        }

        private void buttonAccept_Click(object sender, EventArgs e)
        {
            SaveAnswer("accept");
        }

        private void buttonDecline_Click(object sender, EventArgs e)
        {
            SaveAnswer("decline");
        }

        private void SaveAnswer(string pAnswer)
        {
            Properties.Settings.Default.disclaimer = pAnswer;
            Properties.Settings.Default.Save();
            Close();
        }
    }
}
