/*
 * Contract for a behavior that returns a list of V_SAR_REPORT_TEMPLATE rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTemplate.Get.ListV
{
    interface ISarReportTemplateGetListV
    {
        List<V_SAR_REPORT_TEMPLATE> Run();
    }
}
