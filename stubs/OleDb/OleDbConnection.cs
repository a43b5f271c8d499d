// Náhrada za System.Data.OleDb z .NET Frameworku s poskytovatelem Microsoft.Jet.OLEDB.4.0 (Access/Jet),
// který tu není (OleDb v Mono hází NotImplementedException). Třídy se překládají přímo do programu a mají přednost
// před těmi z Mono (CS0436). Databázi ppeet.mdb tu tvoří soubor SQLite, k němuž se jde přes Mono.Data.Sqlite;
// SQL v nářečí Accessu se převádí v OleDbCommand. Textový zdroj Jetu (Extended Properties "text") čte CSV soubory.
// Jen členy, které projekt volá.
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Spojení podle připojovacího řetězce Jetu: Data Source je soubor databáze, nebo u textového zdroje složka
    /// s CSV soubory. |DataDirectory| je data "DataDirectory" domény aplikace, jinak složka programu; zpětná
    /// lomítka se mění na '/', protože SQLite otevírá soubor mimo MONO_IOMAP.
    /// </summary>
    public sealed class OleDbConnection : DbConnection
    {
        static OleDbConnection()
        {
            SqliteFunction.RegisterFunction(typeof(AccessDatePart));
        }

        private string connectionString = "";
        private SqliteConnection sqlite;
        private bool otevrenTextovy;
        // Jako u OleDb zavře Close i čtenáře, které zůstaly otevřené (jinak by SQLite držel soubor dál).
        private readonly List<OleDbDataReader> ctenari = new List<OleDbDataReader>();

        /// <summary>Složka s CSV soubory, když jde o textový zdroj, jinak null.</summary>
        internal string TextovaSlozka;

        public OleDbConnection()
        {
        }

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        internal SqliteConnection Sqlite
        {
            get { return sqlite; }
        }

        public override string Database
        {
            get { return ""; }
        }

        public override string DataSource
        {
            get { return VratCestu(); }
        }

        public override string ServerVersion
        {
            get { return "04.00.0000"; }
        }

        public override ConnectionState State
        {
            get
            {
                if (sqlite != null) return sqlite.State;
                return otevrenTextovy ? ConnectionState.Open : ConnectionState.Closed;
            }
        }

        public override void Open()
        {
            DbConnectionStringBuilder udaje = new DbConnectionStringBuilder();
            udaje.ConnectionString = connectionString;
            object rozsireni;
            string cesta = VratCestu();
            if (udaje.TryGetValue("Extended Properties", out rozsireni) && rozsireni.ToString().ToLowerInvariant().Contains("text"))
            {
                TextovaSlozka = cesta;
                otevrenTextovy = true;
                return;
            }
            // Jet neotevře chybějící soubor a nový nezaloží.
            SqliteConnectionStringBuilder sqliteUdaje = new SqliteConnectionStringBuilder();
            sqliteUdaje.DataSource = cesta;
            sqliteUdaje.FailIfMissing = true;
            sqlite = new SqliteConnection(sqliteUdaje.ConnectionString);
            sqlite.Open();
        }

        internal void PridejCtenare(OleDbDataReader ctenar)
        {
            ctenari.Add(ctenar);
        }

        public override void Close()
        {
            List<OleDbDataReader> otevreni = new List<OleDbDataReader>(ctenari);
            ctenari.Clear();
            foreach (OleDbDataReader ctenar in otevreni) ctenar.Close();
            if (sqlite != null)
            {
                sqlite.Dispose();
                sqlite = null;
            }
            otevrenTextovy = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public new OleDbCommand CreateCommand()
        {
            OleDbCommand prikaz = new OleDbCommand();
            prikaz.Connection = this;
            return prikaz;
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        /// <summary>Data Source z připojovacího řetězce s rozvinutým |DataDirectory| a lomítky '/'.</summary>
        private string VratCestu()
        {
            DbConnectionStringBuilder udaje = new DbConnectionStringBuilder();
            udaje.ConnectionString = connectionString;
            object zdroj;
            string cesta = udaje.TryGetValue("Data Source", out zdroj) ? zdroj.ToString() : "";
            const string dataDirectory = "|DataDirectory|";
            if (cesta.StartsWith(dataDirectory, StringComparison.OrdinalIgnoreCase))
            {
                string slozka = AppDomain.CurrentDomain.GetData("DataDirectory") as string;
                if (string.IsNullOrEmpty(slozka)) slozka = AppDomain.CurrentDomain.BaseDirectory;
                cesta = slozka.TrimEnd('\\', '/') + "/" + cesta.Substring(dataDirectory.Length).TrimStart('\\', '/');
            }
            return cesta.Replace('\\', '/');
        }
    }
}
