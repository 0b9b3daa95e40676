// Stand-in for the framework's Inventec.Core.CommonParam: the paging and the outcome of a call.
using System.Collections.Generic;

namespace Inventec.Core
{
    public class CommonParam
    {
        public bool HasException { get; set; }
        public int? Start { get; set; }
        public int? Limit { get; set; }
        public int? Count { get; set; }
        public List<string> BugCodes { get; private set; }
        public List<string> Messages { get; private set; }

        public CommonParam()
        {
            BugCodes = new List<string>();
            Messages = new List<string>();
        }
    }
}
