/*
 * Seeds and reads rows straight through SqlClient on the library's connection string, without
 * going through BLL, and Account and Character are thin inserts built on Query. Test
 * parallelization is switched off for the assembly, so tests that share these tables and fixed ids
 * run one after another.
 */
using System.Data;
using System.Data.SqlClient;
using DBUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Puts a test's own rows into the stand-in, and reads them back, through SqlClient.</summary>
    static class Db
    {
        public static DataTable Query(string sql, params object[] values)
        {
            using (var connection = new SqlConnection(PubConstant.ConnectionString))
            using (var command = new SqlCommand(sql, connection))
            {
                // Values bind by position, values[0] as @p0 and values[1] as @p1, so the SQL must
                // use those names.
                for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
                var table = new DataTable();
                // Fill opens and closes the connection itself; an insert returns no result set and
                // leaves the table empty.
                new SqlDataAdapter(command).Fill(table);
                return table;
            }
        }

        public static void Account(int propid, string login, string password)
        {
            byte[] hash = System.Security.Cryptography.MD5.Create().ComputeHash(System.Text.Encoding.UTF8.GetBytes(password));
            // Without its dashes the hex string has 32 digits, and Substring(8, 16) keeps digits 8
            // through 23, the middle sixteen.
            string md5 = System.BitConverter.ToString(hash).Replace("-", "").ToLower().Substring(8, 16);
            Query("insert into chr_log_info(propid,id_loginid,id_passwd) values(@p0,@p1,@p2)", propid, login, md5);
        }

        public static void Character(int characterIdx, int userIdx, string name, int standIndex = 0)
        {
            // There is no column list, so the values must follow the table's column order.
            Query("insert into TB_CHARACTER values(@p0,@p1,@p2,@p3)", characterIdx, userIdx, name, standIndex);
        }
    }
}
