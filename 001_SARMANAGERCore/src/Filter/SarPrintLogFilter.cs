/*
 * Only the inherited base conditions apply; it adds none of its own.
 */
namespace SAR.Filter
{
    public class SarPrintLogFilter : FilterBase
    {
    }
}
