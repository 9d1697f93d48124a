using System.Collections.Generic;
using System.Linq;
using System.IO;
using ArcsForGis.Common;
using ArcsForGis.BusinessLayer.Licensing;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes {
	/// <summary>
	/// Laced packet header. Encapsulates all chart information.
	/// </summary>
	public class PacketInfo {
		/// <summary>
		/// Pointer information.
		/// </summary>
		public PtrInfo PtrInfo { get; internal set; }

		/// <summary>
		/// Catalog information for all discrete symbols.
		/// </summary>
		public CatInfo CatInfo { get; internal set; }

		/// <summary>
		/// History Data Record information.
		/// </summary>
		public HdrInfo HdrInfo { get; private set; }

		/// <summary>
		/// Encapsulates permit and master information.
		/// </summary>
		public PermitInfo PermitInfo { get; internal set; }

		/// <summary>
		/// Hold layout information for this chart.
		/// </summary>
		public List<LayoutInfo> LayoutInfoList {
			get {
				// Created on first access, so callers always get a list, never null.
				if (_layoutInfoList == null) {
					_layoutInfoList = new List<LayoutInfo>();
				}
				return _layoutInfoList;
			}
		}

		/// <summary>
		/// Chart key bytes.
		/// </summary>
		public byte[] ChartKey { get; private set; }

		/// <summary>
		/// Reads in the packet header packet.
		/// </summary>
		/// <param name="ms">Payload stream.</param>
		internal static PacketInfo FetchAndReadPacketData(MemoryStream ms) {
			PacketInfo pi = new PacketInfo();
			// Reads from the stream's current position and moves it forward; a null result means
			// the PTR record was rejected.
			if(!pi.Read(ms)) {
				pi = null;
			}
			return pi;
		}
		
		/// <summary>
		/// Convenience method for internal use.
		/// </summary>
		/// <returns>A new PacketInfo object.</returns>
		internal static PacketInfo Fetch() {
			return new PacketInfo();
		}

		/// <summary>
		/// Default constructor. 
		/// </summary>
		private PacketInfo() {
			ChartKey = new byte[6];
		}



		List<LayoutInfo> _layoutInfoList = null;

		/// <summary>
		/// Reads into the MemoryStream class and decodes the PTR entry.
		/// See ARCS pg 5-76 for the data format. These 18 bytes contain
		/// the location and size of the CAT and HDR data.
		/// </summary>
		/// <param name="ms">Payload stream.</param>
		private bool Read(MemoryStream ms) {
			// The PTR record is 18 bytes, and bytes 15 to 17 must be the end-of-record terminator.
			byte[] buffer = new byte[18];
			ms.Read(buffer,0,18);
			PtrInfo = PtrInfo.FetchAndRead(buffer);
			// Both must hold; a parsed pointer without the terminator still fails.
			return (HcrfFormatFunctions.IsEndOfRecord(buffer, 15) && PtrInfo != null);
		}

		/// <summary>
		/// Reads the laced packet catalog entry and populates the CatInfo member object.
		/// See ARCS pg. 5-86 for data fields.
		/// </summary>
		/// <returns><b>true</b> if successful; otherwise <b>false</b>.</returns>
		internal bool ReadCatEntry(byte[] b, bool readAll) {
			// Needs a successful Read first, because PtrInfo gives the catalogue entry's offset in
			// b; a null PtrInfo throws here.
			CatInfo = CatInfo.FetchAndRead(b, PtrInfo.ByteOffset, readAll);
			return CatInfo != null;
		}

		/// <summary>
		/// Gets the HDR information from the header packet.
		/// </summary>
		/// <param name="b">Header packet data.</param>
		/// <returns><b>true</b> if successful; otherwise <b>false</b>.</returns>
		internal bool ReadHdrInfo(byte[] b) {
			// The previous HdrInfo is replaced even on failure, leaving it null.
			HdrInfo = HdrInfo.FetchAndRead(b);
			return HdrInfo != null;
		}
	}
}
