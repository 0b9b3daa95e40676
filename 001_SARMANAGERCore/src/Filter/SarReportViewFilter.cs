using System.Collections.Generic;

namespace SAR.Filter
{
    public class SarReportViewFilter : FilterBase
    {
        /// <summary>
        /// OWN: reports the user created; PUBLIC: public or shared with the user; ALL: no narrowing by mode.
        /// </summary>
        public enum FilterModeEnum
        {
            OWN,
            PUBLIC,
            ALL
        }

        public string KEY_WORD { get; set; }
        public bool? IS_EXCLUDE_FILTER_BY_LOGINNAME { get; set; }
        public short? IS_REFERENCE_TESTING { get; set; }
        public long? REPORT_STT_ID { get; set; }
        public List<long> REPORT_STT_IDs { get; set; }
        public FilterModeEnum? FilterMode { get; set; }
    }
}
