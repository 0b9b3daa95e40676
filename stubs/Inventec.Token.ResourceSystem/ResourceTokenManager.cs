// Stand-in for the sign-in service's token manager: the signed-in user is the login name that the
// host program's setting "LoginName" (appSettings) gives, empty when none is set.
using System.Configuration;

namespace Inventec.Token.ResourceSystem
{
    public static class ResourceTokenManager
    {
        public static string GetLoginName()
        {
            return ConfigurationManager.AppSettings["LoginName"] ?? "";
        }
    }
}
