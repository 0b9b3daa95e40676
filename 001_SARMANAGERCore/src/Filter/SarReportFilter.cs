/*
 * Adds nothing to the base conditions; only the inherited fields apply.
 */
namespace SAR.Filter
{
    public class SarReportFilter : FilterBase
    {
    }
}
