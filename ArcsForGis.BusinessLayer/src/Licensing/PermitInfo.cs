/*
 * Abstract base for chart permits: it holds the chart name in trimmed and original form and
 * declares the validity, date, key-derivation and serialization steps that subclasses implement.
 * BaseCheckPermitValidity is the shared check-code test. It hashes the dongle's UID and MCDP into
 * a 6-byte key, hashes the permit text, enciphers that hash with the key and compares the first
 * two result bytes with the permit's check code. When hardware-key use is off or no dongle is
 * flagged, the test passes without any comparison.
 */
using System.Diagnostics;
using System.IO;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common;
using ArcsForGis.Common.Cipher;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.BusinessLayer.Licensing
{
    public abstract class PermitInfo
    {
        public string Chart { get; protected set; }
        public string ChartOriginal { get; protected set; }

        public abstract bool CanInstallUpdate(System.DateTime dop, MarinerNotice unm);

        public abstract bool CheckPermit(PacketInfo packet, bool bIgnorePIN, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound);

        public abstract bool DecryptXcp(string protectionControlCode, string fidStr, byte[] chartKeyMem, bool bIgnorePIN, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound);

        public abstract bool IsPermitNewer(PermitInfo other);

        public abstract bool CheckPermitValidity(bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound);

        public abstract PermitType GetPermitType();

        /// <summary>
        /// Default for permits with no edition date: it expects a null argument and reports -1;
        /// NavigatorPermitInfo overrides it.
        /// </summary>
        public virtual int GetMonthsRemaining(string fileIssueDate)
        {
            Debug.Assert(fileIssueDate == null);
            return -1;
        }

        public abstract void Write(StreamWriter sw);

        /// <summary>
        /// Tries the new dongle first, so the old dongle is used only when the new one is not
        /// flagged. Example: a check code "1A2B" becomes bytes 0x1A, 0x2B, and only these two are
        /// compared with bytes 0–1 of the computed value. On a mismatch it records a corruption
        /// message naming chartNo and returns false.
        /// </summary>
        protected bool BaseCheckPermitValidity(string x, string permitCRC, string chartNo, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {

            if (bUseHardwareKey && nEWHardwarekeyFound)
            {
                var success = false;
                var hardwareKey = ArcsForGisLicense.FetchSingleton(bUseHardwareKey);
                var et = new byte[6];
                var pinCrc = new byte[6];
                var pe = new Decryption();

                var p = new byte[10];
                // Key material is 10 bytes: the 4-byte UID followed by the 6-byte MCDP, hashed
                // into the 6-byte et.
                System.Array.Copy(hardwareKey.GetUid(), p, 4);
                System.Array.Copy(hardwareKey.GetMcdp(), 0, p, 4, 6);

                pe.Ahf(p, et, p.Length);

                var data = x.ConvertAsciiStringToByteArray();
                // Hashes x.Length bytes, which assumes the ASCII conversion yields one byte per
                // character.
                pe.Ahf(data, pinCrc, x.Length);
                var fourByteCrc = new byte[6];
                pe.Kda(pinCrc, fourByteCrc, et);

                var conversion = permitCRC.ConvertHexStringToByteArray();
                if (fourByteCrc[0] != conversion[0] ||
                    fourByteCrc[1] != conversion[1])
                {
                    MessageRecorder.RecordError(string.Format("Chart {0}: Chart Permit corrupted. Please re-load from the original media.", chartNo));
                }
                else
                {
                    success = true;
                }



                return success;
            }
            else if (bUseHardwareKey && oLDHardwareKeyFound)
            {
                var success = false;
                var hardwareKey = ArcsForGisLicense_old.FetchSingleton(bUseHardwareKey);
                var et = new byte[6];
                var pinCrc = new byte[6];
              
                var pe = new Decryption();

                // Same 10-byte key material, taken from the old dongle.
                var p = new byte[10];
                System.Array.Copy(hardwareKey.GetUid(), p, 4);
                System.Array.Copy(hardwareKey.GetMcdp(), 0, p, 4, 6);

                pe.Ahf(p, et, p.Length);

                var data = x.ConvertAsciiStringToByteArray();
                pe.Ahf(data, pinCrc, x.Length);
                var fourByteCrc = new byte[6];
                pe.Kda(pinCrc, fourByteCrc, et);

                var conversion = permitCRC.ConvertHexStringToByteArray();
                if (fourByteCrc[0] != conversion[0] ||
                    fourByteCrc[1] != conversion[1])
                {
                    MessageRecorder.RecordError(string.Format("Chart {0}: Chart Permit corrupted. Please re-load from the original media.", chartNo));
                }
                else
                {
                    success = true;
                }



                return success;
            }else{
                return true;
            }
        }
    }
}
