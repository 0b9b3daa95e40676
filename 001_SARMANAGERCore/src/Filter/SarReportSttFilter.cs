/*
 * Declares no fields of its own; only the base conditions apply.
 */
namespace SAR.Filter
{
    public class SarReportSttFilter : FilterBase
    {
    }
}
