/*
 * Contract for a fetch behavior whose Run returns a list of V_SAR_FORM view rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarForm.Get.ListV
{
    interface ISarFormGetListV
    {
        List<V_SAR_FORM> Run();
    }
}
