namespace ArcsForGis.Common.Interfaces
{
    /// <summary>
    /// A record of an HCRF chart file that knows its length in bytes.
    /// </summary>
    public interface IHcrfRecordLength
    {
        int HcrfRecordLength { get; }
    }
}
