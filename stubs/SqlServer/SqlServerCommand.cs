// Stand-in for SQL Server's client on PostgreSQL: the command. It runs T-SQL text on PostgreSQL,
// rewriting only the forms PostgreSQL cannot parse that the given SQL uses:
//   N'..' literals            -> '..' (PostgreSQL would type them as blank-padded char)
//   LIKE                      -> ILIKE (SQL Server's default collation ignores case)
//   col AS 'Caption'          -> col AS "Caption"
//   IF [NOT] EXISTS(q) a [ELSE b] -> runs SELECT EXISTS(q), then a or b
//   UPDATE x SET x.c=.. FROM t x [INNER] JOIN s ON cond [WHERE w] -> UPDATE t x SET c=.. FROM s WHERE cond [AND w]
//   EXEC proc args            -> SELECT * FROM proc(args)
//   SELECT [DISTINCT] TOP n   -> SELECT [DISTINCT] .. LIMIT n
// The rest (ISNULL, GETDATE, text + text, nvarchar, the procedure) is in compat.sql.
using System;
using System.Data;
using System.Data.Common;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

namespace SqlServer
{
    public sealed class SqlServerCommand : DbCommand
    {
        #region Declarations
        private readonly NpgsqlCommand oInner = new NpgsqlCommand();
        private SqlServerConnection oConnection;
        private SqlServerTransaction oTransaction;
        private string sCommandText = string.Empty;

        private static readonly Regex rxIf = new Regex(@"^\s*IF\s+(NOT\s+)?EXISTS\s*\(", RegexOptions.IgnoreCase);
        private static readonly Regex rxUpdate = new Regex(@"^\s*UPDATE\s+(\w+)\s+SET\s+", RegexOptions.IgnoreCase);
        private static readonly Regex rxExec = new Regex(@"^\s*EXEC(?:UTE)?\s+([\w.]+)\s*(.*?)[\s;]*$", RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex rxTop = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        #endregion

        #region Properties
        public override string CommandText { get { return sCommandText; } set { sCommandText = value ?? string.Empty; } }
        public override int CommandTimeout { get { return oInner.CommandTimeout; } set { oInner.CommandTimeout = value; } }
        public override CommandType CommandType { get { return oInner.CommandType; } set { oInner.CommandType = value; } }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get { return oInner.UpdatedRowSource; } set { oInner.UpdatedRowSource = value; } }
        protected override DbConnection DbConnection { get { return oConnection; } set { oConnection = (SqlServerConnection)value; oInner.Connection = oConnection == null ? null : oConnection.oInner; } }
        protected override DbParameterCollection DbParameterCollection { get { return oInner.Parameters; } }
        protected override DbTransaction DbTransaction { get { return oTransaction; } set { oTransaction = (SqlServerTransaction)value; oInner.Transaction = oTransaction == null ? null : oTransaction.oInner; } }
        #endregion

        #region Execution
        public override void Cancel() { oInner.Cancel(); }
        public override void Prepare() { }
        protected override DbParameter CreateDbParameter() { return new NpgsqlParameter(); }

        public override int ExecuteNonQuery()
        {
            oInner.CommandText = Translate(sCommandText);
            return oInner.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            oInner.CommandText = Translate(sCommandText);
            object oValue = oInner.ExecuteScalar();
            return oValue is long ? (object)Convert.ToInt32(oValue) : oValue;
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior eBehavior)
        {
            oInner.CommandText = Translate(sCommandText);
            return new SqlServerDataReader(oInner.ExecuteReader(eBehavior), sCommandText);
        }
        #endregion

        #region Rewriting
        private string Translate(string rsSql)
        {
            // Text values go untyped, so that PostgreSQL types them from the column they meet
            // (nvarchar compares ignoring case, as the given SQL's literals do).
            foreach (NpgsqlParameter oParam in oInner.Parameters)
                if (oParam.Value is string && oParam.NpgsqlDbType == NpgsqlTypes.NpgsqlDbType.Text) oParam.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Unknown;
            if (CommandType != CommandType.Text) return rsSql;
            return Statement(Lex(rsSql));
        }

