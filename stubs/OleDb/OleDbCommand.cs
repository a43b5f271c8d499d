// Náhrada za System.Data.OleDb.OleDbCommand poskytovatele Jet (viz OleDbConnection.cs): příkaz v SQL Accessu
// se převede do SQLite a spustí přes Mono.Data.Sqlite, u textového zdroje se čte CSV soubor.
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbCommand : DbCommand
    {
        private OleDbConnection connection;
        private readonly OleDbParameterCollection parameters = new OleDbParameterCollection();

        public OleDbCommand()
        {
        }

        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            this.connection = connection;
        }

        /// <summary>
        /// Null until set, unlike OleDbCommand, which gives an empty string.
        /// </summary>
        public override string CommandText { get; set; }

        /// <summary>
        /// Stored only and never applied. It starts at 0, unlike OleDbCommand, whose default is 30
        /// seconds and which rejects negative values.
        /// </summary>
        public override int CommandTimeout { get; set; }

        /// <summary>
        /// Stored only and never read. It starts at 0, which is no CommandType member, unlike
        /// OleDbCommand, which defaults to Text.
        /// </summary>
        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        /// <summary>Výchozí None: DbDataAdapter pak zápisy spouští přes ExecuteNonQuery.</summary>
        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new OleDbConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (OleDbConnection)value; }
        }

        public new OleDbParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        protected override DbTransaction DbTransaction { get; set; }

        public new OleDbParameter CreateParameter()
        {
            return new OleDbParameter();
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand prikaz = VytvorSqlitePrikaz())
                return prikaz.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand prikaz = VytvorSqlitePrikaz())
                return prikaz.ExecuteScalar();
        }

        public new OleDbDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new OleDbDataReader ExecuteReader(CommandBehavior behavior)
        {
            OleDbDataReader ctenar;
            if (connection != null && connection.TextovaSlozka != null)
            {
                DataTable tabulka = TextovyZdroj.Nacti(connection.TextovaSlozka, CommandText);
                ctenar = new OleDbDataReader(tabulka.CreateDataReader(),
                    (behavior & CommandBehavior.CloseConnection) != 0 ? connection : null);
            }
            else
            {
                SqliteCommand prikaz = VytvorSqlitePrikaz();
                ctenar = new OleDbDataReader(prikaz.ExecuteReader(behavior), prikaz);
            }
            connection.PridejCtenare(ctenar);
            return ctenar;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>
        /// Does nothing, unlike OleDbCommand, which prepares the command on the provider and throws
        /// InvalidOperationException when the connection is not set or not open.
        /// </summary>
        public override void Prepare()
        {
        }

        /// <summary>
        /// Does nothing, unlike OleDbCommand, which tries to cancel a command that is running.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Příkaz SQLite s převedeným SQL. Parametry se jako u Jetu vážou podle pořadí zástupných znaků,
        /// ne podle jmen.
        /// </summary>
        private SqliteCommand VytvorSqlitePrikaz()
        {
            int pocetParametru;
            SqliteCommand prikaz = new SqliteCommand(PrevedNaSqlite(CommandText ?? "", out pocetParametru),
                connection == null ? null : connection.Sqlite);
            for (int i = 0; i < pocetParametru; i++)
            {
                // Throws InvalidOperationException, where the Jet provider reports a missing
                // parameter value as an OleDbException.
                if (i >= parameters.Count)
                    throw new InvalidOperationException("Pro jeden nebo více požadovaných parametrů nebyla zadána hodnota.");
                OleDbParameter parametr = parameters[i];
                object hodnota = parametr.Value ?? DBNull.Value;
                // Typ Date (DBDate) nese jen datum.
                if (parametr.DbType == DbType.Date && hodnota is DateTime)
                    hodnota = ((DateTime)hodnota).Date;
                prikaz.Parameters.Add(new SqliteParameter("@p" + i, hodnota));
            }
            return prikaz;
        }

        private static readonly Regex selectTop = new Regex(@"^\s*SELECT\s+TOP\s+(\d+)\s+", RegexOptions.IgnoreCase);

        /// <summary>
        /// Převod nářečí Accessu, které program používá: "text" je řetězec, True/False jsou 1/0, zástupné
        /// znaky ? a @jméno se číslují v pořadí výskytu, SELECT TOP n ... je ... LIMIT n. DatePart je funkce
        /// registrovaná v SQLite (AccessDatePart).
        /// </summary>
        internal static string PrevedNaSqlite(string sql, out int pocetParametru)
        {
            StringBuilder vysledek = new StringBuilder();
            pocetParametru = 0;
            int i = 0;
            while (i < sql.Length)
            {
                char znak = sql[i];
                if (znak == '\'' || znak == '"' || znak == '[')
                {
                    char konec = znak == '[' ? ']' : znak;
                    int j = i + 1;
                    StringBuilder obsah = new StringBuilder();
                    while (j < sql.Length)
                    {
                        if (sql[j] == konec)
                        {
                            if (konec == ']' || j + 1 >= sql.Length || sql[j + 1] != konec) break;
                            j++;
                        }
                        obsah.Append(sql[j]);
                        j++;
                    }
                    if (znak == '[')
                        vysledek.Append('[').Append(obsah).Append(']');
                    else
                        vysledek.Append('\'').Append(obsah.ToString().Replace("'", "''")).Append('\'');
                    i = j + 1;
                }
                else if (znak == '?' || (znak == '@' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_')))
                {
                    i++;
                    if (znak == '@')
                        while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_')) i++;
                    vysledek.Append("@p").Append(pocetParametru++);
                }
                else if (char.IsLetter(znak) || znak == '_')
                {
                    int j = i;
                    while (j < sql.Length && (char.IsLetterOrDigit(sql[j]) || sql[j] == '_')) j++;
                    string slovo = sql.Substring(i, j - i);
                    if (slovo.Equals("True", StringComparison.OrdinalIgnoreCase)) slovo = "1";
                    else if (slovo.Equals("False", StringComparison.OrdinalIgnoreCase)) slovo = "0";
                    vysledek.Append(slovo);
                    i = j;
                }
                else
                {
                    vysledek.Append(znak);
                    i++;
                }
            }

            string prevedeny = vysledek.ToString();
            Match top = selectTop.Match(prevedeny);
            if (top.Success)
                prevedeny = "SELECT " + prevedeny.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return prevedeny;
        }
    }
}
