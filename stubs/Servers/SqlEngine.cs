// The storage side of the stand-in for SQL Server, written for PLManager's tests and local runs.
// It runs the small T-SQL subset that PLManager and db/schema.sql use on one SQLite database file,
// rewriting each statement into SQLite's dialect, and keeps CREATE PROCEDURE bodies in that file.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace Servers;

enum ColType { Int, BigInt, Bit, Guid, DateTime, Float, NVarChar }

class ResultSet
{
    public string[] Names;
    public ColType[] Types;
    public List<object[]> Rows = new(); // int, long, bool, Guid, DateTime, double, string or null
}

// One statement's outcome: its rows (null when it returns no columns) and its row count.
class StatementResult
{
    public ResultSet Result;
    public long Count;
    public ushort CurCmd; // TDS DONE CurCmd: 0xC1 SELECT, 0xC3 INSERT, 0xC4 DELETE, 0xC5 UPDATE
}

class SqlFailure(string message) : Exception(message);

class SqlEngine
{
    const RegexOptions Ic = RegexOptions.IgnoreCase;
    const string Now = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')";
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    static readonly Regex ProcHead = new(
        @"^\s*(?:CREATE|ALTER)\s+(?:OR\s+ALTER\s+)?PROC(?:EDURE)?\s+([\w.\[\]]+)(.*?)\bAS\b(.*)$", RegexOptions.Singleline | Ic);
    static readonly Regex ProcParam = new(@"@(\w+)\s+\w+(?:\s*\([^)]*\))?(?:\s*=\s*(N?'(?:[^']|'')*'|[^,\s]+))?", Ic);

    readonly SqliteConnection db;
    readonly object gate = new();

