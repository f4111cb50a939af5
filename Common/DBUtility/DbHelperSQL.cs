/*
 * Runs SQL text and stored procedures against SQL Server, opening a fresh connection for each call
 * and closing it when the call returns. Every public method goes through BuildCommand, which opens
 * the connection and attaches the caller's parameters. GetMaxID and Exists are built on GetSingle
 * and read its one value. No state is kept between calls, so the connection string is passed in
 * each time.
 */
using System;
using System.Data;
using System.Data.SqlClient;
namespace DBUtility
{
    /// <summary>
    /// SQL Server 数据访问帮助类, 每个方法的第一个参数为连接字符串
    /// </summary>
    public abstract class DbHelperSQL
    {
        /// <summary>
        /// 得到字段的最大值, 无记录时为 0
        /// </summary>
        public static int GetMaxID(string connectionString, string FieldName, string TableName)
        {
            // Field and table names are joined into the text as given, because SQL parameters
            // carry only values. On an empty table max() is NULL, which GetSingle returns as null
            // and this method as 0.
            object obj = GetSingle(connectionString, "select max(" + FieldName + ") from " + TableName);
            return obj == null ? 0 : Convert.ToInt32(obj);
        }

        /// <summary>
        /// 计数查询的结果是否不为 0
        /// </summary>
        public static bool Exists(string connectionString, string strSql, params SqlParameter[] cmdParms)
        {
            object obj = GetSingle(connectionString, strSql, cmdParms);
            // A count of 3 gives true, while 0 or NULL gives false; a first value that is not
            // numeric makes Convert.ToInt32 throw.
            return obj != null && Convert.ToInt32(obj) != 0;
        }

        /// <summary>
        /// 执行语句, 返回影响的记录数
        /// </summary>
        public static int ExecuteSql(string connectionString, string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, SQLString, CommandType.Text, cmdParms))
            {
                return cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行查询, 返回第一行第一列 (无记录或为 NULL 时返回 null)
        /// </summary>
        public static object GetSingle(string connectionString, string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, SQLString, CommandType.Text, cmdParms))
            {
                object obj = cmd.ExecuteScalar();
                // DBNull is folded into null so callers test one value for both "no row" and "NULL
                // cell".
                return (obj == null || obj == DBNull.Value) ? null : obj;
            }
        }

        /// <summary>
        /// 执行查询, 返回 DataSet
        /// </summary>
        public static DataSet Query(string connectionString, string SQLString, params SqlParameter[] cmdParms)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, SQLString, CommandType.Text, cmdParms))
            {
                DataSet ds = new DataSet();
                // The first result set becomes the table named ds; any further result sets become
                // ds1, ds2 and so on.
                new SqlDataAdapter(cmd).Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 执行存储过程, 结果集放入名为 tableName 的表, 输出参数随之填入
        /// </summary>
        public static DataSet RunProcedure(string connectionString, string storedProcName, IDataParameter[] parameters, string tableName)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
            {
                DataSet ds = new DataSet();
                new SqlDataAdapter(cmd).Fill(ds, tableName);
                return ds;
            }
        }

        /// <summary>
        /// 执行存储过程, 返回其返回值, rowsAffected 为影响的记录数
        /// </summary>
        public static int RunProcedure(string connectionString, string storedProcName, IDataParameter[] parameters, out int rowsAffected)
        {
            using (SqlConnection connection = new SqlConnection(connectionString))
            using (SqlCommand cmd = BuildCommand(connection, storedProcName, CommandType.StoredProcedure, parameters))
            {
                // The return-value parameter is added after the caller's parameters;
                // ParameterDirection.ReturnValue, not the name, binds it to the procedure's return
                // status.
                SqlParameter returnValue = cmd.Parameters.Add("ReturnValue", SqlDbType.Int);
                returnValue.Direction = ParameterDirection.ReturnValue;
                rowsAffected = cmd.ExecuteNonQuery();
                return (int)returnValue.Value;
            }
        }

        private static SqlCommand BuildCommand(SqlConnection connection, string cmdText, CommandType cmdType, IDataParameter[] cmdParms)
        {
            connection.Open();
            SqlCommand cmd = new SqlCommand(cmdText, connection);
            cmd.CommandType = cmdType;
            // A null array throws here, while the params overloads get an empty array when no
            // parameters are given. A SqlParameter can sit in only one SqlParameterCollection, and
            // disposing the command does not remove it, so an instance passed once cannot be
            // passed to a later call.
            foreach (IDataParameter parameter in cmdParms)
            {
                cmd.Parameters.Add(parameter);
            }
            return cmd;
        }
    }
}
