/*
 * Holds the search conditions that every filter class derives from. Each condition is nullable or
 * a reference, so a condition that is not set stays null. OrderProcessorBase turns ORDER_FIELD
 * into a property name of the searched type, falling back to ID. It turns ORDER_DIRECTION into
 * DESC or ASC, with ASC as the default.
 */
using System.Collections.Generic;

namespace SAR.Filter
{
    /// <summary>
    /// The conditions every filter offers; times are yyyyMMddHHmmss.
    /// </summary>
    public class FilterBase
    {
        public const long NEGATIVE_ID = -1;

        public long? ID { get; set; }
        public List<long> IDs { get; set; }
        public short? IS_ACTIVE { get; set; }
        public long? CREATE_TIME_FROM { get; set; }
        public long? CREATE_TIME_TO { get; set; }
        public long? MODIFY_TIME_FROM { get; set; }
        public long? MODIFY_TIME_TO { get; set; }
        public long? CREATE_TIME_FROM__GREATER { get; set; }
        public long? CREATE_TIME_TO__LESS { get; set; }
        public long? MODIFY_TIME_FROM__GREATER { get; set; }
        public long? MODIFY_TIME_TO__LESS { get; set; }
        public string CREATOR { get; set; }
        public string MODIFIER { get; set; }
        public string GROUP_CODE { get; set; }
        public string ORDER_FIELD { get; set; }
        public string ORDER_DIRECTION { get; set; }
    }
}
