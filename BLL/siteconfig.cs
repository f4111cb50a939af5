/*
 * Loads the site configuration through a cache keyed cache_site_config, and saves changes straight
 * to the file at the Configpath path.
 */
using System.Web;
using System.Xml.Serialization;
using Common;
namespace BLL
{
	/// <summary>
	/// 数据访问类:siteconfig
	/// </summary>
	public class siteconfig
	{
		readonly DAL.siteconfig dal=new DAL.siteconfig();
		/// <summary>
        /// 得到数据
		/// </summary>
		public Model.siteconfig loadConfig()
		{
            Model.siteconfig configModel = new CacheHelper().Get<Model.siteconfig>("cache_site_config");//缓存文件名cache_site_config
            if (configModel == null)
            {
                // On a miss the model is read from the Configpath file, cached with that path as
                // third argument, then read back from the cache.
                new CacheHelper().Insert("cache_site_config", dal.loadConfig(Utils.GetXmlMapPath("Configpath")), Utils.GetXmlMapPath("Configpath"));//缓存网站配置文件
                configModel = new CacheHelper().Get<Model.siteconfig>("cache_site_config");
            }
			return configModel;
		}
        /// <summary>
        /// 保存网站配置
        /// </summary>
        public Model.siteconfig saveConifg(Model.siteconfig model)
        {
            // The cached copy is not touched here.
            return dal.saveConifg(model, Utils.GetXmlMapPath("Configpath"));
        }
	}
}
