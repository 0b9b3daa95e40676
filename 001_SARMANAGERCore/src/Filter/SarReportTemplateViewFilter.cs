/*
 * Adds a keyword, template and report type codes, and a report type id.
 */
namespace SAR.Filter
{
    public class SarReportTemplateViewFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public string REPORT_TEMPLATE_CODE { get; set; }
        public string REPORT_TYPE_CODE { get; set; }
        public long? REPORT_TYPE_ID { get; set; }
    }
}
