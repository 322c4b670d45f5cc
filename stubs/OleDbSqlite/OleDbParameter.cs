// Stands in for System.Data.OleDb.OleDbParameter, OleDbParameterCollection and OleDbType: a
// parameter is a value bound by its position in the command, as OleDb binds them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace OleDbSqlite
{
    public enum OleDbType
    {
        Integer = 3,
        Date = 7,
        VarChar = 200,
        VarWChar = 202,
        VarBinary = 204,
    }

    public class OleDbParameter : DbParameter
    {
        public OleDbParameter() { }

        public OleDbParameter(string name, OleDbType dataType)
        {
            ParameterName = name;
            OleDbType = dataType;
        }

        public OleDbParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public OleDbType OleDbType { get; set; } = OleDbType.VarWChar;
        public override DbType DbType { get; set; } = DbType.String;
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }
        public override void ResetDbType() { DbType = DbType.String; }
    }

    public class OleDbParameterCollection : DbParameterCollection
    {
        private readonly List<OleDbParameter> items = new List<OleDbParameter>();

        public OleDbParameter Add(OleDbParameter value)
        {
            items.Add(value);
            return value;
        }

        public OleDbParameter AddWithValue(string parameterName, object value)
        {
            return Add(new OleDbParameter(parameterName, value));
        }

        public new OleDbParameter this[int index] { get { return items[index]; } }

        public override int Add(object value)
        {
            Add((OleDbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((OleDbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        public override int IndexOf(object value) { return items.IndexOf((OleDbParameter)value); }
        public override int IndexOf(string parameterName) { return items.FindIndex(p => p.ParameterName == parameterName); }
        public override void Insert(int index, object value) { items.Insert(index, (OleDbParameter)value); }
        public override void Remove(object value) { items.Remove((OleDbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (OleDbParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (OleDbParameter)value; }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
    }
}
