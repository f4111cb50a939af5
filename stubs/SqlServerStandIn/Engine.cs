// Part of the SQL Server stand-in: runs T-SQL statements on the SQLite file.
using Microsoft.Data.Sqlite;

/// <summary>One statement's outcome: its rows (Names is null when it returns none) or its count.</summary>
class Result
{
    public string[] Names, Types;
    public List<object[]> Rows = new();
    public int Affected = -1;
    public ushort Command;
}

class Engine
{
    public readonly SqliteConnection Db;

    public Engine(string file)
    {
        bool isNew = !File.Exists(file);
        Db = new SqliteConnection("Data Source=" + file);
        Db.Open();
        if (isNew)
        {
            Run(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")), new());
        }
    }

    /// <summary>Runs each statement of a batch in turn; parameters are matched by name, any case.</summary>
    public List<Result> Run(string tsql, Dictionary<string, object> parameters)
    {
        var results = new List<Result>();
        lock (Db)
        {
            foreach (var statement in TSql.Split(tsql))
            {
                using var cmd = Db.CreateCommand();
                cmd.CommandText = TSql.ToSqlite(statement);
                foreach (var token in statement.Where(t => t.StartsWith('@') && !t.StartsWith("@@")).Distinct())
                {
                    var p = parameters.FirstOrDefault(kv => kv.Key.Equals(token, StringComparison.OrdinalIgnoreCase));
                    if (p.Key != null && !cmd.Parameters.Contains(token))
                    {
                        // DateTime arguments are bound as text in the form yyyy-MM-dd
                        // HH:mm:ss.fff, so SQLite stores and compares them as strings, unlike SQL
                        // Server, which keeps them as datetime values.
                        cmd.Parameters.AddWithValue(token, p.Value is DateTime d ? d.ToString("yyyy-MM-dd HH:mm:ss.fff") : p.Value ?? DBNull.Value);
                    }
                }
                var result = new Result { Command = TSql.CommandOf(statement) };
                using (var reader = cmd.ExecuteReader())
                {
                    if (reader.FieldCount > 0)
                    {
                        result.Names = new string[reader.FieldCount];
                        result.Types = new string[reader.FieldCount];
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            result.Names[i] = reader.GetName(i);
                            result.Types[i] = reader.GetDataTypeName(i);
                        }
                        while (reader.Read())
                        {
                            var row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            result.Rows.Add(row);
                        }
                    }
                    result.Affected = reader.RecordsAffected;
                }
                results.Add(result);
            }
        }
        return results;
    }

    /// <summary>The first value of the last statement's first row.</summary>
    public object Scalar(string tsql, Dictionary<string, object> parameters)
    {
        var rows = Run(tsql, parameters).Last().Rows;
        return rows.Count > 0 ? rows[0][0] : null;
    }
}
