// Stand-in for SQL Server's client on PostgreSQL: the data reader. Results look as SQL Server's
// would: a column PostgreSQL folded to lower case gets the spelling the query text gives it (else
// upper case, as the tables are declared), and bigint results (COUNT(*), SUM of int) come back as Int32.
using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServer
{
    public sealed class SqlServerDataReader : DbDataReader
    {
        #region Declarations
        private readonly NpgsqlDataReader oInner;
        private readonly string sSql;
        private string[] asNames;
        #endregion

        internal SqlServerDataReader(NpgsqlDataReader roInner, string rsSql)
        {
            oInner = roInner;
            sSql = rsSql;
            MapNames();
        }

        #region Names and types
        private void MapNames()
        {
            asNames = new string[oInner.FieldCount];
            for (int i = 0; i < asNames.Length; i++)
            {
                string sName = oInner.GetName(i);
                if (Regex.IsMatch(sName, "^[a-z_][a-z0-9_$]*$"))
                {
                    // Only all-lower-case names reach this step, and each takes the first
                    // whole-word match in the query text, in any case: a folded customerid becomes
                    // CustomerId when the text spells it so, else CUSTOMERID. SqlDataReader keeps
                    // the name the server gives.
                    Match oMatch = Regex.Match(sSql, @"(?<![\w@#$])" + Regex.Escape(sName) + @"(?![\w#$])", RegexOptions.IgnoreCase);
                    sName = oMatch.Success ? oMatch.Value : sName.ToUpperInvariant();
                }
                asNames[i] = sName;
            }
        }

        /// <summary>
        /// Int64 becomes Int32 here, as GetFieldType and GetSchemaTable also report, while
        /// SqlDataReader keeps bigint as long. A value past the int range throws OverflowException.
        /// </summary>
        private static object Fix(object roValue) { return roValue is long ? (object)Convert.ToInt32(roValue) : roValue; }

        public override string GetName(int ordinal) { return asNames[ordinal]; }
        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < asNames.Length; i++) if (asNames[i] == name) return i;
            for (int i = 0; i < asNames.Length; i++) if (string.Equals(asNames[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }
        public override Type GetFieldType(int ordinal) { Type oType = oInner.GetFieldType(ordinal); return oType == typeof(long) ? typeof(int) : oType; }
        /// <summary>
        /// Gives the PostgreSQL type name as Npgsql reports it, not a SQL Server name such as
        /// nvarchar.
        /// </summary>
        public override string GetDataTypeName(int ordinal) { return oInner.GetDataTypeName(ordinal); }
        public override DataTable GetSchemaTable()
        {
            DataTable oSchema = oInner.GetSchemaTable();
            if (oSchema == null) return null;
            foreach (DataRow oRow in oSchema.Rows)
            {
                int iOrdinal = Convert.ToInt32(oRow["ColumnOrdinal"]);
                oRow["ColumnName"] = asNames[iOrdinal];
                if ((Type)oRow["DataType"] == typeof(long)) oRow["DataType"] = typeof(int);
            }
            return oSchema;
        }
        #endregion

        #region Values
        public override object GetValue(int ordinal) { return Fix(oInner.GetValue(ordinal)); }
        public override int GetValues(object[] values)
        {
            int iCount = oInner.GetValues(values);
            for (int i = 0; i < iCount; i++) values[i] = Fix(values[i]);
            return iCount;
        }
        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }
        public override bool IsDBNull(int ordinal) { return oInner.IsDBNull(ordinal); }
        public override bool GetBoolean(int ordinal) { return oInner.GetBoolean(ordinal); }
        public override byte GetByte(int ordinal) { return oInner.GetByte(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return oInner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override char GetChar(int ordinal) { return oInner.GetChar(ordinal); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return oInner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override DateTime GetDateTime(int ordinal) { return oInner.GetDateTime(ordinal); }
        public override decimal GetDecimal(int ordinal) { return oInner.GetDecimal(ordinal); }
        public override double GetDouble(int ordinal) { return oInner.GetDouble(ordinal); }
        public override float GetFloat(int ordinal) { return oInner.GetFloat(ordinal); }
        public override Guid GetGuid(int ordinal) { return oInner.GetGuid(ordinal); }
        public override short GetInt16(int ordinal) { return oInner.GetInt16(ordinal); }
        /// <summary>
        /// SqlDataReader's GetInt32 throws InvalidCastException unless the column is int, while
        /// this converts any convertible value, including a long or a numeric string.
        /// </summary>
        public override int GetInt32(int ordinal) { return Convert.ToInt32(oInner.GetValue(ordinal)); }
        public override long GetInt64(int ordinal) { return oInner.GetInt64(ordinal); }
        public override string GetString(int ordinal) { return oInner.GetString(ordinal); }
        #endregion

        #region State
        public override int FieldCount { get { return oInner.FieldCount; } }
        public override int RecordsAffected { get { return oInner.RecordsAffected; } }
        public override bool HasRows { get { return oInner.HasRows; } }
        public override bool IsClosed { get { return oInner.IsClosed; } }
        public override int Depth { get { return oInner.Depth; } }
        public override bool Read() { return oInner.Read(); }
        public override bool NextResult()
        {
            bool bMore = oInner.NextResult();
            MapNames();
            return bMore;
        }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override void Close() { oInner.Close(); }
        protected override void Dispose(bool disposing)
        {
            if (disposing) oInner.Dispose();
            base.Dispose(disposing);
        }
        #endregion
    }
}
