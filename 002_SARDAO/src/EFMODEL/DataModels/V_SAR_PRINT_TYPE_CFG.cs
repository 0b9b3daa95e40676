/*
 * Property bag for one V_SAR_PRINT_TYPE_CFG view row: the shared columns, a print type id, several
 * code, path and link strings, then the print type's code and name.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of view V_SAR_PRINT_TYPE_CFG: SAR_PRINT_TYPE_CFG with the names it joins.
    /// </summary>
    public class V_SAR_PRINT_TYPE_CFG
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
        /// Non-nullable, unlike the time and flag columns, so every row carries a print type id,
        /// which PRINT_TYPE_CODE and PRINT_TYPE_NAME below go with.
        /// </summary>
        public long PRINT_TYPE_ID { get; set; }
        public string APP_CODE { get; set; }
        public string BRANCH_CODE { get; set; }
        public string CONTROL_CODE { get; set; }
        public string CONTROL_PATH { get; set; }
        public string MODULE_LINK { get; set; }
        public string PRINT_TYPE_CODE { get; set; }
        public string PRINT_TYPE_NAME { get; set; }
    }
}
