/*
 * Contract for a fetch behavior whose Run returns a list of SAR_FORM_DATA rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarFormData.Get.ListEv
{
    interface ISarFormDataGetListEv
    {
        List<SAR_FORM_DATA> Run();
    }
}
