/*
 * Contract for a SAR_PRINT_LOG create behavior; Run reports success as a bool.
 */
namespace SAR.MANAGER.Core.SarPrintLog.Create
{
    interface ISarPrintLogCreate
    {
        bool Run();
    }
}
