// STAND-IN for the API of the ALF BanCo banking software (namespace Alf.Banco.NetApi), which can't
// be had here. SetLicenseKey is the software's licence check: this stand-in refuses every key,
// with an error text, so no login, account list or transfer gets past it. Only the members that
// the program calls are here.
using System;

namespace Alf.Banco.NetApi
{
    /// <summary>State of an order; 6 is the sent state.</summary>
    public enum eStatus
    {
        asNone = 0,
        asFail = 1,
        asWaitAuth = 2,
        asReady = 3,
        asWaitSend = 4,
        asSending = 5,
        asSent = 6
    }

    public enum eZahlTyp
    {
        ztNormal
    }

    public enum alfKontoTyp
    {
        ktUnknown,
        ktOnline,
        ktOffline,
        ktDepot,
        ktCardAccount
    }

    public class AlfError
    {
        public string Text { get; internal set; } = string.Empty;
    }

    public class AlfApi
    {
        private const string NotLicensed = "ALF BanCo: no valid licence key, the interface is locked.";

        public AlfApi()
        {
            User = new AlfUser(this);
            Konten = new AlfKonten(this);
            Online = new AlfOnline();
        }

        public string Version { get; } = "stand-in";
        public AlfError Error { get; } = new AlfError();
        public AlfUser User { get; }
        public AlfKonten Konten { get; }
        public AlfOnline Online { get; }

        /// <summary>The licence check: every key is refused.</summary>
        public bool SetLicenseKey(string pKey)
        {
            Error.Text = "ALF BanCo: the licence key was refused.";
            return false;
        }

        internal bool Refuse()
        {
            Error.Text = NotLicensed;
            return false;
        }

        internal static InvalidOperationException Locked()
        {
            return new InvalidOperationException(NotLicensed);
        }
    }

    public class AlfUser
    {
        private readonly AlfApi _api;

        internal AlfUser(AlfApi pApi)
        {
            _api = pApi;
        }

        public bool IsLoggedIn => false;

        public bool Login(ref int pNumActiveUsers, ref string pUser, string pPassword)
        {
            return _api.Refuse();
        }

        public void Logout()
        {
        }
    }

    public class AlfKonten
    {
        private readonly AlfApi _api;

        internal AlfKonten(AlfApi pApi)
        {
            _api = pApi;
        }

        public int Count => 0;

        public bool Read()
        {
            return _api.Refuse();
        }

        public AlfKontoDaten Item(int pIndex)
        {
            throw AlfApi.Locked();
        }
    }

    public class AlfKontoDaten
    {
        public int KontoID { get; set; }
        public string KontoNummer { get; set; }
        public string KontoName { get; set; }
        public string BankName { get; set; }
        public alfKontoTyp KontoTyp { get; set; }
    }

    public class AlfOnline
    {
        public void Init()
        {
            throw AlfApi.Locked();
        }

        public clsAuftrag Add(int pKontoId)
        {
            throw AlfApi.Locked();
        }

        public bool Send(bool pDirect)
        {
            throw AlfApi.Locked();
        }
    }

    public class clsAuftrag
    {
        public AuftragDaten Daten { get; } = new AuftragDaten();
        public eStatus Status { get; } = eStatus.asNone;

        public bool Zahlung(eZahlTyp pTyp)
        {
            throw AlfApi.Locked();
        }
    }

    public class AuftragDaten
    {
        public Betrag Betrag { get; } = new Betrag();
        public GegenKonto GegenKonto { get; } = new GegenKonto();
        public string GegenName { get; set; }
        public string Verwendungszweck { get; set; }
    }

    public class Betrag
    {
        public string Wert { get; set; }
    }

    public class GegenKonto
    {
        public string Nummer { get; set; }
        public string BLZ { get; set; }
    }
}
