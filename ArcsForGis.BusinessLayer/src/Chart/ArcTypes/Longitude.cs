using System;
using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart.ArcTypes {
	/// <summary>
	/// ARCS/HCRF longitude string.
	/// </summary>
	public class Longitude : DegreesBase {
		/// <summary>
		/// Factory method for building a longitude object.
		/// </summary>
		/// <param name="data">Should contain 9 characters.</param>
		/// <returns>A new longitude object or null if bad input string.</returns>
		public static Longitude Fetch(string data) {
			Longitude lon = new Longitude();
			// A failed Setup can leave some fields already set, so the object is discarded and
			// null returned.
			if(!lon.Setup(data)) {
				lon = null;
			}
			return lon;
		}

		/// <summary>
		/// Factory method for creating a longitude object.
		/// </summary>
		/// <param name="deg">Degrees</param>
		/// <param name="min">Minutes</param>
		/// <param name="dec">Decimals</param>
		/// <param name="dir">Direction: 'W'|'w'|'-' or 'E'|'e'|'+'</param>
		/// <returns>A new longitude object or null if bad input values.</returns>
		public static Longitude Fetch(short deg, short min, short dec, char dir) {
			Longitude lon = new Longitude();
			if(!lon.Create(deg,min,dec,dir)) {
				lon = null;
			}
			return lon;
		}

		/// <summary>
		/// Factory method for building a longitude object.
		/// </summary>
		/// <param name="buffer">Buffer</param>
		/// <param name="offset">Starting input offset in the buffer.</param>
		/// <param name="numBytesToRead">Number of bytes to read.</param>
		/// <returns>A new longitude object or null if bad buffer.</returns>
		public static Longitude Fetch(byte[] buffer, int offset, int numBytesToRead) {
			Longitude lon = new Longitude();
			if(!lon.Read(buffer,offset, numBytesToRead)) {
				lon = null;
			}
			return lon;
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		private Longitude() {}

		/// <summary>
		/// Reads buffer looking for the HCRF (FIPS 2 compliant) string.
		/// </summary>
		private bool Read(byte[] buffer, int offset, int numBytesToRead) {
			string response = "";
			response = buffer.ConvertToAsciiString(offset, numBytesToRead);
			return Setup(response);
		}

		/// <summary>
		/// Tests the data for a valid ARCS Longitude string.
		/// If successful populates longitude info for the object.
		/// If not successful, the object is worthless.
		/// </summary>
		private bool Create(short deg, short min, short dec, char dir) {
			bool bResult = true;
			char correctedDirection = dir;
			switch (dir) {
				case '+':
				case 'e':
				case 'E':
					correctedDirection = '+';
					break;
				case '-':
				case 'w':
				case 'W':
					correctedDirection = '-';
					break;
				default:
					bResult = false;
					break;
			}
			if (bResult) {
				// Builds the same nine-character form Setup parses: sign, three-digit degrees,
				// two-digit minutes, three-digit decimals. For example, 5, 30, 250, 'w' gives
				// "-00530250".
				string data = string.Format("{0}{1:000}{2:00}{3:000}",correctedDirection, deg, min, dec);
				bResult = Setup(data);
			}
			return bResult;
		}

		/// <summary>
		/// Tests the data for a valid ARCS Longitude string.
		/// If successful populates longitude info for the object.
		/// If not successful, the object is worthless.
		/// </summary>
		private bool Setup(string data) {
			// All three factories validate here. A string shorter than nine characters makes
			// Substring throw, which the catch below turns into false.
			if (data == null || data.Length == 0) {
				return false;
			}
			char[] sArr = data.ToCharArray();
			if (sArr[0] == '+') {					// Eastern Longitude
				Direction = 'E';	
			} else if (sArr[0] == '-') {		// Western Longitude
				Direction = 'W';
			} else {
				return false;
			}
			try {
				Degrees = Convert.ToInt16(data.Substring(1,3));
				Minutes = Convert.ToInt16(data.Substring(4,2));
				Decimals = Convert.ToInt16(data.Substring(6,3));
			} catch {
				return false;
			}
			if (Degrees < 0 || Degrees > 180) {
				return false;
			}
			// 180 degrees is only accepted exactly, as 180° 00'.000.
			if (Degrees == 180) {
				if (Minutes != 0 || Decimals != 0) {
					return false;
				}
			}
			if (Minutes < 0 || Minutes > 60) {
				return false;
			}
			if (Decimals < 0 || Decimals > 999) {
				return false;
			}
			DisplayString = string.Format("{0:000}° {1:00}'.{2:000} {3}",Degrees,Minutes,Decimals,Direction);
			// Decimals are thousandths of a minute, converted through seconds. For example, 005°
			// 30'.500 W gives 5 + 0.5 + 30/3600 = 5.508333, negated to -5.508333.
			double secs = (Decimals / 1000.0) * 60;
			Position = Degrees + ((double)Minutes / 60.0) + (secs / 3600.0);
			if (Direction == 'W') {
				Position = -Position;
			}
			// Shifts the range -180..180 to 0..360 and scales it to millionths of a degree. For
			// example, -5.508333 becomes about 174491667.
			NormalizedPos =(int)((Position+180.0)*1000000);
			return true;
		}
	}
}
