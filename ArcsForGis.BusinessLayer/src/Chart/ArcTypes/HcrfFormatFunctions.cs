using System;
using System.Globalization;
using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes {
	/// <summary>
	/// Utility class that facilitates HCRF chart reading.
	/// </summary>
	internal class HcrfFormatFunctions {
		/// <summary>
		/// Tests if the data is the id of an End Of Record.
		/// </summary>
		/// <param name="b">Buffer.</param>
		/// <param name="indexOffset">Index of the 0x0B location.</param>
		/// <returns><b>true</b> if EOR found; otherwise <b>false</b>.</returns>
		public static bool IsEndOfRecord(byte[] b, int indexOffset) {
			// Fewer than three bytes from the offset cannot hold the 0x0B 0x0D 0x0A terminator, so
			// this returns false instead of indexing past the end.
			if (b.Length - indexOffset < 3) {
				return false;
			}
			return b[indexOffset] == 0x0B && b[indexOffset+1] == 0x0D && b[indexOffset+2] == 0x0A;
		}

		/// <summary>
		/// Converts part of a byte array to a DateTime struct.
		/// </summary>
		/// <param name="b">Byte array</param>
		/// <param name="indexOffset">Index to the start of YYYYMMDD</param>
		/// <returns>A DateTime struct</returns>
		public static DateTime ConvertToDateTime(byte[] b, int indexOffset) {
			DateTime dt = DateTime.MinValue;
			// If the eight characters are not a valid yyyyMMdd date, TryParseExact leaves dt at
			// DateTime.MinValue, and that is what callers receive.
			DateTime.TryParseExact(b.ConvertToAsciiString(indexOffset,8),"yyyyMMdd", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out dt);
			return dt;
		}
	}
}
