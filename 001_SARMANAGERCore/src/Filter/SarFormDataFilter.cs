/*
 * Adds a keyword and form id conditions, either single or as a list.
 */
using System.Collections.Generic;

namespace SAR.Filter
{
    public class SarFormDataFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public long? FORM_ID { get; set; }
        public List<long> FORM_IDs { get; set; }
    }
}
