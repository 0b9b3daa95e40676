// Stand-in for the sign-in service's token manager: the signed-in user is the login name that the
// host program's setting "LoginName" (appSettings) gives when the program starts, empty when none is set.
using System.Configuration;

namespace Inventec.Token.ResourceSystem
{
    public static class ResourceTokenManager
    {
        private static string loginName = ConfigurationManager.AppSettings["LoginName"] ?? "";

        public static string GetLoginName()
        {
            return loginName;
        }
    }
}
