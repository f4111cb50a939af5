/*
 * Turns the path stored under an appSettings key into a physical path.
 */
using System;
using System.Configuration;
using System.IO;
using System.Web;
namespace Common
{
    public class Utils
    {
        /// <summary>
        /// 得到 appSettings 中 key 指定文件的物理路径: 网站内相对网站根目录, 网站外相对程序目录
        /// </summary>
        public static string GetXmlMapPath(string key)
        {
            string path = ConfigurationManager.AppSettings[key];
            if (HttpContext.Current != null)
            {
                return HttpContext.Current.Server.MapPath(path);
            }
            // Leading ~ and / are stripped because Path.Combine drops the base for a rooted path,
            // so "~/a.xml" ends up under BaseDirectory.
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/'));
        }
    }
}
