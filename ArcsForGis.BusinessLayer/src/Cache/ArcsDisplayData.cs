using System;
using System.IO;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Serialization;

namespace ArcsForGis.BusinessLayer.Cache
{
    /// <summary>
    /// A list of displayable chart panels as kept in cache.lst and update.lst (an MFC archive of
    /// ArcsDisplayDataEntry records).
    /// </summary>
    public class ArcsDisplayData
    {
        public ArcsDisplayDataEntryList ArcsDisplayDataEntryList { get; private set; }

        public static ArcsDisplayData Fetch()
        {
            return new ArcsDisplayData();
        }

        private ArcsDisplayData()
        {
            ArcsDisplayDataEntryList = new ArcsDisplayDataEntryList();
        }

        /// <summary>
        /// Replaces the list with the one in the file; a missing file leaves it empty.
        /// </summary>
        public void Read(string fileName)
        {
            ArcsDisplayDataEntryList.Clear();
            if (File.Exists(fileName))
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    ArcsDisplayDataEntryList.Serialize(new MfcArchive(stream, ArchiveOpType.Load));
                }
            }
        }

        public void Write(string fileName)
        {
            using (FileStream stream = File.Create(fileName))
            {
                ArcsDisplayDataEntryList.Serialize(new MfcArchive(stream, ArchiveOpType.Store));
            }
        }

        /// <summary>
        /// Gives the entry of a chart panel, e.g. "1234-2-1"; null when there is none.
        /// </summary>
        public ArcsDisplayDataEntry GetEntryForChart(string chart)
        {
            return ArcsDisplayDataEntryList.Find(x => x.Chart == chart);
        }

        /// <summary>
        /// Removes the entries whose AdmPath starts with the given path, e.g. every panel of a chart for the
        /// chart's folder followed by its number.
        /// </summary>
        public void RemoveEntryForChart(string admPathPrefix, bool caseSensitive)
        {
            ArcsDisplayDataEntryList.RemoveAll(x => x.AdmPath.StartsWith(admPathPrefix, caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase));
        }
    }
}