    // Opens the database file; a new file gets the schema and then the sample data.
    public SqlEngine(string path, string schemaPath, string dataPath)
    {
        bool create = !File.Exists(path);
        if (create) Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = path, Pooling = false }.ToString());
        db.Open();
        Exec("PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL;" +
             "CREATE TABLE IF NOT EXISTS __procedures(name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT NOT NULL);");
        if (!create) return;
        try
        {
            Exec("BEGIN");
            RunScript(File.ReadAllText(schemaPath));
            if (dataPath != null)
                RunScript(File.ReadAllText(dataPath).Replace("$(UserName)", Environment.UserName));
            Exec("COMMIT");
        }
        catch
        {
            db.Close();
            foreach (var file in new[] { path, path + "-wal", path + "-shm" }) File.Delete(file);
            throw;
        }
    }

    void Exec(string sql)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    // Runs a script whose batches are separated by lines holding just GO.
    void RunScript(string script)
    {
        foreach (var batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | Ic))
        {
            RunBatch(batch, new Dictionary<string, object>(), out string error);
            if (error != null) throw new SqlFailure($"{error}\nin batch:\n{batch.Trim()}");
        }
    }

    // Runs a batch (or sp_executesql text). Parameter names are without '@'. Results of the statements
    // that ran come back even when a later one fails; the failure is in error.
    public List<StatementResult> RunBatch(string sql, IDictionary<string, object> args, out string error)
    {
        var results = new List<StatementResult>();
        error = null;
        lock (gate)
        {
            try
            {
                sql = StripComments(sql);
                var head = ProcHead.Match(sql);
                // A CREATE or ALTER PROCEDURE batch is only stored as text and is not checked.
                // Errors in its body show up only when the procedure is called. ALTER also creates
                // a procedure that does not exist, where SQL Server reports an error.
                if (head.Success)
                {
                    using var cmd = db.CreateCommand();
                    cmd.CommandText = "INSERT OR REPLACE INTO __procedures(name, definition) VALUES (@name, @definition)";
                    cmd.Parameters.AddWithValue("@name", ShortName(head.Groups[1].Value));
                    cmd.Parameters.AddWithValue("@definition", sql);
                    cmd.ExecuteNonQuery();
                }
                else
                    RunStatements(sql, args, results);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
        return results;
    }

    // Runs a stored procedure; parameters the call leaves out take their declared default or NULL.
    public List<StatementResult> RunProcedure(string name, IDictionary<string, object> args, out string error)
    {
        var results = new List<StatementResult>();
        error = null;
        lock (gate)
        {
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = "SELECT definition FROM __procedures WHERE name = @name";
                cmd.Parameters.AddWithValue("@name", ShortName(name));
                var definition = cmd.ExecuteScalar() as string ?? throw new SqlFailure($"Could not find stored procedure '{name}'.");

                var head = ProcHead.Match(definition);
                var bound = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (Match p in ProcParam.Matches(head.Groups[2].Value))
                    bound[p.Groups[1].Value] = args.TryGetValue(p.Groups[1].Value, out var value) ? value : Literal(p.Groups[2].Value);

                string body = head.Groups[3].Value.Trim();
                // The body runs as a plain list of ';'-separated statements. Apart from the IF NOT
                // EXISTS form rewritten below, T-SQL control flow such as IF blocks, DECLARE or
                // RETURN is handed to SQLite as written, where SQL Server would interpret it.
                var block = Regex.Match(body, @"^BEGIN\b(.*)\bEND$", RegexOptions.Singleline | Ic);
                RunStatements(block.Success ? block.Groups[1].Value : body, bound, results);
            }
            catch (Exception e)
            {
                error = e.Message;
            }
        }
        return results;
    }

    // PriceLister_dev.dbo.spX, [dbo].[spX] and spX all name spX.
    static string ShortName(string name) => name.Split('.').Last().Trim('[', ']');

    // A parameter default as written in CREATE PROCEDURE.
    static object Literal(string text)
    {
        if (text == "" || text.Equals("NULL", StringComparison.OrdinalIgnoreCase)) return null;
        if (text.EndsWith('\'')) return text.Substring(text.IndexOf('\'') + 1).TrimEnd('\'').Replace("''", "'");
        if (long.TryParse(text, NumberStyles.Integer, Inv, out long l)) return l;
        return double.Parse(text, Inv);
    }

    // Splits on ';' and runs each statement, adding one result per statement.
    void RunStatements(string sql, IDictionary<string, object> args, List<StatementResult> results)
    {
        var literals = new List<string>();
        // With SET NOCOUNT dropped, every statement reports its row count, even where SQL Server
        // would suppress it.
        string text = Regex.Replace(Mask(sql, literals), @"\bSET\s+NOCOUNT\s+(ON|OFF)\b", "", Ic);
        // Statements are split only at ';', while SQL Server needs no separator between statements
        // in a batch.
        foreach (string part in text.Split(';'))
        {
            if (part.Trim().Length == 0) continue;
            string statement = Rewrite(part);
            var names = Regex.Matches(statement, @"(?<![@\w])@\w+").Select(m => m.Value).Distinct();
            results.Add(Execute(Unmask(statement, literals), names, args));
        }
    }

    StatementResult Execute(string sql, IEnumerable<string> parameterNames, IDictionary<string, object> args)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = sql;
        foreach (string name in parameterNames)
            cmd.Parameters.AddWithValue(name, args.TryGetValue(name.Substring(1), out var value) && value != null ? value : DBNull.Value);

        using var reader = cmd.ExecuteReader();
        string verb = Regex.Match(sql, @"^\s*(\w+)").Groups[1].Value.ToUpperInvariant();
        var result = new StatementResult { CurCmd = verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 } };
        if (reader.FieldCount == 0)
        {
            result.Count = Math.Max(0, reader.RecordsAffected);
            return result;
        }

        int n = reader.FieldCount;
        var declared = new string[n];
        var rows = new List<object[]>();
        while (reader.Read())
        {
            if (rows.Count == 0)
                for (int i = 0; i < n; i++) declared[i] = reader.GetDataTypeName(i);
            var row = new object[n];
            reader.GetValues(row);
            rows.Add(row);
        }
        if (rows.Count == 0)
            for (int i = 0; i < n; i++)
                try { declared[i] = reader.GetDataTypeName(i); } catch (InvalidOperationException) { }

        var set = new ResultSet { Names = new string[n], Types = new ColType[n] };
        for (int i = 0; i < n; i++)
        {
            string name = reader.GetName(i);
            set.Names[i] = name.Length > 128 ? name.Substring(0, 128) : name;
            set.Types[i] = TypeOf(declared[i], rows.Select(r => r[i]));
        }
        foreach (var row in rows)
            set.Rows.Add(row.Select((v, i) => ToType(v, set.Types[i])).ToArray());
        return new StatementResult { Result = set, Count = rows.Count, CurCmd = 0xC1 };
    }

    // The SQL Server type of a column: from its declared type, else (expressions) from its values.
    static ColType TypeOf(string declared, IEnumerable<object> values)
    {
        string type = (declared ?? "").Split('(')[0].Trim().ToUpperInvariant();
        switch (type)
        {
            case "INT": case "SMALLINT": case "TINYINT": return ColType.Int;
            case "BIGINT": return ColType.BigInt;
            case "BIT": return ColType.Bit;
            case "UNIQUEIDENTIFIER": return ColType.Guid;
            // DATE and DATETIME2 columns are sent as DATETIME, so times are rounded to 1/300 s and
            // a DATE gains a midnight time, unlike SQL Server.
            case "DATETIME": case "DATETIME2": case "SMALLDATETIME": case "DATE": return ColType.DateTime;
            // DECIMAL, NUMERIC and MONEY columns come back as FLOAT, not as the exact decimal
            // values SQL Server returns.
            case "FLOAT": case "REAL": case "DECIMAL": case "NUMERIC": case "MONEY": return ColType.Float;
            case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "NTEXT": return ColType.NVarChar;
        }
        if (values.Any(v => v is string || v is byte[])) return ColType.NVarChar;
        if (values.Any(v => v is double)) return ColType.Float;
        if (values.Any(v => v is long))
            return values.All(v => v is not long l || (l >= int.MinValue && l <= int.MaxValue)) ? ColType.Int : ColType.BigInt;
        return ColType.NVarChar;
    }

    static object ToType(object value, ColType type)
    {
        if (value is DBNull || value == null) return null;
        return type switch
        {
            ColType.Int => Convert.ToInt32(value, Inv),
            ColType.BigInt => Convert.ToInt64(value, Inv),
            ColType.Bit => Convert.ToInt64(value, Inv) != 0,
            ColType.Guid => value is byte[] b ? new Guid(b) : Guid.Parse(Convert.ToString(value, Inv)),
            ColType.DateTime => DateTime.Parse(Convert.ToString(value, Inv), Inv),
            ColType.Float => Convert.ToDouble(value, Inv),
            _ => value is byte[] bytes ? Encoding.UTF8.GetString(bytes) : Convert.ToString(value, Inv),
        };
    }

    // Rewrites one T-SQL statement (string literals masked) into SQLite's dialect.
    static string Rewrite(string s)
    {
        s = Regex.Replace(s, @"(?:\bWITH\s*)?\(\s*NOLOCK\s*\)", "", Ic);
        s = Regex.Replace(s, @"(?<![\w.\]])(?:\[?\w+\]?\.)?\[?dbo\]?\.", "", Ic);
        s = Regex.Replace(s, @"\bGETDATE\s*\(\s*\)", Now, Ic);
        s = Regex.Replace(s, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", Ic);
        s = Regex.Replace(s, @"\bINT\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)\s+NOT\s+NULL\s+PRIMARY\s+KEY\b", "INTEGER PRIMARY KEY AUTOINCREMENT", Ic);
        s = Regex.Replace(s, @"\bNVARCHAR\s*\(\s*MAX\s*\)", "NVARCHAR", Ic);
        s = Regex.Replace(s, @"^\s*DELETE\s+(?!FROM\b)", "DELETE FROM ", Ic);
        s = RewriteIfNotExists(s);
        // TOP becomes LIMIT only right after the statement's first SELECT. A TOP inside a subquery
        // stays as written, and SQLite has no TOP.
        var top = Regex.Match(s, @"^(\s*SELECT\s+(?:DISTINCT\s+)?)TOP\s*(?:\(([^()]*)\)|(\d+))", Ic);
        if (top.Success)
            s = top.Groups[1].Value + s.Substring(top.Length) + " LIMIT " + (top.Groups[2].Success ? top.Groups[2].Value : top.Groups[3].Value);
        return s;
    }

    // IF NOT EXISTS (subquery) INSERT INTO T(cols) VALUES(vals)
    //   => INSERT INTO T(cols) SELECT vals WHERE NOT EXISTS (subquery)
    static string RewriteIfNotExists(string s)
    {
        var head = Regex.Match(s, @"^\s*IF\s+NOT\s+EXISTS\s*\(", Ic);
        if (!head.Success) return s;
        int open = head.Length - 1, close = open, depth = 0;
        for (; close < s.Length; close++)
            if (s[close] == '(') depth++;
            else if (s[close] == ')' && --depth == 0) break;
        var insert = Regex.Match(s.Substring(Math.Min(close + 1, s.Length)),
            @"^\s*INSERT\s+(?:INTO\s+)?([\w\[\]]+)\s*\(([^)]*)\)\s*VALUES\s*\((.*)\)\s*$", RegexOptions.Singleline | Ic);
        if (close >= s.Length || !insert.Success)
            throw new SqlFailure("Only IF NOT EXISTS (query) INSERT INTO table(columns) VALUES(values) is supported.");
        return $"INSERT INTO {insert.Groups[1].Value}({insert.Groups[2].Value}) SELECT {insert.Groups[3].Value} " +
               $"WHERE NOT EXISTS ({s.Substring(open + 1, close - open - 1)})";
    }

    // Removes -- and /* */ comments outside string literals.
    static string StripComments(string s)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < s.Length; i++)
        {
            char c = s[i], next = i + 1 < s.Length ? s[i + 1] : '\0';
            if (c == '\'')
            {
                int j = i + 1; // to the closing quote; '' is a quote inside the literal
                while (j < s.Length && !(s[j] == '\'' && (j + 1 == s.Length || s[j + 1] != '\'')))
                    j += s[j] == '\'' ? 2 : 1;
                sb.Append(s, i, Math.Min(j + 1, s.Length) - i);
                i = j;
            }
            else if (c == '-' && next == '-')
            {
                while (i < s.Length && s[i] != '\n') i++;
                sb.Append('\n');
            }
            else if (c == '/' && next == '*')
            {
                int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = end < 0 ? s.Length : end + 1;
                sb.Append(' ');
            }
            else sb.Append(c);
        }
        return sb.ToString();
    }

    // Replaces string literals by markers so rewriting and splitting leave them alone; N'..' loses its N.
    static string Mask(string s, List<string> literals) =>
        Regex.Replace(s, @"(?:(?<!\w)N)?'[^']*(?:''[^']*)*'", m =>
        {
            literals.Add(m.Value.TrimStart('N', 'n'));
            return "\u0001" + (literals.Count - 1) + "\u0001";
        }, Ic);

    static string Unmask(string s, List<string> literals) =>
        Regex.Replace(s, "\u0001(\\d+)\u0001", m => literals[int.Parse(m.Groups[1].Value)]);
}