        /// <summary>Rewrites one (lexed) statement by its leading form, then its TOP clauses.</summary>
        private string Statement(string rsSql)
        {
            Match oMatch = rxIf.Match(rsSql);
            if (oMatch.Success)
            {
                int iOpen = oMatch.Index + oMatch.Length - 1, iClose = Close(rsSql, iOpen);
                string sRest = rsSql.Substring(iClose + 1);
                int iElse = FindTop(sRest, "ELSE", 0);
                using (NpgsqlCommand oTest = new NpgsqlCommand("SELECT EXISTS" + Statement(rsSql.Substring(iOpen, iClose - iOpen + 1)), oInner.Connection, oInner.Transaction))
                {
                    foreach (NpgsqlParameter oParam in oInner.Parameters) oTest.Parameters.Add(oParam.Clone());
                    bool bExists = (bool)oTest.ExecuteScalar();
                    if (oMatch.Groups[1].Success) bExists = !bExists;
                    if (bExists) return Statement(iElse < 0 ? sRest : sRest.Substring(0, iElse));
                    return iElse < 0 ? ";" : Statement(sRest.Substring(iElse + 4));
                }
            }
            oMatch = rxUpdate.Match(rsSql);
            int iFrom = oMatch.Success ? FindTop(rsSql, "FROM", oMatch.Length) : -1;
            if (iFrom > 0)
            {
                string sAlias = oMatch.Groups[1].Value;
                Match oTable = new Regex(@"\G\s*(\w+)\s+(?:AS\s+)?" + sAlias + @"\s+(?:INNER\s+)?JOIN\s+", RegexOptions.IgnoreCase).Match(rsSql, iFrom + 4);
                int iOn = oTable.Success ? FindTop(rsSql, "ON", oTable.Index + oTable.Length) : -1;
                if (iOn > 0)
                {
                    string sSet = Regex.Replace(rsSql.Substring(oMatch.Length, iFrom - oMatch.Length), @"(^|,)\s*" + sAlias + @"\.", "$1", RegexOptions.IgnoreCase);
                    int iWhere = FindTop(rsSql, "WHERE", iOn);
                    string sCond = iWhere < 0 ? rsSql.Substring(iOn + 2) : rsSql.Substring(iOn + 2, iWhere - iOn - 2);
                    rsSql = "UPDATE " + oTable.Groups[1].Value + " " + sAlias + " SET " + sSet + " FROM " +
                        rsSql.Substring(oTable.Index + oTable.Length, iOn - oTable.Index - oTable.Length) + " WHERE (" + sCond + ")" +
                        (iWhere < 0 ? "" : " AND (" + rsSql.Substring(iWhere + 5) + ")");
                }
            }
            oMatch = rxExec.Match(rsSql);
            if (oMatch.Success) rsSql = "SELECT * FROM " + oMatch.Groups[1].Value + "(" + oMatch.Groups[2].Value + ")";
            return Top(rsSql);
        }

        /// <summary>SELECT [DISTINCT] TOP n ... becomes SELECT [DISTINCT] ... LIMIT n at the end of the same query level.</summary>
        private static string Top(string rsSql)
        {
            for (Match oMatch = rxTop.Match(rsSql); oMatch.Success; oMatch = rxTop.Match(rsSql, oMatch.Index + 1))
            {
                if (!InCode(rsSql, oMatch.Index)) continue;
                int iEnd = FindTop(rsSql, ")", oMatch.Index + oMatch.Length);
                if (iEnd < 0) iEnd = rsSql.TrimEnd(' ', '\t', '\r', '\n', ';').Length;
                rsSql = rsSql.Substring(0, iEnd) + " LIMIT " + oMatch.Groups[2].Value + " " + rsSql.Substring(iEnd);
                rsSql = rsSql.Substring(0, oMatch.Index) + "SELECT " + oMatch.Groups[1].Value + rsSql.Substring(oMatch.Index + oMatch.Length);
            }
            return rsSql;
        }

