/*
 * Reads the connection string from appSettings on every access; a missing key yields null.
 */
using System.Configuration;
namespace DBUtility
{
    public class PubConstant
    {
        /// <summary>
        /// 数据库连接字符串 (appSettings 的 ConnectionString)
        /// </summary>
        public static string ConnectionString
        {
            get { return ConfigurationManager.AppSettings["ConnectionString"]; }
        }
    }
}
