/*
 * Row shape of table SAR_REPORT. Its status ID is required, while its template and type IDs may be
 * null. It also has public and reference-testing flags and a JSON_READER text. BridgeDAO fills the
 * shared audit and flag columns by property name.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of table SAR_REPORT.
    /// </summary>
    public class SAR_REPORT
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        /// <summary>
        /// BridgeDAO's Delete sets this to 1 and keeps the row, while Truncate removes the row.
        /// </summary>
        public short? IS_DELETE { get; set; }
        public string REPORT_CODE { get; set; }
        public string REPORT_NAME { get; set; }
        /// <summary>
        /// Not nullable, unlike the template and type IDs below, so if it is left unset it is saved
        /// as 0.
        /// </summary>
        public long REPORT_STT_ID { get; set; }
        public long? REPORT_TEMPLATE_ID { get; set; }
        public long? REPORT_TYPE_ID { get; set; }
        public short? IS_PUBLIC { get; set; }
        public string JSON_READER { get; set; }
        public short? IS_REFERENCE_TESTING { get; set; }
    }
}
