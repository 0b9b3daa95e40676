/*
 * Adds only a keyword to the base conditions.
 */
namespace SAR.Filter
{
    public class SarReportTypeGroupFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
    }
}
