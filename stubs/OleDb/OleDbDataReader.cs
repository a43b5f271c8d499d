// Náhrada za System.Data.OleDb.OleDbDataReader poskytovatele Jet (viz OleDbConnection.cs): čte výsledek
// příkazu SQLite, nebo u textového zdroje tabulku načtenou z CSV.
using System.Collections;
using System.Data.Common;

namespace System.Data.OleDb
{
    /// <summary>
    /// Every member passes straight to the wrapped SQLite or DataTable reader, so its values, types
    /// and errors are those of that reader rather than Jet's. It also lacks the .NET class's
    /// GetTimeSpan and its GetData that returns an OleDbDataReader.
    /// </summary>
    public sealed class OleDbDataReader : DbDataReader
    {
        private readonly DbDataReader ctenar;
        // Příkaz SQLite, nebo spojení při CommandBehavior.CloseConnection u textového zdroje; uvolní se se čtenářem.
        private readonly IDisposable uvolnitPoZavreni;
        private bool zavreno;

        internal OleDbDataReader(DbDataReader ctenar, IDisposable uvolnitPoZavreni)
        {
            this.ctenar = ctenar;
            this.uvolnitPoZavreni = uvolnitPoZavreni;
        }

        public override void Close()
        {
            if (zavreno) return;
            zavreno = true;
            ctenar.Close();
            if (uvolnitPoZavreni != null) uvolnitPoZavreni.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override DataTable GetSchemaTable() { return ctenar.GetSchemaTable(); }
        public override int Depth { get { return ctenar.Depth; } }
        public override int FieldCount { get { return ctenar.FieldCount; } }
        public override bool HasRows { get { return ctenar.HasRows; } }
        public override bool IsClosed { get { return ctenar.IsClosed; } }
        public override int RecordsAffected { get { return ctenar.RecordsAffected; } }
        public override object this[int ordinal] { get { return ctenar[ordinal]; } }
        public override object this[string name] { get { return ctenar[name]; } }
        public override bool Read() { return ctenar.Read(); }
        public override bool NextResult() { return ctenar.NextResult(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override string GetName(int ordinal) { return ctenar.GetName(ordinal); }
        public override int GetOrdinal(string name) { return ctenar.GetOrdinal(name); }
        public override string GetDataTypeName(int ordinal) { return ctenar.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return ctenar.GetFieldType(ordinal); }
        public override object GetValue(int ordinal) { return ctenar.GetValue(ordinal); }
        public override int GetValues(object[] values) { return ctenar.GetValues(values); }
        public override bool IsDBNull(int ordinal) { return ctenar.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return ctenar.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return ctenar.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return ctenar.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return ctenar.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return ctenar.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return ctenar.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return ctenar.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return ctenar.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return ctenar.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return ctenar.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return ctenar.GetInt16(ordinal); }
        public override int GetInt32(int ordinal) { return ctenar.GetInt32(ordinal); }
        public override long GetInt64(int ordinal) { return ctenar.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return ctenar.GetString(ordinal); }
    }
}
