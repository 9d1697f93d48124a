/*
 * Stores values through MfcArchive in store mode and reads them back in load mode. Also loads
 * bytes built by hand in the wide-string and four-byte bool layouts.
 */
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Serialization;
using System;
using System.IO;
using Xunit;

namespace ArcsForGis.Tests.Common
{
    public class ArchiveTests
    {
        [Fact]
        public void AnMfcArchiveReadsBackWhatItWrote()
        {
            MemoryStream stream = new MemoryStream();
            MfcArchive store = new MfcArchive(stream, ArchiveOpType.Store);
            store.Write("1234-2-1");
            // 300 characters is more than a one-byte MFC string length can hold, so this string
            // needs the longer length prefix.
            store.Write(new string('x', 300));
            store.Write((UInt16)0xFFFF);
            store.Write(52.125);
            store.Write(-7);
            // Non-ASCII text and a character above 0x7FFF check that encoding and char width
            // survive the round trip.
            store.Write("Kåge");
            store.Write('\u8000');

            // Rewinding lets the load archive read the same bytes the store wrote.
            stream.Position = 0;
            MfcArchive load = new MfcArchive(stream, ArchiveOpType.Load);
            string s1, s2, s3; UInt16 u; double d; int i; char c;
            load.Read(out s1); load.Read(out s2); load.Read(out u); load.Read(out d); load.Read(out i); load.Read(out s3); load.Read(out c);

            Assert.False(load.IsStoring());
            Assert.Equal("1234-2-1", s1);
            Assert.Equal(new string('x', 300), s2);
            Assert.Equal(0xFFFF, u);
            Assert.Equal(52.125, d);
            Assert.Equal(-7, i);
            Assert.Equal("Kåge", s3);
            Assert.Equal('\u8000', c);
            // CanRead returns -1 once every value has been read.
            Assert.Equal(-1, load.CanRead());
        }

        [Fact]
        public void AnMfcArchiveReadsWideStringsAndFourByteBools()
        {
            // 0xFF 0xFFFE marks a two-byte-per-char string; a bool is stored as an Int32.
            byte[] data = { 0xFF, 0xFE, 0xFF, 2, (byte)'A', 0, (byte)'b', 0, 5, 0, 0, 0 };
            MfcArchive load = new MfcArchive(new MemoryStream(data), ArchiveOpType.Load);
            string s; bool b;
            // The bytes are 0xFF, then 0xFFFE little-endian, then length 2, then "Ab" in UTF-16LE.
            // Then comes Int32 5, and any non-zero value reads as true.
            load.Read(out s); load.Read(out b);
            Assert.Equal("Ab", s);
            Assert.True(b);
        }
    }
}
