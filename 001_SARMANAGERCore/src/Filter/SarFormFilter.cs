/*
 * Adds a keyword and form type id conditions, either single or as a list.
 */
using System.Collections.Generic;

namespace SAR.Filter
{
    public class SarFormFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public long? FORM_TYPE_ID { get; set; }
        public List<long> FORM_TYPE_IDs { get; set; }
    }
}
