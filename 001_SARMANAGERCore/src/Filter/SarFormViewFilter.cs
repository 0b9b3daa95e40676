/*
 * Adds a keyword, form type ids either single or as a list, and an exact form type code.
 */
using System.Collections.Generic;

namespace SAR.Filter
{
    public class SarFormViewFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public long? FORM_TYPE_ID { get; set; }
        public List<long> FORM_TYPE_IDs { get; set; }
        public string FORM_TYPE_CODE__EXACT { get; set; }
    }
}
