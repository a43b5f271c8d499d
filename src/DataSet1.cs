/*
 * Defines the in-memory tables of the till and the OLE DB adapters that load and save them. Each
 * table subclass builds its columns through Sloupec, and all of them except OtevreneUcty set a
 * single-column primary key. Prikazy.Adapter derives the SELECT, INSERT, UPDATE and DELETE
 * statements, with positional parameters, from one key and a column list, and the table adapters
 * wrap those commands. DokladDoplnEETTableAdapter builds its own select and update over Doklad
 * instead. Only the Sortiment, DokladDoplnEET and AppInfo adapters can Fill.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;

namespace PokladnaVzhled
{
    /// <summary>
    /// Data pokladny: sortiment, řádky rozpracovaného účtu, doklady, doklady k doplnění na EET a vlastnosti
    /// aplikace z databáze ppeet.mdb; seznam otevřených účtů je jen v souboru OtevreneUcty.xml.
    /// </summary>
    public class DataSet1 : DataSet
    {
        /// <summary>
        /// The typed properties below look each table up by the name given to its base constructor,
        /// not by position, so a name changed in one place must be changed in the other too, or the
        /// property returns null.
        /// </summary>
        public DataSet1()
        {
            DataSetName = "DataSet1";
            Tables.Add(new SortimentDataTable());
            Tables.Add(new RadekDataTable());
            Tables.Add(new DokladDataTable());
            Tables.Add(new DokladDoplnEETDataTable());
            Tables.Add(new AppInfoDataTable());
            Tables.Add(new OtevreneUctyDataTable());
        }

        public SortimentDataTable Sortiment { get { return (SortimentDataTable)Tables["Sortiment"]; } }
        public RadekDataTable Radek { get { return (RadekDataTable)Tables["Radek"]; } }
        public DokladDataTable Doklad { get { return (DokladDataTable)Tables["Doklad"]; } }
        public DokladDoplnEETDataTable DokladDoplnEET { get { return (DokladDoplnEETDataTable)Tables["DokladDoplnEET"]; } }
        public AppInfoDataTable AppInfo { get { return (AppInfoDataTable)Tables["AppInfo"]; } }
        public OtevreneUctyDataTable OtevreneUcty { get { return (OtevreneUctyDataTable)Tables["OtevreneUcty"]; } }

        /// <summary>Přidá sloupec; s automatickým číslováním od 1 po 1.</summary>
        private static DataColumn Sloupec(DataTable tabulka, string jmeno, Type typ, bool cislovat = false)
        {
            // Columns.Add creates the column and returns it, so callers can chain settings such as
            // MaxLength or keep the column for the primary key.
            DataColumn sloupec = tabulka.Columns.Add(jmeno, typ);
            if (cislovat)
            {
                // With seed 1 and step 1, the first row made by NewRow in an empty table gets ID 1
                // and the next gets 2; these numbers exist only in memory.
                sloupec.AutoIncrement = true;
                sloupec.AutoIncrementSeed = 1;
                sloupec.AutoIncrementStep = 1;
            }
            return sloupec;
        }

        /// <summary>Položky a složky tlačítek. ID se čísluje samo jen v paměti, nový řádek dostane číslo od databáze.</summary>
        public class SortimentDataTable : DataTable
        {
            public SortimentDataTable() : base("Sortiment")
            {
                DataColumn id = Sloupec(this, "ID", typeof(int), true);
                Sloupec(this, "IDParent", typeof(int));
                // A string longer than MaxLength is rejected when it is assigned to the column, so
                // Popis holds at most 45 characters and Kod at most 20.
                Sloupec(this, "Popis", typeof(string)).MaxLength = 45;
                Sloupec(this, "Kod", typeof(string)).MaxLength = 20;
                Sloupec(this, "CenaMJ", typeof(decimal));
                Sloupec(this, "DPH", typeof(short));
                Sloupec(this, "Slozka", typeof(bool));
                Sloupec(this, "Zobrazovat", typeof(bool));
                Sloupec(this, "Poradi", typeof(int));
                Sloupec(this, "Typ", typeof(short));
                Sloupec(this, "UpravitCenu", typeof(bool));
                Sloupec(this, "UpravitPopis", typeof(bool));
                // The single-column key makes Rows.Find work by ID, and adding a second row with
                // an existing ID throws a constraint error.
                PrimaryKey = new DataColumn[] { id };
            }
        }

        /// <summary>
        /// Řádky účtu (i v radky.xml a ucty/*.xml). ID se čísluje samo jen v paměti, v databázi dostane číslo
        /// od databáze. Typ -1 je zaokrouhlení.
        /// </summary>
        public class RadekDataTable : DataTable
        {
            public RadekDataTable() : base("Radek")
            {
                DataColumn id = Sloupec(this, "ID", typeof(int), true);
                Sloupec(this, "IDDoklad", typeof(int));
                Sloupec(this, "Popis", typeof(string));
                Sloupec(this, "Mnozstvi", typeof(decimal));
                Sloupec(this, "CenaMJ", typeof(decimal));
                Sloupec(this, "CenaMJVstupni", typeof(decimal));
                Sloupec(this, "Sleva", typeof(decimal));
                Sloupec(this, "DPH", typeof(short));
                Sloupec(this, "DPHC", typeof(decimal));
                Sloupec(this, "Celkem", typeof(decimal));
                Sloupec(this, "Typ", typeof(short));
                Sloupec(this, "Poradi", typeof(int));
                PrimaryKey = new DataColumn[] { id };
            }
        }

        /// <summary>Hlavičky dokladů; IDDoklad je číslo dokladu, které nastavuje program.</summary>
        public class DokladDataTable : DataTable
        {
            public DokladDataTable() : base("Doklad")
            {
                // IDDoklad has no automatic numbering, so every new row must get its number before
                // it is added, and the primary key refuses a duplicate number.
                DataColumn id = Sloupec(this, "IDDoklad", typeof(int));
                Sloupec(this, "Datum", typeof(DateTime));
                Sloupec(this, "FIK", typeof(string));
                Sloupec(this, "BKP", typeof(string));
                Sloupec(this, "EET", typeof(bool));
                Sloupec(this, "Celkem", typeof(decimal));
                Sloupec(this, "Hotove", typeof(decimal));
                Sloupec(this, "Kartou", typeof(decimal));
                Sloupec(this, "Stravenky", typeof(decimal));
                Sloupec(this, "Pozn", typeof(string));
                Sloupec(this, "IDUser", typeof(int));
                Sloupec(this, "IDFirma", typeof(int));
                Sloupec(this, "Terminal1", typeof(string));
                Sloupec(this, "Terminal2", typeof(string));
                Sloupec(this, "Terminal3", typeof(string));
                Sloupec(this, "Umisteni", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }
        }

        /// <summary>Doklady určené pro EET, které ještě nemají FIK.</summary>
        public class DokladDoplnEETDataTable : DataTable
        {
            public DokladDoplnEETDataTable() : base("DokladDoplnEET")
            {
                // Uses the same key as Doklad, which lets DokladDoplnEETTableAdapter write FIK and
                // BKP back to the Doklad row with the same IDDoklad.
                DataColumn id = Sloupec(this, "IDDoklad", typeof(int));
                Sloupec(this, "Datum", typeof(DateTime));
                Sloupec(this, "Celkem", typeof(decimal));
                Sloupec(this, "FIK", typeof(string));
                Sloupec(this, "BKP", typeof(string));
                PrimaryKey = new DataColumn[] { id };
            }
        }

        /// <summary>Vlastnosti aplikace: klíč Property a hodnota Vaalue.</summary>
        public class AppInfoDataTable : DataTable
        {
            public AppInfoDataTable() : base("AppInfo")
            {
                DataColumn klic = Sloupec(this, "Property", typeof(string));
                Sloupec(this, "Vaalue", typeof(string));
                PrimaryKey = new DataColumn[] { klic };
            }
        }

        /// <summary>Otevřené (uložené) účty: soubor s řádky v ucty\, kdy, jméno, poznámka a cena.</summary>
        public class OtevreneUctyDataTable : DataTable
        {
            public OtevreneUctyDataTable() : base("OtevreneUcty")
            {
                // No primary key is set, so nothing here prevents two rows with the same Soubor,
                // and no adapter in this namespace reads or writes this table.
                Sloupec(this, "Soubor", typeof(string));
                Sloupec(this, "Datum", typeof(DateTime));
                Sloupec(this, "Jmeno", typeof(string));
                Sloupec(this, "Pozn", typeof(string));
                Sloupec(this, "Cena", typeof(decimal));
            }
        }
    }
}

namespace PokladnaVzhled.DataSet1TableAdapters
{
    /// <summary>
    /// Příkazy adaptérů nad databází z Settings.Default.ppeetConnectionString. Zápis nových, změněných
    /// a smazaných řádků jde podle klíče.
    /// </summary>
    internal static class Prikazy
    {
        /// <summary>
        /// All four commands share one connection that stays closed; Fill and Update open it for
        /// the call and close it again. For AppInfo the result is SELECT Property, Vaalue FROM
        /// AppInfo; INSERT INTO AppInfo (Property, Vaalue) VALUES (?, ?); UPDATE AppInfo SET Vaalue
        /// = ? WHERE (Property = ?); DELETE FROM AppInfo WHERE (Property = ?).
        /// </summary>
        internal static OleDbDataAdapter Adapter(string tabulka, string klic, bool vkladatKlic, params string[] sloupce)
        {
            OleDbConnection spojeni = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            OleDbDataAdapter adapter = new OleDbDataAdapter();
            adapter.SelectCommand = new OleDbCommand("SELECT " + klic + ", " + string.Join(", ", sloupce) + " FROM " + tabulka, spojeni);

            // vkladatKlic decides whether INSERT names the key. With false, the row's key is not
            // sent and the database supplies it; with true, the row's own key is inserted as the
            // first column.
            string[] vkladane = sloupce;
            if (vkladatKlic)
            {
                vkladane = new string[sloupce.Length + 1];
                vkladane[0] = klic;
                sloupce.CopyTo(vkladane, 1);
            }
            // OLE DB binds "?" placeholders by position, not by name, so the parameters below must
            // be added in exactly the order of vkladane.
            adapter.InsertCommand = new OleDbCommand("INSERT INTO " + tabulka + " (" + string.Join(", ", vkladane) + ") VALUES (" +
                string.Join(", ", Array.ConvertAll(vkladane, s => "?")) + ")", spojeni);
            foreach (string sloupec in vkladane) Parametr(adapter.InsertCommand, sloupec, DataRowVersion.Current);

            // Only the non-key columns are set. The key in WHERE comes from the Original row
            // version, so the update finds the row by the key it was loaded with, even if that key
            // has changed in memory.
            adapter.UpdateCommand = new OleDbCommand("UPDATE " + tabulka + " SET " + string.Join(", ", Array.ConvertAll(sloupce, s => s + " = ?")) +
                " WHERE (" + klic + " = ?)", spojeni);
            foreach (string sloupec in sloupce) Parametr(adapter.UpdateCommand, sloupec, DataRowVersion.Current);
            Parametr(adapter.UpdateCommand, klic, DataRowVersion.Original);

            // A deleted row keeps only its Original version, so the delete key must be read from
            // that version.
            adapter.DeleteCommand = new OleDbCommand("DELETE FROM " + tabulka + " WHERE (" + klic + " = ?)", spojeni);
            Parametr(adapter.DeleteCommand, klic, DataRowVersion.Original);
            return adapter;
        }

        internal static void Parametr(OleDbCommand prikaz, string sloupec, DataRowVersion verze)
        {
            // SourceColumn and SourceVersion let the adapter take each value from the row when
            // Update runs; ParameterName is only a label, because the placeholders are positional.
            OleDbParameter parametr = prikaz.CreateParameter();
            parametr.ParameterName = sloupec;
            parametr.SourceColumn = sloupec;
            parametr.SourceVersion = verze;
            prikaz.Parameters.Add(parametr);
        }
    }

    /// <summary>Sortiment; ID nových položek přiděluje databáze, Fill pak načte tabulku znovu.</summary>
    public class SortimentTableAdapter : Component
    {
        /// <summary>
        /// ID is left out of INSERT, so the database numbers new items. The insert returns nothing
        /// into the row, so the row keeps its in-memory ID until the table is filled again.
        /// </summary>
        private readonly OleDbDataAdapter adapter = Prikazy.Adapter("Sortiment", "ID", false,
            "IDParent", "Popis", "Kod", "CenaMJ", "DPH", "Slozka", "Zobrazovat", "Poradi", "Typ", "UpravitCenu", "UpravitPopis");

        public SortimentTableAdapter()
        {
            // Defaults to clearing, so Fill replaces the table's contents instead of merging into
            // them.
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        public int Fill(DataSet1.SortimentDataTable dataTable)
        {
            // Without the clear, Fill matches incoming rows to existing ones by primary key and
            // refreshes them, and it keeps rows that the database no longer returns.
            if (ClearBeforeFill) dataTable.Clear();
            return adapter.Fill(dataTable);
        }

        public int Update(DataSet1 dataSet)
        {
            // Writes the added, changed and deleted rows of the DataSet table named Sortiment and
            // returns how many rows were written.
            return adapter.Update(dataSet, "Sortiment");
        }
    }

    /// <summary>Řádky dokladů; ID přiděluje databáze.</summary>
    public class RadekTableAdapter : Component
    {
        /// <summary>
        /// This adapter has Update but no Fill. New rows are inserted without ID, so the database
        /// numbers them.
        /// </summary>
        private readonly OleDbDataAdapter adapter = Prikazy.Adapter("Radek", "ID", false,
            "IDDoklad", "Popis", "Mnozstvi", "CenaMJ", "CenaMJVstupni", "Sleva", "DPH", "DPHC", "Celkem", "Typ", "Poradi");

        public int Update(DataSet1 dataSet)
        {
            return adapter.Update(dataSet, "Radek");
        }
    }

    public class DokladTableAdapter : Component
    {
        /// <summary>
        /// vkladatKlic is true, so INSERT writes the IDDoklad chosen by the program, which matches
        /// the table's column without automatic numbering.
        /// </summary>
        private readonly OleDbDataAdapter adapter = Prikazy.Adapter("Doklad", "IDDoklad", true,
            "Datum", "FIK", "BKP", "EET", "Celkem", "Hotove", "Kartou", "Stravenky", "Pozn", "IDUser", "IDFirma",
            "Terminal1", "Terminal2", "Terminal3", "Umisteni");

        public int Update(DataSet1 dataSet)
        {
            return adapter.Update(dataSet, "Doklad");
        }
    }

    /// <summary>Doklady s EET = True a prázdným FIK; Update zapíše do Doklad jejich FIK a BKP.</summary>
    public class DokladDoplnEETTableAdapter : Component
    {
        private readonly OleDbDataAdapter adapter;

        public DokladDoplnEETTableAdapter()
        {
            ClearBeforeFill = true;
            OleDbConnection spojeni = new OleDbConnection(Properties.Settings.Default.ppeetConnectionString);
            adapter = new OleDbDataAdapter();
            // Selects only documents flagged for EET whose FIK is an empty string, in ascending
            // IDDoklad order. A NULL FIK does not compare equal to '' in SQL, so such a row is not
            // selected.
            adapter.SelectCommand = new OleDbCommand("SELECT IDDoklad, Datum, Celkem, FIK, BKP FROM Doklad " +
                "WHERE (EET = True) AND (FIK = '') ORDER BY IDDoklad", spojeni);
            // Only an update command is built, so Update can write back modified rows only; an
            // added or deleted row in this table would make Update throw, because it has no insert
            // or delete command.
            adapter.UpdateCommand = new OleDbCommand("UPDATE Doklad SET FIK = ?, BKP = ? WHERE (IDDoklad = ?)", spojeni);
            Prikazy.Parametr(adapter.UpdateCommand, "FIK", DataRowVersion.Current);
            Prikazy.Parametr(adapter.UpdateCommand, "BKP", DataRowVersion.Current);
            // Parameters follow the placeholder order FIK, BKP, IDDoklad, and the key comes from
            // the Original version, as in Prikazy.Adapter.
            Prikazy.Parametr(adapter.UpdateCommand, "IDDoklad", DataRowVersion.Original);
        }

        public bool ClearBeforeFill { get; set; }

        public int Fill(DataSet1.DokladDoplnEETDataTable dataTable)
        {
            if (ClearBeforeFill) dataTable.Clear();
            return adapter.Fill(dataTable);
        }

        public int Update(DataSet1 dataSet)
        {
            // The in-memory table is DokladDoplnEET, but the FIK and BKP of its changed rows are
            // written to Doklad in the database.
            return adapter.Update(dataSet, "DokladDoplnEET");
        }
    }

    public class AppInfoTableAdapter : Component
    {
        private readonly OleDbDataAdapter adapter = Prikazy.Adapter("AppInfo", "Property", true, "Vaalue");

        public AppInfoTableAdapter()
        {
            ClearBeforeFill = true;
        }

        public bool ClearBeforeFill { get; set; }

        public int Fill(DataSet1.AppInfoDataTable dataTable)
        {
            if (ClearBeforeFill) dataTable.Clear();
            return adapter.Fill(dataTable);
        }

        /// <summary>
        /// Works like the overload below, but takes the table directly, so no lookup by table name
        /// in the set is involved.
        /// </summary>
        public int Update(DataSet1.AppInfoDataTable dataTable)
        {
            return adapter.Update(dataTable);
        }

        public int Update(DataSet1 dataSet)
        {
            return adapter.Update(dataSet, "AppInfo");
        }
    }

    /// <summary>Správce adaptérů z návrháře; program ho jen drží v poli.</summary>
    public class TableAdapterManager : Component
    {
    }
}
