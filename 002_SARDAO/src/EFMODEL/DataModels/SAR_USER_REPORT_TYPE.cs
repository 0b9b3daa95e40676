/*
 * Plain property bag for one SAR_USER_REPORT_TYPE row: the shared columns plus a LOGINNAME string
 * and a non-nullable REPORT_TYPE_ID, so each row pairs one login name with one report type id.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of table SAR_USER_REPORT_TYPE.
    /// </summary>
    public class SAR_USER_REPORT_TYPE
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string LOGINNAME { get; set; }
        public long REPORT_TYPE_ID { get; set; }
    }
}
