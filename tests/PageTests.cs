/*
 * Drives the deployed page over HTTP at the SiteUrl setting, after seeding accounts and characters
 * through Db. Open fetches the page and Post submits it back with its hidden fields, and both
 * store the response in page, so each Post and assertion works on the latest HTML. Tests check
 * which panel is rendered, the Label1 text, the listed characters and the rows left in
 * ActionTable, concurrency_info and event_info.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>The page in its host (nginx, fastcgi-mono-server4), driven over HTTP as a browser does.</summary>
    public class PageTests
    {
        readonly HttpClient http = new HttpClient();
        /// <summary>
        /// This holds the last response; Post reads the hidden fields from it, so Open must come
        /// before the first Post.
        /// </summary>
        string page;

        string Open()
        {
            return page = http.GetStringAsync(ConfigurationManager.AppSettings["SiteUrl"]).Result;
        }

        /// <summary>Posts the page back with its hidden fields, the given fields and the button.</summary>
        string Post(params string[] fields)
        {
            // The pattern needs the attributes in the order type, name, id, value, and it only
            // picks up names that begin with two underscores. Values are HTML-decoded because
            // FormUrlEncodedContent encodes them again.
            var form = Regex.Matches(page, "<input type=\"hidden\" name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
                .Cast<Match>().Select(m => new KeyValuePair<string, string>(m.Groups[1].Value, WebUtility.HtmlDecode(m.Groups[2].Value))).ToList();
            // The fields must come in name and value pairs.
            for (int i = 0; i < fields.Length; i += 2) form.Add(new KeyValuePair<string, string>(fields[i], fields[i + 1]));
            var response = http.PostAsync(ConfigurationManager.AppSettings["SiteUrl"], new FormUrlEncodedContent(form)).Result;
            return page = response.Content.ReadAsStringAsync().Result;
        }

        /// <summary>
        /// aaa and bbb are the login and password inputs, and the button is posted with its caption
        /// as its value.
        /// </summary>
        string LogIn(string login, string password) => Post("aaa", login, "bbb", password, "Button1", "登入");

        /// <summary>
        /// If there is no Label1 span, the failed match gives an empty string.
        /// </summary>
        static string Message(string html) => Regex.Match(html, "<span id=\"Label1\">(.*?)</span>").Groups[1].Value;

        /// <summary>
        /// This returns the text of every option, in page order.
        /// </summary>
        static string[] Characters(string html) => Regex.Matches(html, "<option[^>]*>([^<]*)</option>").Cast<Match>().Select(m => m.Groups[1].Value).ToArray();

        [Fact]
        public void OpeningShowsTheLoginPanelOnly()
        {
            Open();
            Assert.Contains("id=\"Panel1\"", page);
            Assert.DoesNotContain("id=\"Panel2\"", page);
            // A second GET is made only to read the charset from the response headers.
            var response = http.GetAsync(ConfigurationManager.AppSettings["SiteUrl"]).Result;
            Assert.Equal("utf-8", response.Content.Headers.ContentType.CharSet);
        }

        [Fact]
        public void LoginListsTheAccountsStandingCharacters()
        {
            // The account's propid doubles as the characters' user index; the character with stand
            // index 5 and the one owned by user 2002 must not be listed.
            Db.Account(2001, "lister", "pw2001");
            Db.Character(20012, 2001, "Knight");
            Db.Character(20011, 2001, "劍俠客");
            Db.Character(20013, 2001, "Deleted", 5);
            Db.Character(20021, 2002, "Other");
            Open();
            LogIn("lister", "pw2001");
            Assert.DoesNotContain("id=\"Panel1\"", page);
            Assert.Contains("id=\"Panel2\"", page);
            // 20012 was inserted first, yet 20011 is expected first.
            Assert.Equal(new[] { "劍俠客", "Knight" }, Characters(page));
        }

        [Fact]
        public void JoiningRecordsTheCharacterAndRefusesTheAccountAfter()
        {
            Db.Account(2101, "joiner", "pw2101");
            Db.Character(21011, 2101, "劍俠客");
            Open();
            LogIn("joiner", "pw2101");
            // The option's value is read from the HTML rather than built, so the test does not
            // depend on its format.
            string value = WebUtility.HtmlDecode(Regex.Match(page, "<option value=\"([^\"]*)\">劍俠客<").Groups[1].Value);
            string chooser = page;
            Post("DropDownList1", value, "Button2", "參加活動");
            Assert.Equal("參加活動成功！", Message(page));
            Assert.Contains("id=\"Panel1\"", page);
            // Restoring the character list page makes the second Post replay the same form, as a
            // repeated submit would.
            page = chooser;
            Post("DropDownList1", value, "Button2", "參加活動");
            Assert.Equal("該帳戶已經參加過活動！無法再次參加！", Message(page));
            // Single requires exactly one ActionTable row after both submits.
            var row = Db.Query("select PROPID, CHARACTER_IDX, CHARACTER_NAME from ActionTable where PROPID=@p0", 2101).Rows.Cast<DataRow>().Single();
            Assert.Equal(new object[] { 2101, 21011, "劍俠客" }, row.ItemArray);

            LogIn("joiner", "pw2101");
            Assert.Equal("該帳戶已經參加過活動！無法再次參加！", Message(page));
            Assert.DoesNotContain("id=\"Panel2\"", page);
        }

        [Fact]
        public void WrongPasswordIsRefusedAndTodaysConcurrencyFlagsAreCleared()
        {
            Db.Account(2201, "careful", "right");
            // Two flags of 1 are seeded, one dated now and one a day earlier.
            Db.Query("delete from concurrency_info; insert into concurrency_info values(1,@p0); insert into concurrency_info values(1,@p1)", DateTime.Now, DateTime.Now.AddDays(-1));
            Open();
            LogIn("careful", "wrong");
            Assert.Equal("<b>請核對帳戶密碼！</b>", Message(page));
            Assert.DoesNotContain("id=\"Panel2\"", page);
            // Ordered by time, the earlier flag stays 1 and today's becomes 0, giving {1, 0}.
            var flags = Db.Query("select flg from concurrency_info order by createtime").Rows.Cast<DataRow>().Select(r => r[0]);
            Assert.Equal(new object[] { 1, 0 }, flags);
        }

        [Fact]
        public void AccountWithoutStandingCharactersIsTold()
        {
            Db.Account(2301, "lonely", "pw2301");
            // The only character has stand index 5, so the account has none to list.
            Db.Character(23011, 2301, "Deleted", 5);
            Open();
            LogIn("lonely", "pw2301");
            Assert.Equal("<b>轉區成功，但帳戶無角色！</b>", Message(page));
            Assert.DoesNotContain("id=\"Panel2\"", page);
        }

        [Fact]
        public void DatabaseErrorIsLoggedAndReported()
        {
            Db.Account(2401, "unlucky", "pw2401");
            // This account has propid 0 and is checked at the end to still exist after the
            // failure.
            Db.Account(0, "bystander", "pw0");
            // With TB_CHARACTER renamed, the character lookup during login fails.
            Db.Query("alter table TB_CHARACTER rename to TB_CHARACTER_away");
            try
            {
                Open();
                LogIn("unlucky", "pw2401");
            }
            finally
            {
                // The name is restored even if the login throws, so later tests find the table.
                Db.Query("alter table TB_CHARACTER_away rename to TB_CHARACTER");
            }
            Assert.Equal("<b>轉區失敗，請再來一次！</b>", Message(page));
            var log = Db.Query("select info, ex from event_info where id_loginid=@p0", "unlucky").Rows.Cast<DataRow>().Single();
            Assert.Equal("未知錯誤", log[0]);
            // The logged exception text must name the missing table.
            Assert.Contains("TB_CHARACTER", (string)log[1]);
            Assert.Equal(1, Db.Query("select propid from chr_log_info where id_loginid=@p0", "bystander").Rows.Count);
        }
    }
}
