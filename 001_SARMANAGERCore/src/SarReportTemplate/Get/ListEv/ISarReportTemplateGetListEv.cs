/*
 * Contract for a behavior that returns a list of SAR_REPORT_TEMPLATE rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTemplate.Get.ListEv
{
    interface ISarReportTemplateGetListEv
    {
        List<SAR_REPORT_TEMPLATE> Run();
    }
}
