using System;
using System.Configuration;
namespace Common
{
    /// <summary>
    /// 配置文件 appSettings 读取
    /// </summary>
    public class ConfigHelper
    {
        /// <summary>
        /// 得到 appSettings 中的整数配置
        /// </summary>
        public static int GetConfigInt(string key)
        {
            return Convert.ToInt32(ConfigurationManager.AppSettings[key]);
        }
    }
}
