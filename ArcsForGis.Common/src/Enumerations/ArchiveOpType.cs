namespace ArcsForGis.Common.Enumerations
{
    /// <summary>
    /// Whether an Archive reads from its stream or writes to it.
    /// </summary>
    public enum ArchiveOpType
    {
        Load,
        Store
    }
}
