/*
 * Adds the same fields as SarUserReportTypeFilter: a keyword, a login name and a report type id.
 */
namespace SAR.Filter
{
    public class SarUserReportTypeViewFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public string LOGINNAME { get; set; }
        public long? REPORT_TYPE_ID { get; set; }
    }
}
