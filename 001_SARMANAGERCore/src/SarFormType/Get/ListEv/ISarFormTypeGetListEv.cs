/*
 * Contract for a fetch behavior whose Run returns a list of SAR_FORM_TYPE rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarFormType.Get.ListEv
{
    interface ISarFormTypeGetListEv
    {
        List<SAR_FORM_TYPE> Run();
    }
}
