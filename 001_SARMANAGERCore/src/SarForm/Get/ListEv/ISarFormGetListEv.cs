/*
 * Contract for a fetch behavior whose Run returns a list of SAR_FORM rows.
 */
using SAR.EFMODEL.DataModels;
using System.Collections.Generic;

namespace SAR.MANAGER.Core.SarForm.Get.ListEv
{
    interface ISarFormGetListEv
    {
        List<SAR_FORM> Run();
    }
}
