/*
 * Reads or writes a list of display data entries through an MfcArchive, with the direction chosen
 * by ar.IsStoring(). Storing writes the count, then, only for a non-empty list, one class header
 * built from _serializedClassName, then each entry, with a 0x8001 tag ahead of every entry after
 * the first. Loading reads the same layout and appends each entry from
 * ArcsDisplayDataEntry.FetchAndDeserialize, so entries already in the list stay ahead of the
 * loaded ones. WriteCount and ReadCount share one count encoding and must change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common;
using ArcsForGis.Common.Serialization;

namespace ArcsForGis.BusinessLayer.Cache
{
    public class ArcsDisplayDataEntryList : List<ArcsDisplayDataEntry>
    {
        /// <summary>
        /// Its character count is written as schemaStrLength ahead of its bytes, so the header size
        /// follows this name.
        /// </summary>
        private const string _serializedClassName = "ISARCSDisplayDataEntry";

        internal void Serialize(MfcArchive ar)
        {
            if (ar.IsStoring())
            {
                int count = this.Count();

                WriteCount(ar, this.Count());

                // An empty list writes the count alone, and the loading side likewise reads no
                // header when the count is 0.
                if (count > 0)
                {
                    ushort schemaStrLength = (ushort)_serializedClassName.Length;

                    // write class tag           
                    ushort classTag = 0xFFFF;                                                // new class tag                                         
                    ushort schemaIndex = 1;                                                  // new schema index
                    byte[] temp = _serializedClassName.ConvertToByteArray(0, schemaStrLength);

                    ar.Write(classTag);
                    ar.Write(schemaIndex);
                    ar.Write(schemaStrLength);
                    ar.Write(temp);

                    bool notFirstElement = false;
                    foreach (ArcsDisplayDataEntry entry in this)
                    {
                        // The header goes out only once, so each later entry carries just this
                        // tag, and loading reads it back for every i > 0.
                        if (notFirstElement)
                        {
                            // Mfc nullable base class tag
                            ushort nullableBaseClassTag = 0x8001;

                            ar.Write(nullableBaseClassTag);
                        }

                        entry.Serialize(ar);

                        notFirstElement = true;
                    }
                }
            }
            else
            {
                uint count = ReadCount(ar);
                ushort classTag;
                ushort schemaIndex;
                ushort schemaStrLength;
                byte[] temp;

                if (count > 0)
                {
                    ar.Read(out classTag);                                          // new class tag
                    ar.Read(out schemaIndex);                                       // new schema index
                    ar.Read(out schemaStrLength);
                    temp = new byte[schemaStrLength];
                    ar.Read(out temp, schemaStrLength);
                }

                for (uint i = 0; i < count; ++i)
                {
                    int read_amount = ar.CanRead();
                    ushort nullableBaseClassTag;
                    if (i > 0)
                        ar.Read(out nullableBaseClassTag);

                    this.Add(ArcsDisplayDataEntry.FetchAndDeserialize(ar));
                }
            }
        }

        private void WriteCount(MfcArchive ar, int length)
        {
            // Example: 300 goes out as one ushort, while 70000, and 0xFFFF itself, go out as the
            // 0xFFFF marker followed by a uint, because a short 0xFFFF would read back as the
            // marker.
            if (length < 0xFFFF)
            {
                ushort count = (ushort)(length);
                ar.Write(count);
            }
            else
            {
                uint longCount = (uint)(length);
                ar.Write((ushort)(0xFFFF));
                ar.Write(longCount);
            }
        }

        private uint ReadCount(MfcArchive ar)
        {
            ushort maxCount;
            ar.Read(out maxCount);

            if (maxCount != 0xFFFF)
                return maxCount;

            uint longCount = 0;
            ar.Read(out longCount);

            return longCount;
        }
    }
}
