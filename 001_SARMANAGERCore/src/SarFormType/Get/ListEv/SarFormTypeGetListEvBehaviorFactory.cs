/*
 * Selects the SAR_FORM_TYPE list fetch behavior from the input's runtime type. Only a
 * SarFormTypeFilterQuery works; any other input returns null after a bug code is recorded.
 */
using Inventec.Core;
using SAR.LibraryBug;
using SAR.MANAGER.Base;
using System;

namespace SAR.MANAGER.Core.SarFormType.Get.ListEv
{
    class SarFormTypeGetListEvBehaviorFactory
    {
        internal static ISarFormTypeGetListEv MakeISarFormTypeGetListEv(CommonParam param, object data)
        {
            ISarFormTypeGetListEv result = null;
            try
            {
                // This is an exact type match, so a derived filter class or a plain long goes to
                // the error path.
                if (data.GetType() == typeof(SarFormTypeFilterQuery))
                {
                    result = new SarFormTypeGetListEvBehaviorByFilterQuery(param, (SarFormTypeFilterQuery)data);
                }
                // Throwing routes unmatched input into the handler that sets SAR_DAO_OFFLINE and
                // logs the input.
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
