/*
 * Row shape of table SAR_FORM_TYPE: a code and a name, plus the shared audit and flag columns that
 * BridgeDAO fills by property name.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of table SAR_FORM_TYPE.
    /// </summary>
    public class SAR_FORM_TYPE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        /// <summary>
        /// SAR_FORM.FORM_TYPE_ID holds a value of this table's ID.
        /// </summary>
        public string FORM_TYPE_CODE { get; set; }
        public string FORM_TYPE_NAME { get; set; }
    }
}
