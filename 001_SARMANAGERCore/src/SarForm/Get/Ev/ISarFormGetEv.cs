/*
 * Contract for a fetch behavior whose Run returns a single SAR_FORM entity.
 */
namespace SAR.MANAGER.Core.SarForm.Get.Ev
{
    interface ISarFormGetEv
    {
        SAR.EFMODEL.DataModels.SAR_FORM Run();
    }
}
