/*
 * Adds a keyword and a report type id to the base conditions.
 */
namespace SAR.Filter
{
    public class SarReportTemplateFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public long? REPORT_TYPE_ID { get; set; }
    }
}
