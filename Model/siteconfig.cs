using System;
namespace Model
{
    /// <summary>
    /// 网站配置的实体类 (以 XML 序列化保存于 Configpath 指定的文件)
    /// </summary>
    [Serializable]
    public class siteconfig
    {
        public siteconfig()
        { }
    }
}
