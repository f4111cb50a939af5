/*
 * Walks once through the BLL layer. It adds a record and reads it back by the id Add returned. It
 * then prints one page from GetList along with the total count from its out parameter, and finally
 * prints what BuyItem returns.
 */
using System;
using System.Data;

/// <summary>
/// 示例: 添加账号, 读回, 列出一页账号, 给角色发送道具
/// </summary>
class Program
{
    static void Main()
    {
        BLL.chr_log_info accounts = new BLL.chr_log_info();
        DateTime now = DateTime.Now;
        // Unset DateTime and string properties would reach Add as DateTime.MinValue and null, so
        // all of them are set here.
        int id = accounts.Add(new Model.chr_log_info
        {
            propid = 1, id_loginid = "example", id_passwd = "0cbbade6bbb79b86", id_regdate = now, id_eday = now.AddYears(1),
            game_in_date = now, game_out_date = now, n_billtype = "", WebCommendID = "", WebRegIP = "", WebSex = "", WebEmail = "", WebKey = ""
        });
        Model.chr_log_info model = accounts.GetModel(id);
        Console.WriteLine("Add: id_idx {0}; GetModel: {1}, propid {2}", id, model.id_loginid, model.propid);

        int count;
        DataSet page = accounts.GetList(10, 1, "", "id_idx", out count);
        Console.WriteLine("GetList: page 1 of {0} accounts", count);
        // The page's rows are in the first table; an empty result prints no lines.
        foreach (DataRow row in page.Tables[0].Rows)
        {
            Console.WriteLine("  {0} {1}", row["id_idx"], row["id_loginid"]);
        }

        Console.WriteLine("BuyItem: " + new BLL.procedure_common().BuyItem(1, 5, 1001, 0, 100));
    }
}
