/*
 * Drives the BLL account class as a caller would: adding, reading, updating, deleting, listing,
 * paging and caching chr_log_info rows. It also covers the common PageList helper, the BuyItem
 * procedure wrapper and saving and loading the site config. The account tests give their rows
 * distinct propids or a distinct WebKey, so filters and counts see only that test's rows.
 * NewAccount builds the record that they all insert.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The library's jobs through BLL, as a caller uses it, against the SQL Server stand-in.</summary>
    public class LibraryTests
    {
        /// <summary>
        /// xUnit builds a new LibraryTests for each test, so each test gets its own BLL instance.
        /// </summary>
        readonly BLL.chr_log_info accounts = new BLL.chr_log_info();

        static Model.chr_log_info NewAccount(int propid, string login, string webKey = "", int webGold = 0)
        {
            // The fixed timestamp has nonzero seconds so id_regdate can be compared exactly.
            // total_game_time and WebBank are above the int range, which checks that 64-bit values
            // round-trip.
            var now = new DateTime(2026, 12, 1, 10, 30, 15);
            return new Model.chr_log_info
            {
                propid = propid, id_loginid = login, id_passwd = "0cbbade6bbb79b86", id_regdate = now, id_eday = now.AddYears(1),
                game_in_date = now, game_out_date = now, total_game_time = 5000000000L, n_billtype = "", WebCommendID = "",
                WebRegIP = "127.0.0.1", WebSex = "", WebEmail = "", WebKey = webKey, WebGold = webGold, WebBank = 123456789012L,
            };
        }

        [Fact]
        public void AccountRecordIsAddedReadUpdatedAndDeleted()
        {
            // Add returns the new id_idx, which GetModel, Exists(int) and Delete(int) take; the
            // propid and login pair is the other way to find a row.
            int id = accounts.Add(NewAccount(999999, "record"));
            var model = accounts.GetModel(id);
            Assert.Equal(new object[] { id, 999999, "record", new DateTime(2026, 12, 1, 10, 30, 15), 5000000000L, 123456789012L },
                new object[] { model.id_idx, model.propid, model.id_loginid, model.id_regdate, model.total_game_time, model.WebBank });
            Assert.True(accounts.Exists(999999, "record"));
            Assert.False(accounts.Exists(999999, "other"));
            Assert.True(accounts.Exists(id));
            Assert.Equal(999999, accounts.AccountID("record"));
            // An unknown login gives 0, not an exception.
            Assert.Equal(0, accounts.AccountID("nobody"));
            // This expects the largest propid, so it holds only while no other row has one above
            // 999999.
            Assert.Equal(999999, accounts.GetMaxId());

            model.WebGold = 50;
            Assert.True(accounts.Update(model));
            // UpdateField takes a propid and raw SQL assignment text.
            accounts.UpdateField(999999, "WebLevel=7");
            Assert.Equal(new[] { 50, 7 }, new[] { accounts.GetModel(id).WebGold, accounts.GetModel(id).WebLevel });

            Assert.True(accounts.Delete(999999, "record"));
            Assert.Null(accounts.GetModel(id));
            // A second delete matches no row and returns false.
            Assert.False(accounts.Delete(999999, "record"));
        }

        [Fact]
        public void AccountsAreDeletedByIdAndByList()
        {
            int first = accounts.Add(NewAccount(3001, "del1")), second = accounts.Add(NewAccount(3002, "del2")), third = accounts.Add(NewAccount(3003, "del3"));
            Assert.True(accounts.Delete(first));
            Assert.False(accounts.Delete(first));
            // DeleteList takes the ids as one comma-separated string, for example "12,13".
            Assert.True(accounts.DeleteList(second + "," + third));
            Assert.Equal(0, accounts.GetRecordCount("propid between 3001 and 3003"));
        }

        [Fact]
        public void AccountListsAreFilteredOrderedAndPaged()
        {
            // Gold 20, 30 and 10 give propids 4020, 4030 and 4010 and logins list20, list30 and
            // list10, inserted in that order.
            foreach (int gold in new[] { 20, 30, 10 }) accounts.Add(NewAccount(4000 + gold, "list" + gold, "list", gold));

            Assert.Equal(3, accounts.GetList("WebKey='list'").Tables[0].Rows.Count);
            // The top 2 by gold descending are 30 and 20.
            Assert.Equal(new[] { "list30", "list20" }, Logins(accounts.GetList(2, "WebKey='list'", "WebGold desc").Tables[0]));
            // Ascending gold 10, 20, 30 at two rows per page splits into [10, 20] and [30], so
            // page 2 holds only list30, while count reports all 3 matches.
            Assert.Equal(new[] { "list30" }, Logins(accounts.GetList(2, 2, "WebKey='list'", "WebGold", out int count).Tables[0]));
            Assert.Equal(3, count);
            // Descending order is 30, 20, 10, and rows 2 through 3 of it are list20 and list10.
            Assert.Equal(new[] { "list20", "list10" }, Logins(accounts.GetListByPage("WebKey='list'", "WebGold desc", 2, 3).Tables[0]));
            // No order is given, and the expected sequence is the insertion order.
            Assert.Equal(new[] { 20, 30, 10 }, accounts.GetModelList("WebKey='list'").Select(m => m.WebGold));
            Assert.Equal(3, accounts.GetRecordCount("WebKey='list'"));
            // An empty condition counts every row.
            Assert.Equal(accounts.GetRecordCount(""), accounts.GetAllList().Tables[0].Rows.Count);
        }

        static string[] Logins(DataTable table) => table.Rows.Cast<DataRow>().Select(r => (string)r["id_loginid"]).ToArray();

        [Fact]
        public void CachedAccountRecordIsServedFromTheCache()
        {
            int id = accounts.Add(NewAccount(5001, "cached"));
            // The first call stores the model; later calls with the same id must hand back that
            // object even after the row changes.
            var cached = accounts.GetModelByCache(id);
            accounts.UpdateField(5001, "WebGold=99");
            Assert.Same(cached, accounts.GetModelByCache(id));
            Assert.Equal(0, accounts.GetModelByCache(id).WebGold);
            // GetModel goes to the database, so it sees the new value that the cache does not.
            Assert.Equal(99, accounts.GetModel(id).WebGold);
            Assert.Null(accounts.GetModelByCache(-1));
        }

        [Fact]
        public void PageListGivesOnePageAndTheCounts()
        {
            foreach (int gold in new[] { 2, 3, 1 }) accounts.Add(NewAccount(6000 + gold, "page" + gold, "page", gold));
            // Gold 3, 2, 1 sorted descending at two rows per page puts only page1 on page 2;
            // records is 3 and pages is ceil(3 / 2) = 2.
            var ds = new BLL.common().PageList("[MHCMember].[dbo].[chr_log_info]", "id_loginid,WebGold", "WebKey='page'", "id_idx", "WebGold desc", 1, 2, 2, out int records, out int pages);
            Assert.Equal(new[] { "page1" }, Logins(ds.Tables[0]));
            Assert.Equal(new[] { 3, 2 }, new[] { records, pages });
        }

        [Fact]
        public void BuyItemSendsAKnownItemToTheAccountsCharacterOnly()
        {
            Db.Character(70001, 7001, "buyer");
            Db.Query("insert into TB_ITEMLIST values(@p0,@p1)", 77, "item");
            var procedures = new BLL.procedure_common();
            // A user that does not own the character and an item missing from TB_ITEMLIST each get
            // their own refusal text; only the matching pair succeeds.
            Assert.Equal("角色不存在！", procedures.BuyItem(7002, 70001, 77, 0, 100));
            Assert.Equal("道具不存在！", procedures.BuyItem(7001, 70001, 78, 0, 100));
            Assert.Equal("发送成功！", procedures.BuyItem(7001, 70001, 77, 0, 100));
            var items = Db.Query("select ITEM_IDX, ITEM_DURABILITY from TB_ITEM where CHARACTER_IDX=@p0", 70001);
            // Exactly one TB_ITEM row results, with 100 stored as its durability.
            Assert.Equal(new object[] { 77, 100 }, items.Rows.Cast<DataRow>().Single().ItemArray);
        }

        [Fact]
        public void SiteConfigIsSavedThenLoadedAndCached()
        {
            var config = new BLL.siteconfig();
            config.saveConifg(new Model.siteconfig());
            // Saving writes test-site.config in the application's base directory.
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test-site.config")));
            var loaded = config.loadConfig();
            Assert.NotNull(loaded);
            // A second load returns the same instance, so the loaded config is cached.
            Assert.Same(loaded, config.loadConfig());
        }
    }
}
