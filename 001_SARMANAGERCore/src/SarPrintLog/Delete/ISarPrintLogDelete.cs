/*
 * Contract for a SAR_PRINT_LOG delete behavior; Run reports success as a bool.
 */
namespace SAR.MANAGER.Core.SarPrintLog.Delete
{
    interface ISarPrintLogDelete
    {
        bool Run();
    }
}
