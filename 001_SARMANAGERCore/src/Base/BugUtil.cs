/*
 * Records a bug code on a CommonParam by adding the enum member's name to BugCodes.
 */
using Inventec.Core;
using SAR.LibraryBug;

namespace SAR.MANAGER.Base
{
    public static class BugUtil
    {
        public static void SetBugCode(CommonParam param, Bug.Enum bugCode)
        {
            param.BugCodes.Add(bugCode.ToString());
        }
    }
}
