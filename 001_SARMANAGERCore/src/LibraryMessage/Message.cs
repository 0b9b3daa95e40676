namespace SAR.LibraryMessage
{
    /// <summary>
    /// Messages that MessageUtil records on the CommonParam.
    /// </summary>
    public class Message
    {
        public enum Enum
        {
            NOT_ISACTIVE,
            ExistsCodeWarning,
            HeThongKhongNhanDuocKetQua
        }
    }
}
