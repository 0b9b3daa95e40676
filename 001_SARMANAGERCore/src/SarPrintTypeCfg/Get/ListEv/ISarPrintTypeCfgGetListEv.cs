/*
 * Contract for a behavior that returns a list of SAR_PRINT_TYPE_CFG rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrintTypeCfg.Get.ListEv
{
    interface ISarPrintTypeCfgGetListEv
    {
        List<SAR_PRINT_TYPE_CFG> Run();
    }
}
