/*
 * Contract for a behavior that reads one SAR_RETY_FOFI record.
 */
using SAR.EFMODEL.DataModels;

namespace SAR.MANAGER.Core.SarRetyFofi.Get.Ev
{
    interface ISarRetyFofiGetEv
    {
        SAR_RETY_FOFI Run();
    }
}
