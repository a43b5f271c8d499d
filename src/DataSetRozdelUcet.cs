using System.Data;

namespace PokladnaVzhled
{
    /// <summary>
    /// Data okna FormRozdelUcet: položky účtu s množstvím, které na účtu zůstává (Vstup) a které jde na nový
    /// účet (Vystup).
    /// </summary>
    public class DataSetRozdelUcet : DataSet
    {
        public DataSetRozdelUcet()
        {
            DataSetName = "DataSetRozdelUcet";
            Tables.Add(new PolozkyDataTable());
        }

        public PolozkyDataTable Polozky { get { return (PolozkyDataTable)Tables["Polozky"]; } }

        /// <summary>
        /// ID, Popis a Mnozstvi mají typy jako v DataSet1.Radek (plní se z něj přes Merge). smazat = Vystup - Mnozstvi:
        /// 0 když se přesouvá celé množství, záporné když jen část nebo nic.
        /// </summary>
        public class PolozkyDataTable : DataTable
        {
            public PolozkyDataTable() : base("Polozky")
            {
                VstupColumn = Columns.Add("Vstup", typeof(decimal));
                VystupColumn = Columns.Add("Vystup", typeof(decimal));
                DataColumn id = Columns.Add("ID", typeof(int));
                Columns.Add("Popis", typeof(string));
                Columns.Add("Mnozstvi", typeof(decimal));
                Columns.Add("smazat", typeof(decimal), "Vystup - Mnozstvi");
                PrimaryKey = new DataColumn[] { id };
            }

            public DataColumn VstupColumn { get; private set; }

            public DataColumn VystupColumn { get; private set; }
        }
    }
}
