/*
 * Picks the view-list behavior for report templates from the runtime type of the request object.
 * Only an exact SarReportTemplateViewFilterQuery yields a behavior; any other type sets bug code
 * SA_TA_TUNG_00003 on param, logs the type and data, and returns null.
 */
using Inventec.Common.Logging;
using Inventec.Core;
using System;
using SAR.MANAGER.Base;
namespace SAR.MANAGER.Core.SarReportTemplate.Get.ListV
{
    class SarReportTemplateGetListVBehaviorFactory
    {
        internal static ISarReportTemplateGetListV MakeISarReportTemplateGetListV(CommonParam param, object data)
        {
            ISarReportTemplateGetListV result = null;
            try
            {
                // A plain SarReportTemplateFilterQuery fails here, since this path expects the
                // view filter type exactly.
                if (data.GetType() == typeof(SarReportTemplateViewFilterQuery))
                {
                    result = new SarReportTemplateGetListVBehaviorByViewFilterQuery(param, (SarReportTemplateViewFilterQuery)data);
                }

                // Sends the no-match case into the handler that records the bug code.
                if (result == null) throw new NullReferenceException();
            }
            catch (NullReferenceException ex)
            {
                BugUtil.SetBugCode(param, SAR.LibraryBug.Bug.Enum.SA_TA_TUNG_00003);
                Inventec.Common.Logging.LogSystem.Error("Factory khong khoi tao duoc doi tuong." + data.GetType().ToString() + Inventec.Common.Logging.LogUtil.TraceData(Inventec.Common.Logging.LogUtil.GetMemberName(() => data), data), ex);
                result = null;
            }
            catch (Exception ex)
            {
                LogSystem.Error(ex);
                result = null;
            }
            return result;
        }
    }
}
