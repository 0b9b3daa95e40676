/*
 * Adds a keyword and an exact form type code to the base conditions.
 */
namespace SAR.Filter
{
    public class SarFormTypeFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public string FORM_TYPE_CODE__EXACT { get; set; }
    }
}
