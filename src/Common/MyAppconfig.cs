using System.Configuration;

namespace Stone.Common
{
    public class MyAppconfig
    {
        /// <summary>
        /// 读取 App.config 的 appSettings
        /// </summary>
        public static string ReadValue(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
