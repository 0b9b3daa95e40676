/*
 * Plain property bag for one SAR_REPORT_TYPE_GROUP row, with the same ID, nullable time and flag
 * columns and group code as the other models here, followed by the group's own code and name.
 */
namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of table SAR_REPORT_TYPE_GROUP.
    /// </summary>
    public class SAR_REPORT_TYPE_GROUP
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public string REPORT_TYPE_GROUP_CODE { get; set; }
        public string REPORT_TYPE_GROUP_NAME { get; set; }
    }
}
