/*
 * Contract for a fetch behavior whose Run returns one SAR_PRINT_LOG record.
 */
namespace SAR.MANAGER.Core.SarPrintLog.Get.Ev
{
    interface ISarPrintLogGetEv
    {
        SAR.EFMODEL.DataModels.SAR_PRINT_LOG Run();
    }
}
