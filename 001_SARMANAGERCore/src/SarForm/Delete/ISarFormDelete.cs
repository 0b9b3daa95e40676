/*
 * Contract returned by the delete factory; Run deletes a form and reports whether it succeeded.
 */
namespace SAR.MANAGER.Core.SarForm.Delete
{
    interface ISarFormDelete
    {
        bool Run();
    }
}
