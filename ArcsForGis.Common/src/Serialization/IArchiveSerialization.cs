namespace ArcsForGis.Common.Serialization
{
    /// <summary>
    /// An object that writes itself to, or reads itself from, an Archive.
    /// </summary>
    public interface IArchiveSerialization
    {
        void Serialize(Archive archive);
    }
}
