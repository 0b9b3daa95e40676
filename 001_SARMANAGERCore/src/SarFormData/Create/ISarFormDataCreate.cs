/*
 * Contract for a SAR_FORM_DATA create behavior; Run reports success as a bool.
 */
namespace SAR.MANAGER.Core.SarFormData.Create
{
    interface ISarFormDataCreate
    {
        bool Run();
    }
}
