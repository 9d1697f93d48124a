/*
 * Holds a mariner notice as nine characters, four for Year and five for Num, and orders notices by
 * year, then number.
 */
using System;

using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Licensing
{
	public class MarinerNotice : IComparable<MarinerNotice>
	{
		public int Num {get; private set; }
		public int Year {get; private set; }
		public string Notice {get; private set; }

		internal static MarinerNotice Fetch()
		{
			return new MarinerNotice { Num = 0, Year = 0 };
		}

		internal static MarinerNotice FetchAndRead(byte[] buffer, int byteOffset)
		{
			MarinerNotice notice = new MarinerNotice();

			notice.SetNotice(buffer, byteOffset);

			return notice;
		}

		internal static MarinerNotice Copy(MarinerNotice other)
		{
			return new MarinerNotice { Num = other.Num, Year = other.Year, Notice = other.Notice };
		}

		private MarinerNotice()
		{
		}

		public void SetNotice(string notice)
		{
			Notice = notice;
			// Parses only nine-character text, so "123400056" gives Year 1234 and Num 56. Other
			// lengths keep the previous Year and Num, and non-digit text makes Convert.ToInt32
			// throw.
			if (Notice.Length == 9)
			{
				Year = Convert.ToInt32(Notice.Substring(0, 4));
				Num = Convert.ToInt32(Notice.Substring(4, 5));
			}
			else
			{
			}
		}

		public void SetNotice(byte[] notice, int byteOffset)
		{
			Notice = notice.ConvertToAsciiString(byteOffset, 9);

			if (Notice.Length == 9)
			{
				Year = Convert.ToInt32(Notice.Substring(0, 4));
				Num = Convert.ToInt32(Notice.Substring(4, 5));
			}
			else
			{
			}
		}

		/// <summary>
		/// A null other throws NullReferenceException.
		/// </summary>
		public int CompareTo(MarinerNotice other)
		{
			if (Year == other.Year)
			{
				return Num.CompareTo(other.Num);
			}
			return Year.CompareTo(other.Year);
		}
	}
}
