/*
 * Lists the exact runtime types that template create and delete accept: one template, or a List of
 * them.
 */
using System;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarReportTemplate
{
    class TypeCollection
    {
        internal static readonly List<Type> SarReportTemplate = new List<Type>()
        {
            typeof(SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE),
            typeof(List<SAR.EFMODEL.DataModels.SAR_REPORT_TEMPLATE>)
        };
    }
}
