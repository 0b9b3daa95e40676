/*
 * Contract for a behavior that returns a list of SAR_RETY_FOFI records.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarRetyFofi.Get.ListEv
{
    interface ISarRetyFofiGetListEv
    {
        List<SAR_RETY_FOFI> Run();
    }
}
