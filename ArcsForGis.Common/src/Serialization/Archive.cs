/*
 * Archive wraps a stream as either a BinaryReader or a BinaryWriter, chosen once by op in the
 * constructor. Only that half is set, and the other stays null, so writing to a Load archive or
 * reading from a Store archive throws. IArchiveSerialization objects receive the archive through
 * Serialize. They must call the Read overloads in the same order and with the same types as the
 * Write calls, because nothing in the stream marks fields. The reads fill fixed-size buffers and
 * decode them with BitConverter.
 */
using System;
using System.Text;

using System.IO;

namespace ArcsForGis.Common.Serialization
{
    public class Archive
    {
        private const int m_Index = 0;

        protected BinaryWriter writer = null;
        protected BinaryReader reader = null;

        protected Enumerations.ArchiveOpType op = Enumerations.ArchiveOpType.Load;

        public Archive(Stream _stream, Enumerations.ArchiveOpType _op)
        {
            // IsStoring reports this value, which lets one Serialize routine on an object branch
            // between reading and writing.
            op = _op;
            if (_op == Enumerations.ArchiveOpType.Load)
            {
                reader = new BinaryReader(_stream);
            }
            else
            {
                writer = new BinaryWriter(_stream);
            }
        }

        public bool IsStoring()
        {
            if (op == Enumerations.ArchiveOpType.Store)
                return true;
            else
                return false;
        }

        public void Serialize(IArchiveSerialization obj)
        {
            obj.Serialize(this);
        }

        // WRITE METHODS /////////////////////////////////////////////////////////
        public void Write(char ch)
        {
            // Every char is stored as exactly two bytes, its 16-bit code unit. Read(out char)
            // reverses the unchecked cast.
            writer.Write(unchecked((Int16)ch));
        }
        
        public void Write(UInt16 n)
        {
            writer.Write(n);
        }

        public void Write(Int16 n)
        {
            writer.Write(n);
        }

        public void Write(UInt32 n)
        {
            writer.Write(n);
        }

        public void Write(Int32 n)
        {
            writer.Write(n);
        }

        public void Write(UInt64 n)
        {
            writer.Write(n);
        }

        public void Write(Int64 n)
        {
            writer.Write(n);
        }

        public void Write(float d)
        {
            writer.Write(d);
        }

        public void Write(double d)
        {
            writer.Write(d);
        }

        public void Write(decimal d)
        {
            // Stores the decimal as an OLE currency value, scaled by 10,000 into an Int64, so
            // 12.3456 becomes 123456. Values outside the currency range throw.
            Int64 n = Decimal.ToOACurrency(d);
            writer.Write(n);
        }

        public void Write(DateTime dt)
        {
            // ToBinary keeps the DateTimeKind together with the ticks, and Read(out DateTime)
            // restores both.
            writer.Write(dt.ToBinary());
        }

        public void Write(bool b)
        {
            writer.Write(b);
        }

        public void Write(string s)
        {
            // Writes a 4-byte char count followed by the chars in the writer's encoding. Read(out
            // string) reads the same count and then that many chars.
            writer.Write(s.Length);
            writer.Write(s.ToCharArray());
        }

        public void Write(Guid guid)
        {
            byte[] bytes = guid.ToByteArray();
            // The 16 Guid bytes are written raw with no length prefix. Read(out Guid) asks for
            // exactly 16.
            Write(bytes);

        }

        public void Write(byte[] buffer)
        {
            // There is no length prefix, so the reader has to pass the same size to Read(out
            // byte[], int).
            writer.Write(buffer);
        }

        // READ METHODS /////////////////////////////////////////////////////////
        public int CanRead()
        {
           // PeekChar returns the next char code without advancing, or -1 when nothing more can be
           // read.
           return reader.PeekChar();
        }

        public void Read(out string s)
        {
            int n = 0;
            Read(out n);
            char[] ch = new char[n];
            reader.Read(ch, 0, n);
            StringBuilder sb = new StringBuilder();
            sb.Append(ch);
            s = sb.ToString();
        }

        public void Read(out UInt16 n)
        {
            byte[] buf = new byte[2];
            // The Read return value is not checked. If the stream ends early, the missing buffer
            // bytes stay zero and the decoded value is built from them.
            reader.Read(buf, 0, 2);
            n = BitConverter.ToUInt16(buf, 0);
        }

        public void Read(out Int16 n)
        {
            byte[] buf = new byte[2];
            reader.Read(buf, 0, 2);
            n = BitConverter.ToInt16(buf, 0);
        }

        public void Read(out UInt32 n)
        {
            byte[] buf = new byte[4];
            reader.Read(buf, 0, 4);
            n = BitConverter.ToUInt32(buf, 0);
        }

        public void Read(out Int32 n)
        {
            byte[] buf = new byte[4];
            reader.Read(buf, 0, 4);
            n = BitConverter.ToInt32(buf, 0);
        }

        public void Read(out UInt64 n)
        {
            byte[] buf = new byte[8];
            reader.Read(buf, 0, 8);
            n = BitConverter.ToUInt64(buf, 0);
        }

        public void Read(out Int64 n)
        {
            byte[] buf = new byte[8];
            reader.Read(buf, 0, 8);
            n = BitConverter.ToInt64(buf, 0);
        }

        public void Read(out char ch)
        {
            Int16 n;
            Read(out n);
            ch = unchecked((char)n);
        }

        public void Read(out float d)
        {
            byte[] buf = new byte[4];
            reader.Read(buf, 0, 4);
            d = BitConverter.ToSingle(buf, 0);	
        }

        public void Read(out double d)
        {
            byte[] buf = new byte[8];
            reader.Read(buf, 0, 8);
            d = BitConverter.ToDouble(buf, 0);	
        }
        public void Read(out decimal d)
        {
            byte[] buf = new byte[8];
            reader.Read(buf, 0, 8);
            Int64 n = BitConverter.ToInt64(buf, 0);
            // Reverses Write(decimal) by dividing the stored Int64 by 10,000.
            d = Decimal.FromOACurrency(n);	
        }

        public void Read(out DateTime dt)
        {
            Int64 dateTime;
            Read(out dateTime);
            dt = DateTime.FromBinary(dateTime); 
        }

        public void Read(out bool b)
        {
            byte[] buf = new byte[1];
            reader.Read(buf, 0, 1);
            // BitConverter.ToBoolean treats any nonzero byte as true.
            b = BitConverter.ToBoolean(buf, 0);	
        }

        public void Read(out Guid guid)
        {
            byte[] buf;
            Read(out buf, 16);
            // The Guid constructor needs exactly 16 bytes, which matches what Write(Guid)
            // produced.
            guid = new Guid(buf);
        }

        public void Read(out byte[] buffer, int bufferSize)
        {
            buffer = new byte[bufferSize];
            reader.Read(buffer, 0, bufferSize);
        }
    }
}
