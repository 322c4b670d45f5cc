// Part of the System.Data.OleDb (Jet) stand-in: the Jet database file and the Jet SQL forms
// that SQLite does not read as they are.
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace OleDbSqlite
{
    public static class JetFile
    {
        private static readonly object sync = new object();

        /// <summary>Gives a Windows path (DB\SmartSet.mdb) in this system's form.</summary>
        public static string Map(string path)
        {
            return Path.DirectorySeparatorChar == '\\' ? path : path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>True when the database file is there. On the first start, when neither it nor the
        /// fallback file that the program would open instead is there, it is first made from its
        /// schema script (the same name ending in .sql) when that lies beside it.</summary>
        public static bool Ensure(string path, string fallback)
        {
            path = Map(path);
            lock (sync)
            {
                if (File.Exists(path))
                    return true;
                if (File.Exists(Map(fallback)))
                    return false;
                string script = Path.ChangeExtension(path, ".sql");
                if (!File.Exists(script))
                    return false;
                string temp = path + ".new";
                File.Delete(temp);
                SqliteConnection.CreateFile(temp);
                using (var connection = new SqliteConnection("Data Source=" + temp))
                {
                    connection.Open();
                    // WAL lets one connection write while another still reads, as Jet allows.
                    using (var command = new SqliteCommand("PRAGMA journal_mode=WAL;" + File.ReadAllText(script), connection))
                        command.ExecuteNonQuery();
                }
                File.Move(temp, path);
                return true;
            }
        }
    }

    internal static class JetSql
    {
        private static readonly Regex Top = new Regex(@"^(\s*select\s+(?:distinct\s+)?)top\s+(\d+)\s+(.*?)[\s;]*$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);
        private static readonly Regex JoinedUpdate = new Regex(@"^\s*update\s+(\w+)\s+(\w+)\s*,\s*(\w+)\s+(\w+)\s+set\s+(.*?)\s+where\s+(.*)$",
            RegexOptions.IgnoreCase | RegexOptions.Singleline);

        /// <summary>Jet SQL to SQLite: #date# literals become 'yyyy-MM-dd HH:mm:ss' text, @name and ?
        /// parameters become positional ?, SELECT TOP n becomes LIMIT n, and an UPDATE over two
        /// tables becomes UPDATE ... FROM. slots counts the parameters.</summary>
        internal static string Translate(string sql, out int slots)
        {
            slots = 0;
            var sb = new StringBuilder();
            int i = 0;
            while (i < sql.Length)
            {
                char c = sql[i];
                if (c == '\'' || c == '"' || c == '[')
                {
                    char end = c == '[' ? ']' : c;
                    int j = i + 1;
                    // A doubled quote stays inside the literal.
                    while (j < sql.Length && (sql[j] != end || (end != ']' && j + 1 < sql.Length && sql[j + 1] == end)))
                        j += sql[j] == end ? 2 : 1;
                    j = Math.Min(j + 1, sql.Length);
                    sb.Append(sql, i, j - i);
                    i = j;
                }
                else if (c == '#' && sql.IndexOf('#', i + 1) > i)
                {
                    int j = sql.IndexOf('#', i + 1);
                    DateTime date;
                    string text = sql.Substring(i + 1, j - i - 1);
                    if (DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.None, out date) ||
                        DateTime.TryParse(text, CultureInfo.CurrentCulture, DateTimeStyles.None, out date))
                        sb.Append('\'').Append(date.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)).Append('\'');
                    else
                        sb.Append(sql, i, j - i + 1);
                    i = j + 1;
                }
                else if (c == '?' || (c == '@' && i + 1 < sql.Length && (char.IsLetter(sql[i + 1]) || sql[i + 1] == '_')))
                {
                    i++;
                    if (c == '@')
                        while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_'))
                            i++;
                    sb.Append('?');
                    slots++;
                }
                else
                {
                    sb.Append(c);
                    i++;
                }
            }
            string result = sb.ToString();
            Match m = Top.Match(result);
            if (m.Success)
                result = m.Groups[1].Value + m.Groups[3].Value + " LIMIT " + m.Groups[2].Value;
            m = JoinedUpdate.Match(result);
            if (m.Success)
            {
                // SQLite names the columns to set without the table's alias.
                string set = Regex.Replace(m.Groups[5].Value, @"(^|,)\s*" + m.Groups[2].Value + @"\.", "$1", RegexOptions.IgnoreCase);
                result = string.Format("UPDATE {0} AS {1} SET {2} FROM {3} AS {4} WHERE {5}",
                    m.Groups[1].Value, m.Groups[2].Value, set, m.Groups[3].Value, m.Groups[4].Value, m.Groups[6].Value);
            }
            return result;
        }
    }
}
