/*
 * Picks the create behavior for SAR_FORM_DATA from the input's runtime type. A single
 * SAR_FORM_DATA entity becomes the entity-based create, and every other input yields null plus a
 * bug code on the shared param.
 */
using Inventec.Core;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarFormData.Create
{
    class SarFormDataCreateBehaviorFactory
    {
        internal static ISarFormDataCreate MakeISarFormDataCreate(CommonParam param, object data)
        {
            ISarFormDataCreate result = null;
            try
            {
                // A list of SAR_FORM_DATA does not match this exact-type check.
                if (data.GetType() == typeof(SAR.EFMODEL.DataModels.SAR_FORM_DATA))
                {
                    result = new SarFormDataCreateBehaviorEv(param, (SAR.EFMODEL.DataModels.SAR_FORM_DATA)data);
                }
                // Raising here sends unmatched input down the same logging and bug-code path as a
                // real null dereference.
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
