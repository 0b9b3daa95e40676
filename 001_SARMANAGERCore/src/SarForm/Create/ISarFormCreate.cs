/*
 * Contract returned by the create factory; Run performs the create and reports whether it
 * succeeded.
 */
namespace SAR.MANAGER.Core.SarForm.Create
{
    interface ISarFormCreate
    {
        bool Run();
    }
}
