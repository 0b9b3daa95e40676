namespace SAR.EFMODEL.DataModels
{
    /// <summary>
    /// Row of view V_SAR_RETY_FOFI: the columns of SAR_RETY_FOFI as they are, with nothing joined.
    /// </summary>
    public class V_SAR_RETY_FOFI
    {
        public long ID { get; set; }
        public long? CREATE_TIME { get; set; }
        public long? MODIFY_TIME { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public short? IS_ACTIVE { get; set; }
        public short? IS_DELETE { get; set; }
        public long REPORT_TYPE_ID { get; set; }
        public long FORM_FIELD_ID { get; set; }
    }
}
