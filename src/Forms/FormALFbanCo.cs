using System;
using System.Windows.Forms;
using ScanMELVINEX.Classes;

namespace ScanMELVINEX.Forms
{
    /// <summary>
    /// Settings of the ALF BanCo interface: user and password, a login, the account list and the
    /// account that giro scans are paid from. Save writes them into the ServerSettings.
    /// </summary>
    public partial class FormALFbanCo : Form
    {
        private ServerSettings _serverSettings;
        private ALFbanco _alf;

        public FormALFbanCo(ServerSettings pServerSettings)
        {
            InitializeComponent();
            _serverSettings = pServerSettings;
        }

        private void FormALFbanCo_Load(object sender, EventArgs e)
        {
            textBoxUser.Text = _serverSettings.ALF_user;
            textBoxPassword.Text = _serverSettings.ALF_password;
            labelAccount.Text = "Account: " + _serverSettings.ALF_accountName;
            _alf = new ALFbanco();
        }

        private void buttonLogin_Click(object sender, EventArgs e)
        {
            _alf.Login(textBoxUser.Text, textBoxPassword.Text);
            if (_alf.LoginStatus())
            {
                _alf.GetKonten(ref listViewKonten, true);
            }
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            _serverSettings.ALF_user = textBoxUser.Text;
            _serverSettings.ALF_password = textBoxPassword.Text;
            // without a chosen account the stored one stays
            if (listViewKonten.SelectedItems.Count > 0 && listViewKonten.SelectedItems[0] is KontoListViewItem konto)
            {
                _serverSettings.ALF_accountNbr = konto.KontoId;
                _serverSettings.ALF_accountName = konto.KontoName;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
