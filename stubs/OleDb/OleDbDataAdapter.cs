// Náhrada za System.Data.OleDb.OleDbDataAdapter poskytovatele Jet (viz OleDbConnection.cs). Fill a Update dělá
// DbDataAdapter přes příkazy OleDbCommand.
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Unlike the .NET class, this stub has no constructors taking an OleDbCommand or an
    /// OleDbConnection, and no RowUpdating or RowUpdated events.
    /// </summary>
    public sealed class OleDbDataAdapter : DbDataAdapter
    {
        public OleDbDataAdapter()
        {
        }

        public OleDbDataAdapter(string selectCommandText, string selectConnectionString)
        {
            SelectCommand = new OleDbCommand(selectCommandText, new OleDbConnection(selectConnectionString));
        }

        public new OleDbCommand SelectCommand
        {
            get { return (OleDbCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }

        public new OleDbCommand InsertCommand
        {
            get { return (OleDbCommand)base.InsertCommand; }
            set { base.InsertCommand = value; }
        }

        public new OleDbCommand UpdateCommand
        {
            get { return (OleDbCommand)base.UpdateCommand; }
            set { base.UpdateCommand = value; }
        }

        public new OleDbCommand DeleteCommand
        {
            get { return (OleDbCommand)base.DeleteCommand; }
            set { base.DeleteCommand = value; }
        }
    }
}
