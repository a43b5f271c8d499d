/*
 * Loads a delimited text file into a DataSet through the Jet OLE DB text driver. The folder serves
 * as the data source, and the file name is queried as a table.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PokladnaVzhled.tridy
{
    class Pripojeni
    {
        public static DataSet ConnectCSVODBC(string filetable, string folder)
        {
            DataSet pom = new System.Data.DataSet();
            string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0;" +
                                      "Data Source=\"" + folder + "\\\";" +
                                      "Extended Properties=\"text;\"";


            // Closing brackets are doubled so the name stays one bracketed identifier, e.g.
            // a]b.csv becomes [a]]b.csv].
            string SQLstatement = "SELECT * FROM [" + (filetable ?? "").Replace("]", "]]") + "]";
            DataTable odbctable = new DataTable();
            OleDbDataAdapter Adapteraplikace = new OleDbDataAdapter(SQLstatement, connectionString);
            try
            {
                // The filled table is named after filetable.
                Adapteraplikace.Fill(pom, filetable);
            }
            catch (Exception e)
            {
                // Errors are shown to the user instead of thrown, and the DataSet is still
                // returned, possibly empty.
                MessageBox.Show(e.Message, "Napojení na soubor " + filetable);
            }
            Adapteraplikace.Dispose();
            return pom;
        }
    }
}
