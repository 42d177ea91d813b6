/*
 * Wraps one AlfApi banking session for a WinForms UI: it creates the API object, logs in when
 * needed, lists the user's accounts into a ListView, and queues a single transfer order. Failures
 * are shown in a MessageBox rather than rethrown, so callers receive fallback results such as
 * false or eStatus.asNone instead of exceptions. The login state is read live from
 * BanCo.User.IsLoggedIn and cached in _LoggedIn. Ueberweisung needs an account id, usually the
 * KontoId of a KontoListViewItem produced by GetKonten after a successful login.
 */
using Alf.Banco.NetApi;
using ScanMELVINEX;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ScanMELVINEX.Classes{
    /// <summary>
    /// Every method below goes through the single AlfApi instance held in BanCo for the object's
    /// lifetime.
    /// </summary>
    class ALFbanco{
        private string _LicenseKey;
        private AlfApi BanCo;
        private bool _AskBeforeSend;
        private bool _SavePIN;
        private string _Version;
        private List<ListViewItem> _ListKonten;
        private bool _LoggedIn;
        /// <summary>
        /// While false, Ueberweisung only queues the order and returns asNone without calling Send.
        /// </summary>
        private bool _TransferSendenDirectly;

        public ALFbanco() {
            // If creating AlfApi throws, the message is shown and BanCo stays null; later calls
            // then fail inside their own try blocks, and LoginStatus reports false.
            try{
                _LicenseKey = "YOUR-ALF-LICENSE-KEY";
                _ListKonten = new List<ListViewItem>();
                BanCo = new AlfApi();
                _Version = BanCo.Version;
                _TransferSendenDirectly = false;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message); 
            }
        }


        public void LoginIfRequired(string pUsername, string pPassword)
        {
            // When already logged in, nothing happens. An empty password shows a prompt instead of
            // a login attempt, but a null password is not equal to "" and still reaches Login.
            if (LoginStatus() == false)
            {
                if (pPassword == "")
                {
                    MessageBox.Show("Please Login to ALF first###");
                }
                else
                {
                    Login(pUsername, pPassword);
                }
            }
        }



        public void Login(string pUsername, string pPassword)
        {
            try
            {
                int numActiveUsers = 0;
                // The license key is applied before every login attempt; if SetLicenseKey fails,
                // the API's error text is shown and no login is tried.
                if (BanCo.SetLicenseKey(_LicenseKey))
                {
                    // Values the API writes back through the ref arguments numActiveUsers and
                    // pUsername are not read afterwards.
                    if (!BanCo.User.Login(ref numActiveUsers, ref pUsername, pPassword))
                    {
                        string strError = "";
                        if (pPassword == ""){
                            strError = "Password not specified. ";
                        }
                        // Reading Error.Text has its own guard, so a failure there still shows the
                        // message, possibly with only the password prefix or nothing at all.
                        try {
                            strError += BanCo.Error.Text;
                        }
                        catch { }
                        MessageBox.Show(strError);
                    }
                }
                else
                {
                    MessageBox.Show(BanCo.Error.Text);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        public void Logout()
        {
            try
            {
                BanCo.User.Logout();
                _ListKonten.Clear();
                // Called only to refresh _LoggedIn after logging out; its return value is
                // discarded.
                LoginStatus();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }



        public bool LoginStatus()
        {
            try
            {
                // If reading IsLoggedIn throws, false is returned but _LoggedIn keeps its previous
                // value.
                _LoggedIn = BanCo.User.IsLoggedIn;
                return _LoggedIn;
            }
            catch
            {
                return false;
            }
        }


        /// <summary>
        /// Fills the caller's ListView, not the private list. Without refreshList the new accounts
        /// are appended after the existing ones.
        /// </summary>
        public void GetKonten(ref ListView pListKonten,bool refreshList)
        {
            if (refreshList)
            {
                try
                {
                    // Exceptions from clearing are swallowed, so reading the accounts still goes
                    // ahead.
                    pListKonten.Items.Clear();
                }
                catch { }
            }
            try
            {
                // When Read returns false, nothing is shown and the list stays as it was (already
                // emptied if refreshList was set).
                if (BanCo.Konten.Read())
                {
                    if (BanCo.Konten.Count == 0)
                    {
                        MessageBox.Show("No Accounts");
                    }
                    else
                    {
                        // Accounts are indexed from 1, so with Count 3 the loop reads Item(1),
                        // Item(2) and Item(3).
                        for (int i = 1; i < BanCo.Konten.Count + 1; i++)
                        {
                            KontoListViewItem alvKonto = new KontoListViewItem(BanCo.Konten.Item(i));
                            pListKonten.Items.Add(alvKonto);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }


        public eStatus Ueberweisung(KontoListViewItem selKonto, string GegenKtoIBAN, string GegenKtoBIC, string GegenKtoName, string Betrag, string Text)
        {
            // A null selKonto throws here, before the account check in the int overload runs.
            return Ueberweisung(selKonto.KontoId, GegenKtoIBAN, GegenKtoBIC, GegenKtoName, Betrag, Text);
        }


        public eStatus Ueberweisung(int kontoId, string GegenKtoIBAN, string GegenKtoBIC, string GegenKtoName, string Betrag, string Text)
        {
            // -1, the default of ServerDB.ALF_accountNbr, is rejected here, as is any other
            // negative id.
            if(kontoId < 0) {
                MessageBox.Show("Please select an account");
                return eStatus.asFail;
            }
            else {
                try{
                    BanCo.Online.Init(); // Auftragsbuch wird immer geleert
                    // Each call starts from the reset order book and adds exactly one order for
                    // kontoId.
                    clsAuftrag auf = BanCo.Online.Add(kontoId);
                    
                    // The amount is passed on as the caller's string. The IBAN goes into the
                    // Nummer field and the BIC into the BLZ field.
                    auf.Daten.Betrag.Wert = Betrag;
                    auf.Daten.GegenKonto.Nummer = GegenKtoIBAN;
                    auf.Daten.GegenKonto.BLZ = GegenKtoBIC;
                    auf.Daten.GegenName = GegenKtoName;
                    auf.Daten.Verwendungszweck = Text;

                    // Zahlung false returns asWaitAuth. Zahlung true with direct sending enabled
                    // and Send succeeding returns the order's Status. Every other path, including
                    // exceptions, returns asNone.
                    if (auf.Zahlung(eZahlTyp.ztNormal))
                    {
                        if (_TransferSendenDirectly)
                        {
                            if (BanCo.Online.Send(true))
                            {
                                return auf.Status;
                            }
                        }
                    }
                    else
                    {
                        return eStatus.asWaitAuth;
                    }
                }
                catch (Exception ex){
                    MessageBox.Show(ex.Message);
                }
                return eStatus.asNone;
            }
        }
    }


    /// <summary>
    /// One ListView row per account: Text holds the id, followed by the number, name, type label
    /// and bank name as subitems. The ListView's columns must follow this order.
    /// </summary>
    public class KontoListViewItem : ListViewItem
    {
        public KontoListViewItem(AlfKontoDaten kontoDaten)
        {
            KontoId = kontoDaten.KontoID;
            KontoName = kontoDaten.KontoName;
            BankName = kontoDaten.BankName;

            this.Text = KontoId.ToString();
            this.SubItems.Add(kontoDaten.KontoNummer);
            this.SubItems.Add(KontoName);
            this.SubItems.Add(KontoTyp(kontoDaten.KontoTyp));
            this.SubItems.Add(kontoDaten.BankName);
        }

        public int KontoId { get; internal set; }
        public string BankName { get; internal set; }
        public string KontoName { get; internal set; }

        /// <summary>
        /// Maps the account type to a German label; ktUnknown and any value not listed produce an
        /// empty string.
        /// </summary>
        private static string KontoTyp(alfKontoTyp alfKontoTyp)
        {
            string strKontoTyp = "";
            switch (alfKontoTyp)
            {
                case alfKontoTyp.ktDepot:
                    strKontoTyp = "Depot-Konto";
                    break;
                case alfKontoTyp.ktCardAccount:
                    strKontoTyp = "Geldkarten-Konto";
                    break;
                case alfKontoTyp.ktOnline:
                    strKontoTyp = "Online-Konto";
                    break;
                case alfKontoTyp.ktOffline:
                    strKontoTyp = "Offline-Konto";
                    break;
                case alfKontoTyp.ktUnknown:
                    break;
            }
            return strKontoTyp;
        }
    }
}
