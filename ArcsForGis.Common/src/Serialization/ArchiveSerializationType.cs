/*
 * MfcArchive reuses Archive's stream handling but redeclares the decimal, bool, DateTime and
 * string reads and the string write for a layout of tagged values and tiered length prefixes.
 * These are hidden methods, not overrides, so a call made through an Archive-typed reference still
 * runs the base version. MfcStringReader and MfcStringWriter hold the string length-prefix logic
 * shared by those methods.
 */
using System;
using System.Text;
using System.IO;

namespace ArcsForGis.Common.Serialization
{

    public class MfcArchive : Archive
    {

        public MfcArchive(Stream _stream, Enumerations.ArchiveOpType _op)
            : base(_stream, _op)
        {
        }
        
        public void Read(out decimal d)
        {
            // Reads a four-byte type tag, then the upper and lower 32-bit halves. Only tag 0
            // produces a value; any other tag gives decimal zero. All 12 bytes are read either
            // way, so the stream stays aligned.
            Int32 curtype;
            base.Read(out curtype);
            Int32 uppercur;
            base.Read(out uppercur);
            UInt32 lowercur;
            base.Read(out lowercur);
            if (curtype != 0) //VT_CY
            {
                d = new decimal();
            }
            else
            {
                Int64 n = MakeInt64((int)lowercur, uppercur);
                d = Decimal.FromOACurrency(n);
            }
        }

        public void Read(out bool b)
        {
            Int32 val;
            // Stored as a four-byte integer, where any nonzero value is true.
            base.Read(out val);
            if (val == 0)
                b = false;
            else
                b = true;
        }

        public void Read(out DateTime dt)
        {

            UInt32 type;

            base.Read(out type); //VT_DATE
            double val;
            base.Read(out val);
            // The double is converted before the tag is checked, so an out-of-range value throws
            // even when the tag is 1 or 2.
            dt = DateTime.FromOADate(val);
            // Tags 1 and 2 replace whatever was read with the zero OLE date.
            if (type == 2 || type == 1)
            {
                dt = DateTime.FromOADate(0);
            }

        }
        public void Read(out DateTime? dt)
        {
            UInt32 type;

            base.Read(out type); //VT_DATE
            double val;
            base.Read(out val);
            dt = DateTime.FromOADate(val);
            if (type == 2 || type == 1)
            {
                // In this nullable form, tags 1 and 2 give null instead of the zero date.
                dt = null;
            }

        }

        public void Read(out string s)
        {
            s = MfcStringReader.ReadCString(reader);
        }

        public void Write(string s)
        {
            MfcStringWriter.WriteCString(writer, s);
        }

        public static Int64 MakeInt64(int l1, int l2)
        {
            // Casting through UInt32 keeps l1's sign bit out of the high half: l1 = -1 and l2 = 0
            // give 0x00000000FFFFFFFF, not -1.
            return (Int64)(((UInt64)(UInt32)l2 << 32) | (UInt32)l1);
        }

    }

    public static class MfcStringReader
    {
        public static string ReadCString(BinaryReader reader)
        {
            string ret = "";
            // With wide equal to 1, reading uses one byte per char. A first length equal to the
            // marker (uint.MaxValue) switches wide to 0, meaning two bytes per char, and the real
            // length comes next. A second marker returns an empty string.
            int wide = 1;
            uint nchar = ReadStringLength(reader);
            if (nchar == uint.MaxValue)
            {
                wide = 1 - wide;
                nchar = ReadStringLength(reader);
                if (nchar == uint.MaxValue)
                    return ret;
            }
            uint nbyte = nchar;
            // nbyte equals nchar when wide is 1 and twice nchar when wide is 0, so 3 chars read in
            // two-byte mode need 6 bytes.
            nbyte = nbyte + (nbyte * (uint)(1 - wide));

            if (nchar != 0)
            {
                byte[] buf = reader.ReadBytes((int)nbyte);
                StringBuilder sb = new StringBuilder();
                // In one-byte mode, each byte becomes the char with that code. In two-byte mode,
                // each little-endian pair is combined, so 0x41, 0x00 gives 65.
                if(wide!=0)
                    for (int i = 0; i < nchar; i++)
                        sb.Append((char)buf[i]);
                else
                    for (int i = 0; i < nchar; i++)
                        sb.Append((char)(buf[i * 2] + buf[i * 2 + 1] * 256));

                ret = sb.ToString();
            }
            return ret;
        }

        /// <summary>
        /// A byte below 255 is the length itself. The byte 255 is followed by a UInt16: 65534 is
        /// the two-byte marker, 65535 means a UInt32 length follows, and any other value is the
        /// length. For example, 300 chars are stored as FF 2C 01.
        /// </summary>
        private static uint ReadStringLength(BinaryReader reader)
        {
            uint ret;
            byte nCharCount = reader.ReadByte();

            if(nCharCount < 255)
                return nCharCount;

           	ushort wLength = reader.ReadUInt16();
            if (wLength == 65534)
            {
                return uint.MaxValue;
            }
            else if (wLength == 65535)
            {
                ret = reader.ReadUInt32();
                return ret;
            }
            else
            {  
                return wLength;
            }
        }
    }

    public static class MfcStringWriter
    {
        public static void WriteCString(BinaryWriter writer, string s)
        {
            // Uses the same length-prefix tiers as ReadStringLength. ASCII text is written in the
            // writer's encoding for the reader's one-byte mode; any other text is preceded by the
            // wide marker and written as two bytes per char, little-endian.
            bool wide = false;
            // Any char above 127 switches the whole string to the two-byte form.
            foreach (char ch in s)
                if (ch > 127)
                    wide = true;
            if (wide)
            {
                writer.Write((byte)255);
                writer.Write((ushort)65534);
            }
            // Lengths up to 254 fit in one byte, and 255 through 65533 use FF plus a UInt16.
            // Longer strings use FF FFFF plus a UInt32, because 65534 and 65535 are reserved as
            // markers.
            if(s.Length<255)
            {
                byte c = (byte)s.Length;
                writer.Write(c);
            }
            else if(s.Length<65534)
            {
                writer.Write((byte)255);
                ushort n = (ushort)s.Length;
                writer.Write(n);
            }
            else
            {
                writer.Write((byte)255);
                writer.Write((ushort)65535);
                uint n = (uint)s.Length;
                writer.Write(n);
            }
            if (wide)
                writer.Write(Encoding.Unicode.GetBytes(s));
            else
                writer.Write(s.ToCharArray());
        }
    }

}
