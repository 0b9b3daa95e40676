namespace SAR.Filter
{
    public class SarReportCalendarFilter : FilterBase
    {
        /// <summary>
        /// IS_DONE: calendars already run; NOT_YET: the others.
        /// </summary>
        public enum ExecuteEnum
        {
            IS_DONE,
            NOT_YET
        }

        public long? SCAN_TIME { get; set; }
        public ExecuteEnum? EXECUTE { get; set; }
    }
}
