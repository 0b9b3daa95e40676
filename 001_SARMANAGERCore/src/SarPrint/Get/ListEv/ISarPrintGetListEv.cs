/*
 * Contract for a fetch behavior whose Run returns a list of SAR_PRINT rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrint.Get.ListEv
{
    interface ISarPrintGetListEv
    {
        List<SAR_PRINT> Run();
    }
}
