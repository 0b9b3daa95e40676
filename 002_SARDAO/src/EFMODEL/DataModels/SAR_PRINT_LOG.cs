/*
 * Row shape of table SAR_PRINT_LOG. It holds a print type's code and name as text, the login name,
 * IP, reason, content, print time and order. BridgeDAO fills the shared audit and flag columns by
 * property name when it writes the row.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of table SAR_PRINT_LOG.
    /// </summary>
    public class SAR_PRINT_LOG
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        /// <summary>
        /// Through BridgeDAO, this holds the 14-digit yyyyMMddHHmmss timestamp stored as a number.
        /// </summary>
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string PRINT_TYPE_CODE { get; set; }
        public string PRINT_TYPE_NAME { get; set; }
        public string LOGINNAME { get; set; }
        public string UNIQUE_CODE { get; set; }
        public string DATA_CONTENT { get; set; }
        public string IP { get; set; }
        public string PRINT_REASON { get; set; }
        public long? PRINT_TIME { get; set; }
        public long? NUM_ORDER { get; set; }
    }
}
