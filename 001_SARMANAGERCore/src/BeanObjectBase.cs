using Inventec.Core;

namespace SAR.MANAGER.Core
{
    /// <summary>
    /// Base of the behaviours: the CommonParam of the call, on which they record its outcome.
    /// </summary>
    abstract class BeanObjectBase
    {
        protected CommonParam param;

        protected BeanObjectBase(CommonParam param)
        {
            this.param = param;
        }

        protected bool IsNotNull(object data)
        {
            return data != null;
        }
    }
}
