/*
 * Only the base conditions apply; this class adds no fields.
 */
namespace SAR.Filter
{
    public class SarReportTypeFilter : FilterBase
    {
    }
}
