/*
 * Contract for a SAR_FORM update behavior; Run reports success as a bool.
 */
namespace SAR.MANAGER.Core.SarForm.Update
{
    interface ISarFormUpdate
    {
        bool Run();
    }
}
