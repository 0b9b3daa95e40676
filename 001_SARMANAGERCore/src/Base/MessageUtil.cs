/*
 * Records a message on a CommonParam by adding the enum member's name to Messages.
 */
using Inventec.Core;
using SAR.LibraryMessage;

namespace SAR.MANAGER.Base
{
    public static class MessageUtil
    {
        public static void SetMessage(CommonParam param, Message.Enum message)
        {
            param.Messages.Add(message.ToString());
        }
    }
}
