// Part of the SQL Server stand-in: splits a T-SQL batch into statements and rewrites each into
// SQLite's dialect with a short list of token rewrites.
using System.Text;

static class TSql
{
    /// <summary>Tokens of a batch without spaces and comments, one list per statement.</summary>
    public static List<List<string>> Split(string sql)
    {
        var statements = new List<List<string>> { new() };
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            int j = i + 1;
            if (char.IsWhiteSpace(c)) { i = j; continue; }
            if (c == '-' && j < sql.Length && sql[j] == '-') { j = sql.IndexOf('\n', i); i = j < 0 ? sql.Length : j; continue; }
            if (c == '/' && j < sql.Length && sql[j] == '*') { j = sql.IndexOf("*/", i); i = j < 0 ? sql.Length : j + 2; continue; }
            if (c == '\'')
            {
                while (j < sql.Length && (sql[j] != '\'' || (j + 1 < sql.Length && sql[j + 1] == '\'' && j++ >= 0))) j++;
                j = Math.Min(j + 1, sql.Length);
            }
            else if (c == '[' || c == '"') { j = sql.IndexOf(c == '[' ? ']' : '"', j) + 1; if (j == 0) j = sql.Length; }
            else if (char.IsDigit(c)) { while (j < sql.Length && (char.IsDigit(sql[j]) || sql[j] == '.')) j++; }
            else if (IsWordChar(c) || c == '@' || c == '#') { while (j < sql.Length && (IsWordChar(sql[j]) || sql[j] == '@')) j++; }
            else if ("<>!|".Contains(c) && j < sql.Length && "=>|".Contains(sql[j])) j++;
            string token = sql.Substring(i, j - i);
            if (token == ";") statements.Add(new());
            else statements[^1].Add(token);
            i = j;
        }
        return statements.Where(s => s.Count > 0).ToList();
    }

    static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';
    static bool IsName(string t) => t.StartsWith('[') || t.StartsWith('"') || (IsWordChar(t[0]) && !char.IsDigit(t[0]));
    static bool IsString(string t) => t.StartsWith('\'');

    /// <summary>TDS "current command" of a statement's DONE token.</summary>
    public static ushort CommandOf(List<string> t) => t[0].ToLowerInvariant() switch
    {
        "select" => 0xC1, "insert" => 0xC3, "delete" => 0xC4, "update" => 0xC5, _ => 0
    };

    /// <summary>The statement in SQLite's dialect.</summary>
    public static string ToSqlite(List<string> t)
    {
        var o = new List<string>();
        var limits = new Dictionary<int, string>();   // "top N" waiting for the end of its level
        int depth = 0;
        bool At(int k, string s) => k < t.Count && t[k].Equals(s, StringComparison.OrdinalIgnoreCase);
        void Emit(string s)
        {
            if (s == ")" && limits.Remove(depth, out var n)) o.Add("LIMIT " + n);
            if (s == "(") depth++;
            if (s == ")") depth--;
            o.Add(s);
        }
        int Close(int open)   // index of the ")" matching t[open]
        {
            int level = 0;
            for (int k = open; k < t.Count; k++)
            {
                if (t[k] == "(") level++;
                if (t[k] == ")" && --level == 0) return k;
            }
            throw new FormatException("Incorrect syntax: missing ')'.");
        }
        for (int i = 0; i < t.Count; i++)
        {
            string w = t[i], lw = w.ToLowerInvariant();
            if (lw == "with" && At(i + 1, "(") && At(i + 2, "nolock") && At(i + 3, ")")) { i += 3; continue; }
            if (IsName(w) && At(i + 1, "."))
            {
                // catalog.owner.name, catalog..name and dbo.name keep the name alone
                if (At(i + 2, ".") && i + 3 < t.Count && IsName(t[i + 3])) { i += 2; continue; }
                if (i + 4 < t.Count && IsName(t[i + 2]) && At(i + 3, ".") && IsName(t[i + 4])) { i += 3; continue; }
                if (w.Trim('[', ']').Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 2 < t.Count && IsName(t[i + 2])) { i += 1; continue; }
            }
            if (lw == "top" && o.Count > 0 && (o[^1].Equals("select", StringComparison.OrdinalIgnoreCase) || o[^1].Equals("distinct", StringComparison.OrdinalIgnoreCase)))
            {
                if (At(i + 1, "(")) { limits[depth] = t[i + 2]; i += 3; }
                else { limits[depth] = t[i + 1]; i += 1; }
                continue;
            }
            // getdate() becomes SQLite local time as text to the whole second, whereas SQL
            // Server's getdate returns a datetime with fractional seconds.
            if (lw == "getdate" && At(i + 1, "(") && At(i + 2, ")")) { o.Add("datetime('now','localtime')"); i += 2; continue; }
            if (lw == "@@identity") { o.Add("last_insert_rowid()"); continue; }
            // Only str's first argument is formatted. Any length and decimals arguments follow
            // '%10.0f' as surplus printf arguments, which SQLite ignores, whereas SQL Server's STR
            // applies them.
            if (lw == "str" && At(i + 1, "(")) { o.Add("printf"); Emit("("); o.Add("'%10.0f'"); o.Add(","); i += 1; continue; }
            // Only a + beside a string literal becomes ||. Between two columns or expressions it
            // stays +, which SQLite evaluates as numeric addition, where SQL Server concatenates
            // character values.
            if (w == "+" && ((i > 0 && IsString(t[i - 1])) || (i + 1 < t.Count && IsString(t[i + 1])))) { o.Add("||"); continue; }
            if (lw == "datediff" && At(i + 1, "("))
            {
                int end = Close(i + 1);
                var args = new List<List<string>> { new() };
                for (int k = i + 2, level = 0; k < end; k++)
                {
                    if (t[k] == "(") level++;
                    if (t[k] == ")") level--;
                    if (t[k] == "," && level == 0) args.Add(new());
                    else args[^1].Add(t[k]);
                }
                if (args.Count != 3 || !new[] { "d", "dd", "day" }.Contains(args[0][0].ToLowerInvariant()))
                    throw new NotSupportedException("The stand-in's datediff takes days only.");
                o.Add($"CAST(julianday(date({ToSqlite(args[2])})) - julianday(date({ToSqlite(args[1])})) AS INTEGER)");
                i = end;
                continue;
            }
            if (lw == "identity" && At(i + 1, "("))
            {
                o[^1] = "INTEGER PRIMARY KEY AUTOINCREMENT";
                i = Close(i + 1);
                continue;
            }
            Emit(w);
        }
        if (limits.Remove(0, out var top)) o.Add("LIMIT " + top);
        return string.Join(" ", o);
    }
}
