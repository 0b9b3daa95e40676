namespace SAR.DAO.Base
{
    /// <summary>
    /// Base of the search objects: the order of the result and whether soft-deleted rows are kept.
    /// </summary>
    public class StagingObjectBase
    {
        public const short IS_TRUE = 1;

        public bool IsIncludeDeleted { get; set; }
        public string OrderField { get; set; }
        public string OrderDirection { get; set; }
    }
}
