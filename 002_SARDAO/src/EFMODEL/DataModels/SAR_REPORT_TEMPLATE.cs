/*
 * Row shape of table SAR_REPORT_TEMPLATE. It carries a code, a name, a required REPORT_TYPE_ID, a
 * received extension, a tutorial and a template URL. BridgeDAO fills the shared audit and flag
 * columns by property name when it writes the row.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of table SAR_REPORT_TEMPLATE.
    /// </summary>
    public class SAR_REPORT_TEMPLATE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string REPORT_TEMPLATE_CODE { get; set; }
        public string REPORT_TEMPLATE_NAME { get; set; }
        /// <summary>
        /// Not nullable, so if it is left unset it is saved as 0.
        /// </summary>
        public long REPORT_TYPE_ID { get; set; }
        public string EXTENSION_RECEIVE { get; set; }
        public string TUTORIAL { get; set; }
        public string REPORT_TEMPLATE_URL { get; set; }
    }
}
