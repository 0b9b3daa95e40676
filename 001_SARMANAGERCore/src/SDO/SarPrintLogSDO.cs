/*
 * Plain settable fields with no logic. The string fields default to null, and PrintTime and
 * NumOrder are nullable, so a caller may leave any of them unset.
 */
namespace SAR.SDO
{
    /// <summary>
    /// One print to record in the print log.
    /// </summary>
    public class SarPrintLogSDO
    {
        public string PrintTypeCode { get; set; }
        public string PrintTypeName { get; set; }
        public string LogginName { get; set; }
        public string UniqueCode { get; set; }
        public string DataContent { get; set; }
        public string Ip { get; set; }
        public string PrintReason { get; set; }
        public long? PrintTime { get; set; }
        public long? NumOrder { get; set; }
    }
}
