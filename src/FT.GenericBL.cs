/*
 * Reads one appSettings value and gives the address of the client that sent a page request.
 */
using System.Configuration;
using System.Web.UI;

namespace FT.GenericBL
{
    public static class ConfigManager
    {
        public static string TERMS_AND_CONDITION_CHECK
        {
            // Null when web.config has no such key.
            get { return ConfigurationManager.AppSettings["TERMS_AND_CONDITION_CHECK"]; }
        }
    }

    public static class CommonMethods
    {
        public static string GetClientIpAddress(Page page)
        {
            return page.Request.UserHostAddress;
        }
    }
}
