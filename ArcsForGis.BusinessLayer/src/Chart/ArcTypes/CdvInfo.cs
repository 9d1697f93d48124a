using System;
using System.Linq;
using System.Globalization;
using ArcsForGis.Common;

using System.Windows.Forms;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes
{
    /// <summary>
    /// Storage class for the CD-Volume-Identification Record - a .CDV file.
    /// </summary>
    public class CdvInfo
    {
        /// <summary>
        /// Matched case-insensitively against the trimmed format field; any other text yields
        /// FormatType.Unknown.
        /// </summary>
        private const string _hcrfA = "HCRF_A";
        private const string _hcrfB = "HCRF_B";
        private const string _hcrfZ = "HCRF_Z";

        public bool IsRead { get; private set; }
        public string Country { get; private set; }
        public string CdNumber { get; private set; }
        public DateTime PublicationDate { get; private set; }
        public FormatType Format { get; private set; }
        public double FormatVersion { get; private set; }
        public string CopyrightStatement { get; private set; }

        /// <summary>
        /// Generates a new CDV information setting from the given byte data array.
        /// </summary>
        /// <returns>New instance of class CdvInformation, read from given array.</returns>
        internal static CdvInfo Create(byte[] b, long fileSize)
        {
            CdvInfo info = new CdvInfo();
            info.Read(b, fileSize);
            return info;
        }

        private CdvInfo()
        {

        }

        private void Read(byte[] b, long fileSize)
        {
            // Reset first so that an exception anywhere below leaves IsRead false.
            IsRead = false;
            try
            {
                Country = b.ConvertToAsciiString(0, 2).Trim();
                CdNumber = b.ConvertToAsciiString(2, 10).Trim();
                PublicationDate = HcrfFormatFunctions.ConvertToDateTime(b, 12);
                string format = b.ConvertToAsciiString(20, 10).Trim();
                if (string.Compare(format, _hcrfA, true) == 0)
                    Format = FormatType.HCRF_A;
                else if (string.Compare(format, _hcrfB, true) == 0)
                    Format = FormatType.HCRF_B;
                else if (string.Compare(format, _hcrfZ, true) == 0)
                    Format = FormatType.HCRF_Z;
                else
                    Format = FormatType.Unknown;
                string fVers = b.ConvertToAsciiString(30, 5).Trim();
                // Parsed with the invariant culture's number format.
                if (fVers.Length > 0)
                    FormatVersion = Convert.ToDouble(fVers, CultureInfo.InvariantCulture);

                long l = fileSize - 38L;
                if (l > int.MaxValue)
                    throw new ArgumentOutOfRangeException();
                int i = (int)l;
                CopyrightStatement = b.ConvertToAsciiString(35, i).Trim();

                bool eor = false;
                if (i >= 0)
                {
                    int index = 35 + i;
                    // HINT: Copyright statement can be empty
                    eor = HcrfFormatFunctions.IsEndOfRecord(b, index);
                }
                // A missing field, an unrecognised format, an empty version or a missing
                // end-of-record marker marks the record as not read.
                bool notIsRead = CdNumber.Length == 0 ||
                    Country.Length == 0 ||
                    PublicationDate == DateTime.MinValue ||
                    Format == FormatType.Unknown ||
                    fVers.Length == 0 ||
                    !eor;

                IsRead = !notIsRead;
            }
            catch(Exception ex)
            {
                // The instance is still returned to the caller, with IsRead false.
                MessageBox.Show(ex.Message);
            }
        }
    }
}
