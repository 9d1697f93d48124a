using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
    // .NOT – File Layout for Export File Edition Notes Record

    /// <summary>
    /// Defines how edition information specific to an export file (e.g. rectangular exports) is displayed in the title
    /// by the ARCS Client.
    /// </summary>
    public class ArcsNotesInfo
    {
        public int X_West { get; private set; }
        public int Y_South { get; private set; }
        public int X_East { get; private set; }
        public int Y_North { get; private set; }
        public string NoteType { get; private set; }

        public int LocationOfNote { get; private set; }

        /// <summary>
        /// Returns null when the end-of-record marker is not found right after the 23 fixed bytes,
        /// so callers must check for null.
        /// </summary>
        public static ArcsNotesInfo FetchAndRead(byte[] buffer, int offset)
        {
            ArcsNotesInfo info = new ArcsNotesInfo();
            bool b = info.Read(buffer, offset);
            if (!b)
                info = null;
            return info;
        }

        private ArcsNotesInfo()
        {
        }

        private bool Read(byte[] b, int offset)
        {

            // Four 5-character coordinates sit at relative offsets 0, 5, 10 and 15, followed by
            // the 2-character note type at 20 and the 1-character location at 22.
            X_West = b.ConvertToInt(offset, 5);
            Y_South = b.ConvertToInt(offset + 5, 5);
            X_East = b.ConvertToInt(offset + 10, 5);
            Y_North = b.ConvertToInt(offset + 15, 5);

            NoteType = b.ConvertToAsciiString(offset + 20, 2);
            LocationOfNote = b.ConvertToInt(offset + 22, 1);

            bool f = HcrfFormatFunctions.IsEndOfRecord(b, offset + 23);

            return f;
        }
    }

}