        /// <summary>
        /// Token pass outside string literals and comments: drops the N of N'..', turns LIKE into
        /// ILIKE and a quoted column alias (AS 'x') into a quoted identifier.
        /// </summary>
        private static string Lex(string rsSql)
        {
            StringBuilder oSb = new StringBuilder(rsSql.Length + 16);
            int i = 0, n = rsSql.Length;
            while (i < n)
            {
                char c = rsSql[i];
                if (c == '\'' || c == '"')
                {
                    int j = SkipQuoted(rsSql, i);
                    string sLit = rsSql.Substring(i, j - i);
                    if (c == '\'' && Regex.IsMatch(oSb.ToString(), @"\bAS\s*$", RegexOptions.IgnoreCase))
                        sLit = "\"" + sLit.Substring(1, sLit.Length - 2).Replace("''", "'").Replace("\"", "\"\"") + "\"";
                    oSb.Append(sLit);
                    i = j;
                }
                else if (c == '-' && i + 1 < n && rsSql[i + 1] == '-')
                {
                    int j = rsSql.IndexOf('\n', i);
                    if (j < 0) j = n;
                    oSb.Append(rsSql, i, j - i);
                    i = j;
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    int j = i;
                    while (j < n && (char.IsLetterOrDigit(rsSql[j]) || rsSql[j] == '_' || rsSql[j] == '@' || rsSql[j] == '#' || rsSql[j] == '$')) j++;
                    string sWord = rsSql.Substring(i, j - i);
                    if (string.Equals(sWord, "LIKE", StringComparison.OrdinalIgnoreCase)) oSb.Append("ILIKE");
                    else if (!((sWord == "N" || sWord == "n") && j < n && rsSql[j] == '\'')) oSb.Append(sWord);
                    i = j;
                }
                else { oSb.Append(c); i++; }
            }
            return oSb.ToString();
        }

        /// <summary>Index just past the quoted literal or identifier starting at riStart (doubled quotes stay inside).</summary>
        private static int SkipQuoted(string rsSql, int riStart)
        {
            char cQuote = rsSql[riStart];
            int i = riStart + 1;
            while (i < rsSql.Length)
            {
                if (rsSql[i] == cQuote)
                {
                    if (i + 1 < rsSql.Length && rsSql[i + 1] == cQuote) { i += 2; continue; }
                    return i + 1;
                }
                i++;
            }
            return i;
        }

        /// <summary>Index of the ')' matching the '(' at riOpen.</summary>
        private static int Close(string rsSql, int riOpen)
        {
            int i = FindTop(rsSql, ")", riOpen + 1);
            return i < 0 ? rsSql.Length - 1 : i;
        }

        /// <summary>
        /// Index of the keyword (or ")") at the query level starting at riStart, outside strings
        /// and parentheses; -1 when that level ends first. For ")" it is the one closing the level.
        /// </summary>
        private static int FindTop(string rsSql, string rsWord, int riStart)
        {
            int iDepth = 0;
            for (int i = riStart; i < rsSql.Length; i++)
            {
                char c = rsSql[i];
                if (c == '\'' || c == '"') { i = SkipQuoted(rsSql, i) - 1; continue; }
                if (c == '(') { iDepth++; continue; }
                if (c == ')')
                {
                    if (iDepth-- == 0) return rsWord == ")" ? i : -1;
                    continue;
                }
                if (iDepth == 0 && rsWord != ")" && string.Compare(rsSql, i, rsWord, 0, rsWord.Length, StringComparison.OrdinalIgnoreCase) == 0
                    && (i == 0 || !IsWordChar(rsSql[i - 1])) && (i + rsWord.Length >= rsSql.Length || !IsWordChar(rsSql[i + rsWord.Length])))
                    return i;
            }
            return -1;
        }

        private static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$' || c == '.'; }

        /// <summary>True when riIndex lies outside string literals and quoted identifiers.</summary>
        private static bool InCode(string rsSql, int riIndex)
        {
            for (int i = 0; i < riIndex; i++)
                if (rsSql[i] == '\'' || rsSql[i] == '"')
                {
                    i = SkipQuoted(rsSql, i) - 1;
                    if (i >= riIndex) return false;
                }
            return true;
        }
        #endregion

        protected override void Dispose(bool bDisposing)
        {
            if (bDisposing) oInner.Dispose();
            base.Dispose(bDisposing);
        }
    }
}
