/*
 * Chooses the create behaviour from data's exact runtime type. A SAR_FORM gets the single-form
 * behaviour and a SarFormCreateOrUpdateSDO gets the form-with-rows one, and both share the
 * caller's CommonParam. Subclasses don't match, because the types are compared with ==. data must
 * not be null.
 */
using Inventec.Core;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarForm.Create
{
    class SarFormCreateBehaviorFactory
    {
        internal static ISarFormCreate MakeISarFormCreate(CommonParam param, object data)
        {
            ISarFormCreate result = null;
            try
            {
                if (data.GetType() == typeof(SAR.EFMODEL.DataModels.SAR_FORM))
                {
                    result = new SarFormCreateBehaviorEv(param, (SAR.EFMODEL.DataModels.SAR_FORM)data);
                }
                else if (data.GetType() == typeof(SAR.SDO.SarFormCreateOrUpdateSDO))
                {
                    result = new SarFormCreateOrUpdateBehaviorSDO(param, (SAR.SDO.SarFormCreateOrUpdateSDO)data);
                }
                // Throwing here sends the no-match case to the handler that records
                // SAR_DAO_OFFLINE and logs the type with a trace of data. Other exceptions are
                // only logged and return null.
                if (result == null)
                    throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, Bug.Enum.SAR_DAO_OFFLINE);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + data.GetType().ToString() + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => data), data), ex);
                result = null;
            }
            catch (Exception ex)
            {
                Inventec.Common.Logging.LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
