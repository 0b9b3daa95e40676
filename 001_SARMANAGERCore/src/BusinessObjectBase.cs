using Inventec.Core;

namespace SAR.MANAGER.Core
{
    /// <summary>
    /// Base of the BOs: each BO holds one CommonParam, which the caller reads after a call.
    /// </summary>
    abstract class BusinessObjectBase
    {
        internal CommonParam param;

        protected BusinessObjectBase()
        {
            this.param = new CommonParam();
        }
    }
}
