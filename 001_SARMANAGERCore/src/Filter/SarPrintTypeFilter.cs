/*
 * Adds a keyword, a code, a file pattern and an exact EMR document type code.
 */
namespace SAR.Filter
{
    public class SarPrintTypeFilter : FilterBase
    {
        public string KEY_WORD { get; set; }
        public string PRINT_TYPE_CODE { get; set; }
        public string FILE_PATTERN { get; set; }
        public string EMR_DOCUMENT_TYPE_CODE__EXACT { get; set; }
    }
}
