/*
 * Loads and saves a Model.siteconfig object to a file through SerializationHelper.
 */
using System.Data.SqlClient;
using Common;

namespace DAL
{
	/// <summary>
	/// 数据访问类:siteconfig
	/// </summary>
	public class siteconfig
	{
        private static object lockHelper = new object();
        public Model.siteconfig loadConfig(string configFilePath)
        {
            return (Model.siteconfig)Common.SerializationHelper.Load(typeof(Model.siteconfig), configFilePath);
        }

        public Model.siteconfig saveConifg(Model.siteconfig model, string configFilePath)
        {
            // One static lock shared by all instances keeps saves from writing the file at once;
            // loading takes no lock.
            lock (lockHelper)
            {
                SerializationHelper.Save(model, configFilePath);
            }
            return model;
        }
	}
}
