/*
 * Contract for a fetch behavior whose Run returns a list of SAR_PRINT_TYPE rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarPrintType.Get.ListEv
{
    interface ISarPrintTypeGetListEv
    {
        List<SAR_PRINT_TYPE> Run();
    }
}
