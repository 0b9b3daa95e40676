/*
 * Contract for a fetch behavior whose Run returns one V_SAR_FORM view row.
 */
namespace SAR.MANAGER.Core.SarForm.Get.V
{
    interface ISarFormGetV
    {
        SAR.EFMODEL.DataModels.V_SAR_FORM Run();
    }
}
