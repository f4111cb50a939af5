// Part of the SQL Server stand-in: the stored procedures that the library calls, carried out here
// on the stand-in's tables.
static class Procedures
{
    /// <summary>Runs the procedure; its output parameters' values go into outputs by name.</summary>
    public static List<Result> Call(Engine engine, string name, Dictionary<string, object> p, Dictionary<string, object> outputs, out int returnStatus)
    {
        lock (engine.Db)
        {
            switch (name.Split('.').Last().Trim('[', ']').ToLowerInvariant())
            {
                case "generalpage": return GeneralPage(engine, p, outputs, out returnStatus);
                case "web_senditem": return Web_SendItem(engine, p, out returnStatus);
                default: throw new InvalidOperationException($"Could not find stored procedure '{name}'.");
            }
        }
    }

    static string Text(Dictionary<string, object> p, string name) => p.TryGetValue(name, out var v) ? v as string ?? "" : "";
    static int Number(Dictionary<string, object> p, string name) => Convert.ToInt32(p[name]);

    /// <summary>Page @PageIndex (from 1) of @PageSize rows: @strFields from @strTbName where @strWhere,
    /// ordered on @strOrder when @OrderType is not 0; @RecordCount and @totalPage are sent back.</summary>
    static List<Result> GeneralPage(Engine engine, Dictionary<string, object> p, Dictionary<string, object> outputs, out int returnStatus)
    {
        string from = " from " + Text(p, "@strTbName") + (Text(p, "@strWhere").Trim() == "" ? "" : " where " + Text(p, "@strWhere"));
        int pageSize = Number(p, "@PageSize"), pageIndex = Math.Max(1, Number(p, "@PageIndex"));
        int count = Convert.ToInt32(engine.Scalar("select count(1)" + from, p));
        string order = Number(p, "@OrderType") != 0 && Text(p, "@strOrder").Trim() != "" ? " order by " + Text(p, "@strOrder") : "";
        var results = engine.Run("select " + Text(p, "@strFields") + from + order + " limit " + pageSize + " offset " + (pageIndex - 1) * pageSize, p);
        outputs["@RecordCount"] = count;
        outputs["@totalPage"] = (count + pageSize - 1) / pageSize;
        returnStatus = 0;
        return results;
    }

    /// <summary>Sends item @itemid with durability @dur to character @chaidx of account @useridx:
    /// 1 when that character is not the account's, 2 when the item is not in TB_ITEMLIST, else 0.</summary>
    static List<Result> Web_SendItem(Engine engine, Dictionary<string, object> p, out int returnStatus)
    {
        returnStatus = 0;
        if (Convert.ToInt32(engine.Scalar("select count(1) from TB_CHARACTER where CHARACTER_IDX=@chaidx and USER_IDX=@useridx", p)) == 0)
        {
            returnStatus = 1;
            return new();
        }
        if (Convert.ToInt32(engine.Scalar("select count(1) from TB_ITEMLIST where ITEM_IDX=@itemid", p)) == 0)
        {
            returnStatus = 2;
            return new();
        }
        return engine.Run("insert into TB_ITEM (CHARACTER_IDX, ITEM_IDX, ITEM_DURABILITY) values (@chaidx, @itemid, @dur)", p);
    }
}
