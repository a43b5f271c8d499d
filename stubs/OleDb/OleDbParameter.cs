// Náhrada za System.Data.OleDb.OleDbParameter a OleDbParameterCollection poskytovatele Jet (viz OleDbConnection.cs).
// Jméno parametru slouží jen k hledání v kolekci; k zástupným znakům SQL se parametry vážou podle pořadí.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;

namespace System.Data.OleDb
{
    public sealed class OleDbParameter : DbParameter
    {
        private DbType? dbType;
        private string sourceColumn = "";
        private string parameterName = "";

        public OleDbParameter()
        {
            Direction = ParameterDirection.Input;
            SourceVersion = DataRowVersion.Current;
        }

        public OleDbParameter(string name, object value) : this()
        {
            ParameterName = name;
            Value = value;
        }

        public override DbType DbType
        {
            // With no type set, this stub reports String whatever Value holds. The public
            // OleDbParameter infers the type from Value, so after Value = 5 it reports Int32.
            get { return dbType ?? DbType.String; }
            set { dbType = value; }
        }

        public override void ResetDbType()
        {
            dbType = null;
        }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get { return parameterName; }
            set { parameterName = value ?? ""; }
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get { return sourceColumn; }
            set { sourceColumn = value ?? ""; }
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override object Value { get; set; }
    }

    public sealed class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> seznam = new List<OleDbParameter>();

        public new OleDbParameter this[int index]
        {
            get { return seznam[index]; }
            set { seznam[index] = value; }
        }

        public OleDbParameter Add(OleDbParameter value)
        {
            seznam.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        /// <summary>
        /// This overload and Add(OleDbParameter) both store a null argument as a null entry. The
        /// public OleDbParameterCollection rejects null with ArgumentNullException.
        /// </summary>
        public override int Add(object value)
        {
            seznam.Add((OleDbParameter)value);
            return seznam.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object parametr in values) Add(parametr);
        }

        public override int Count { get { return seznam.Count; } }
        public override object SyncRoot { get { return ((ICollection)seznam).SyncRoot; } }
        public override void Clear() { seznam.Clear(); }
        public override bool Contains(object value) { return seznam.Contains(value as OleDbParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)seznam).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return seznam.GetEnumerator(); }
        public override int IndexOf(object value) { return seznam.IndexOf(value as OleDbParameter); }
        public override int IndexOf(string parameterName) { return seznam.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase)); }
        public override void Insert(int index, object value) { seznam.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { seznam.Remove(value as OleDbParameter); }
        public override void RemoveAt(int index) { seznam.RemoveAt(index); }
        /// <summary>
        /// An unknown name here, or in GetParameter and SetParameter by name, gives IndexOf -1 and
        /// an ArgumentOutOfRangeException from List. The public collection throws
        /// IndexOutOfRangeException.
        /// </summary>
        public override void RemoveAt(string parameterName) { seznam.RemoveAt(IndexOf(parameterName)); }
        protected override DbParameter GetParameter(int index) { return seznam[index]; }
        protected override DbParameter GetParameter(string parameterName) { return seznam[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { seznam[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { seznam[IndexOf(parameterName)] = (OleDbParameter)value; }
    }
}
