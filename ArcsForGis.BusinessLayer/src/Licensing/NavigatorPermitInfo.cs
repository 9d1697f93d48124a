/*
 * Parses a fixed-width navigator permit string into chart name, edition year and month, a
 * key-generation code, two 12-hex-digit keys and a 4-hex-digit check code, and checks that permit
 * against a chart packet. Instances come only from FetchAndRead or Copy, because the constructor
 * is private. CheckPermit runs three steps in order and stops at the first failure:
 * BaseCheckPermitValidity compares the check code, CheckDates2 compares the edition with the
 * packet issue date through GetMonthsRemaining, and DecryptXcp derives the chart key into the
 * packet's buffer. Write emits the same 42-character layout that Read consumes. DecryptXcp only
 * sets success when hardware-key use is requested and a dongle was found; otherwise it returns
 * false, and so does CheckPermit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using ArcsForGis.Common.Cipher;

namespace ArcsForGis.BusinessLayer.Licensing
{
    /// <summary>
    /// Permit for one chart, keyed to the dongle's UID, PIN and MCDP bytes when hardware-key use is
    /// requested.
    /// </summary>
    public class NavigatorPermitInfo : PermitInfo
    {

        /// <summary>
        /// Two hex digits; DecryptXcp parses them base 16 and compares the result with the code
        /// inside the packet's protection control code.
        /// </summary>
        private string _Penc;
        /// <summary>
        /// Twelve hex digits (6 bytes), used as the key when the packet code equals the _Penc
        /// value.
        /// </summary>
        private string _ECK1;
        /// <summary>
        /// Twelve hex digits, used when the packet code is exactly one more than the _Penc value.
        /// </summary>
        private string _ECK2;
        /// <summary>
        /// Four hex digits; BaseCheckPermitValidity compares their first two bytes with a value
        /// computed from the first 38 permit characters.
        /// </summary>
        private string _CNCP;

        private const int _issueDay = 1;
        private const int _issueMonth = 1;
        /// <summary>
        /// GetMonthsRemaining never counts from a date earlier than 1 January of this year.
        /// </summary>
        private const int _issueYear = 2001;

        /// <summary>
        /// Four-digit edition year, expanded from two digits in Read.
        /// </summary>
        public int EdYear { get; private set; } //ED
        public int EdMonth { get; private set; } //ED

        /// <summary>
        /// Parses only and does no I/O; a string shorter than 42 characters throws from Substring,
        /// and non-digit year or month characters throw from Convert.ToInt32.
        /// </summary>
        internal static NavigatorPermitInfo FetchAndRead(string chartPermit)
        {
            var p = new NavigatorPermitInfo();
            p.Read(chartPermit);
            return p;
        }

        /// <summary>
        /// Copies every parsed field, so the copy writes and checks exactly as the source permit
        /// does.
        /// </summary>
        internal static NavigatorPermitInfo Copy(NavigatorPermitInfo permit)
        {
            return new NavigatorPermitInfo
            {
                Chart = permit.Chart,
                ChartOriginal = permit.ChartOriginal,
                EdYear = permit.EdYear,
                EdMonth = permit.EdMonth,
                _Penc = permit._Penc,
                _ECK1 = permit._ECK1,
                _ECK2 = permit._ECK2,
                _CNCP = permit._CNCP
            };
        }

        private NavigatorPermitInfo()
        {
        }

        /// <summary>
        /// The first 8 characters are the chart name, padded with '+'; ChartOriginal keeps the
        /// padding for Write and for the check string, while Chart drops it for messages and key
        /// derivation.
        /// </summary>
        private void Read(string chartPermit)
        {
            //12345678YYMMPPXXX
            ChartOriginal = chartPermit.Substring(0, 8); //1ST

            Chart = ChartOriginal.TrimEnd('+'); //1ST

            EdYear = Convert.ToInt32(chartPermit.Substring(8, 2)); // 9TH-10TH
            // Two-digit year pivot: 00–94 become 2000–2094 and 95–99 become 1995–1999, so "05"
            // gives 2005 and "97" gives 1997.
            if (EdYear < 95)
            {
                EdYear += 2000;
            }
            else
            {
                EdYear += 1900;
            }

            // The month is not range-checked; "13" is stored as 13.
            EdMonth = Convert.ToInt32(chartPermit.Substring(10, 2)); // 11TH-12TH

            _Penc = chartPermit.Substring(12, 2); // 13TH-14TH

            _ECK1 = chartPermit.Substring(14, 12); // 15TH-26TH

            _ECK2 = chartPermit.Substring(26, 12); // 27TH-38TH

            _CNCP = chartPermit.Substring(38, 4); // 39TH-42ND
        }

        public override bool CheckPermitValidity(bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // Rebuilds the first 38 characters of the original permit: for 2005/03, ed is "200503"
            // and Substring(2) gives "0503", which sits between the chart name and _Penc just as
            // in Read.
            var ed = String.Format("{0:d}{1:00}", EdYear, EdMonth);

            var x = String.Format("{0}{1}{2}{3}{4}",
                                  ChartOriginal,
                                  ed.Substring(2),
                                  _Penc,
                                  _ECK1,
                                  _ECK2);
            bool check = false;
            check = BaseCheckPermitValidity(x, _CNCP, Chart, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
            return check;
        }

        public override bool CheckPermit(PacketInfo packet, bool bIgnorePIN, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            Debug.Assert(GetPermitType() == PermitType.NavigatorPermit);

          

            // The check code is verified before any date or key step, so a corrupted permit is
            // rejected without touching the packet's key buffer.
            if (!CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                return false;
            }

            // This only fails when the edition is more than one month behind the packet issue
            // date; 0 and -1 record messages but still pass.
            if (!CheckDates2(packet.HdrInfo.RecordInfo.IssueDate))
            {
                return false;
            }

            // The issue date becomes the 8-character fidStr that DecryptXcp packs into its second
            // hash, and the derived key is written into packet.ChartKey.
            if (
                !DecryptXcp(
                    packet.HdrInfo.ProtectionControlCode,
                    packet.HdrInfo.RecordInfo.IssueDate.ToString("yyyyMMdd"),
                    packet.ChartKey,
                    bIgnorePIN,
                    bUseHardwareKey,
                    nEWHardwarekeyFound,
                    oLDHardwareKeyFound))
            {
                return false;
            }

            return true;
        }

        public override PermitType GetPermitType()
        {
            return PermitType.NavigatorPermit;
        }

        /// <summary>
        /// Compares year first and month only on a tie, so equal editions are not newer; a null or
        /// non-navigator argument throws.
        /// </summary>
        public override bool IsPermitNewer(PermitInfo other)
        {
            var otherNavigatorPermit = other as NavigatorPermitInfo;
            if (otherNavigatorPermit == null)
            {
                throw new ArgumentNullException("Failed to cast the other PermitInfo as an NavigatorPermitInfo object!");
            }

            if (EdYear == otherNavigatorPermit.EdYear)
            {
                return EdMonth > otherNavigatorPermit.EdMonth;
            }

            return EdYear > otherNavigatorPermit.EdYear;
        }

        /// <summary>
        /// Counts whole months from the latest of now, 1 Jan 2001 and the file issue date to the
        /// edition; days are ignored. Example: edition 2005/03 and issue "20050115" (later than
        /// now) gives 0*12 + (3-1) = 2. fileIssueDate must be yyyyMMdd.
        /// </summary>
        public override int GetMonthsRemaining(string fileIssueDate)
        {
            DateTime issueDateTime = DateTime.Now;
            var issueDate = new DateTime(_issueYear, 1, 1);
            if (issueDateTime < issueDate)
            {
                issueDateTime = issueDate;
            }

            if (fileIssueDate != null)
            {
                var y = Convert.ToInt32(fileIssueDate.Substring(0, 4));
                var m = Convert.ToInt32(fileIssueDate.Substring(4, 2));
                var d = Convert.ToInt32(fileIssueDate.Substring(6, 2));
                var iss = new DateTime(y, m, d);
                if (issueDateTime < iss)
                {
                    issueDateTime = iss;
                }
            }

            // A negative result means the edition month lies before the reference month, e.g.
            // edition 2005/03 with reference 2005/05 gives -2.
            return ((EdYear - issueDateTime.Year) * 12) + (EdMonth - issueDateTime.Month);
        }

        public override void Write(StreamWriter sw)
        {
            sw.Write(ChartOriginal);
            // For 2005/03 this gives "200503"; Substring(2, 4) writes "0503", so the record
            // matches Read's layout and ends with a bare '\n'.
            var ed = String.Format("{0}{1}",
                EdYear.ToString("0000"),
                EdMonth.ToString("00"));
            sw.Write(ed.Substring(2, 4));
            sw.Write(_Penc);
            sw.Write(_ECK1);
            sw.Write(_ECK2);
            sw.Write(_CNCP);
            sw.Write('\n');
        }

        /// <summary>
        /// Maps the months-remaining value to outcomes: 0 records warning 8, -1 records error 9,
        /// and anything below -1 records error 10 and rejects the permit. Positive values pass
        /// silently.
        /// </summary>
        private bool CheckDates2(DateTime issueDate)
        {
            bool isValid = true;
            var mgn = GetMonthsRemaining(issueDate.ToString("yyyyMMdd"));
            if (mgn < 1)
            {
                if (mgn == 0)
                {
                    // The message box appears only when a MUI.txt file exists in the temp
                    // directory; deleting it afterwards means the popup shows once until the file
                    // is created again. File.Delete does not throw when the file is absent.
                    string path8 = Path.Combine(Path.GetTempPath(), @"MUI.txt");
                    MessageRecorder.RecordArcsWarning(8, ErrorMessageResource.ARCS_ERROR_08);
                    if (File.Exists(path8))
                    {
                        MessageBox.Show(ErrorMessageResource.ARCS_ERROR_08,
                                                                 "ARCS Version 2.9.8", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    File.Delete(path8);
                }
                else if (mgn == -1)
                {
                    string path9 = Path.Combine(Path.GetTempPath(), @"MUI.txt");
                    MessageRecorder.RecordArcsError(9, String.Format(ErrorMessageResource.ARCS_ERROR_09, Chart));
                    if (File.Exists(path9))
                    {
                        MessageBox.Show(ErrorMessageResource.ARCS_ERROR_09,
                                                                 "ARCS Version 2.9.8", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    File.Delete(path9);
                }
                else
                {
                    string path10 = Path.Combine(Path.GetTempPath(), @"MUI.txt");
                    MessageRecorder.RecordArcsError(10, String.Format(ErrorMessageResource.ARCS_ERROR_10, Chart));
                    if (File.Exists(path10))
                    {
                        MessageBox.Show(ErrorMessageResource.ARCS_ERROR_10,
                                                                 "ARCS Version 2.9.8", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    File.Delete(path10);
                    isValid = false;
                }
            }


            return isValid;
        }

        /// <summary>
        /// Runs the same derivation for the new dongle and then the old one; each block needs
        /// bUseHardwareKey plus its found flag and a PIN or initialisation state from that dongle.
        /// When both dongles are flagged, the second block overwrites success and chartKeyMem.
        /// </summary>
        public override bool DecryptXcp(
            string protectionControlCode,
            string fidStr,
            byte[] chartKeyMem,
            bool bIgnorePIN,
            bool bUseHardwareKey,
            bool nEWHardwarekeyFound,
            bool oLDHardwareKeyFound)
        {
            bool success = false;
            bool pin = false;
            if (nEWHardwarekeyFound && bUseHardwareKey)
            {
                var hardwareKey = ArcsForGisLicense.FetchSingleton(bUseHardwareKey);

                if (bIgnorePIN)
                    pin = hardwareKey.IsInitialised;
                else
                    pin = hardwareKey.IsPinCheckedAndLicenseValid;
                if (pin || !bUseHardwareKey)
                {
                    var ek = new byte[6];
                    var dek = new byte[6];
                    var oecp = new byte[6];
                    var op = new byte[6];

                    // Characters 3–5 of the protection control code are read as decimal, while
                    // _Penc is read as hex. With _Penc "0A" (10), "010" selects _ECK1, "011"
                    // selects _ECK2, "009" records error 11 and "012" records error 12.
                    var occpm = protectionControlCode.Substring(3, 3);
                    var occpmiC = Convert.ToInt32(occpm);
                    

                    var pencc = Convert.ToInt32(_Penc, 16);
                    

                    if (occpmiC == pencc)
                    {
                        ek = _ECK1.ConvertHexStringToByteArray();
                        success = true;
                    }
                    else if (occpmiC == (pencc + 1))
                    {
                        ek = _ECK2.ConvertHexStringToByteArray();
                        success = true;
                    }
                    else
                    {
                        if (occpmiC < pencc)
                        {
                            MessageRecorder.RecordArcsError(11, String.Format(ErrorMessageResource.ARCS_ERROR_11,
                                                                             Chart,
                                                                             occpm,
                                                                             _Penc));
                        }
                        else
                        {
                            MessageRecorder.RecordArcsError(12, String.Format(ErrorMessageResource.ARCS_ERROR_12,
                                                                              Chart));
                        }
                        success = false;
                    }

                    var pin1 = new byte[4];
                    var pin2 = new byte[4];
                    var mcdp = new byte[6];
                    if (bUseHardwareKey)
                    {
                        pin1 = hardwareKey.GetUid();
                        pin2 = hardwareKey.GetPin();
                        mcdp = hardwareKey.GetMcdp();
                    }
                    else
                    {
                        pin1 = hardwareKey.GetUid();
                        pin2 = hardwareKey.GetPin();
                        mcdp = hardwareKey.GetMcdp();
                    
                    }

                    if (success && bUseHardwareKey)
                    {
                        var permitChart = String.Format("{0,-8}", Chart);
                        // The first hash input is 29 bytes: UID 4, PIN 4, MCDP 6, chart name
                        // space-padded to 8, packet code 3, and the edition as YYMM 4 (4+4+6+8+3+4
                        // = 29).
                        var pinbit = new byte[29];
                        Array.Copy(pin1, pinbit, 4);
                        Array.Copy(pin2, 0, pinbit, 4, 4);
                        Array.Copy(mcdp, 0, pinbit, 8, 6);
                        Array.Copy(permitChart.ConvertToByteArray(0, permitChart.Length), 0, pinbit, 14, 8);
                        Array.Copy(occpm.ConvertToByteArray(0, occpm.Length), 0, pinbit, 22, 3);
                        var ed =
                            String.Format("{0:d}{1:00}", EdYear, EdMonth).Substring(2);

                        Array.Copy(ed.ConvertToByteArray(0, ed.Length), 0, pinbit, 25, 4);

                        var de = new Decryption();
                        // Hashes the whole 29 bytes into the 6-byte dek, then deciphers the
                        // selected permit key with dek into oecp.
                        de.Ahf(pinbit, dek, pinbit.Length); //decipher the pin
                        de.Kda(ek, oecp, dek); //decipher the permit


                        // Overwrites bytes 0–23 with the control code, issue date and chart name
                        // (8 bytes each); the following hash covers only 24 bytes (29-5), so the
                        // stale bytes 24–28 are not included.
                        var pc = String.Format("{0,-8}",protectionControlCode);
                        Array.Copy(pc.ConvertToByteArray(0, pc.Length), 0, pinbit, 0, 8);
                        Array.Copy(fidStr.ConvertToByteArray(0, fidStr.Length), 0, pinbit, 8, 8);
                        Array.Copy(permitChart.ConvertToByteArray(0, permitChart.Length), 0, pinbit, 16, 8);
                        // decipher the occp and get chart_key memory

                        de.Ahf(pinbit, op, pinbit.Length - 5);
                        // Deciphers oecp with the 6-byte hash op straight into the caller's
                        // buffer; this is the only place the chart key is produced.
                        de.Kda(oecp, chartKeyMem, op);
                    }
                }
            }
            if (oLDHardwareKeyFound && bUseHardwareKey)
            {
                var olhardwareKey = ArcsForGisLicense_old.FetchSingleton(bUseHardwareKey);

                if (bIgnorePIN)
                    pin = olhardwareKey.IsInitialised;
                else
                    pin = olhardwareKey.IsPinCheckedAndLicenseValid;
                if (pin || !bUseHardwareKey)
                {
                    var ek = new byte[6];
                    var dek = new byte[6];
                    var oecp = new byte[6];
                    var op = new byte[6];

                    // Same selection as for the new dongle, including errors 11 and 12.
                    var occpm = protectionControlCode.Substring(3, 3);
                    var occpmiC = Convert.ToInt32(occpm);


                    var pencc = Convert.ToInt32(_Penc, 16);


                    if (occpmiC == pencc)
                    {
                        ek = _ECK1.ConvertHexStringToByteArray();
                        success = true;
                    }
                    else if (occpmiC == (pencc + 1))
                    {
                        ek = _ECK2.ConvertHexStringToByteArray();
                        success = true;
                    }
                    else
                    {
                        if (occpmiC < pencc)
                        {
                            MessageRecorder.RecordArcsError(11, String.Format(ErrorMessageResource.ARCS_ERROR_11,
                                                                             Chart,
                                                                             occpm,
                                                                             _Penc));
                        }
                        else
                        {
                            MessageRecorder.RecordArcsError(12, String.Format(ErrorMessageResource.ARCS_ERROR_12,
                                                                              Chart));
                        }
                        success = false;
                    }

                    var pin1 = new byte[4];
                    var pin2 = new byte[4];
                    var mcdp = new byte[6];
                    if (bUseHardwareKey)
                    {
                        pin1 = olhardwareKey.GetUid();
                        pin2 = olhardwareKey.GetPin();
                        mcdp = olhardwareKey.GetMcdp();
                    }
                    else
                    {
                        pin1 = olhardwareKey.GetUid();
                        pin2 = olhardwareKey.GetPin();
                        mcdp = olhardwareKey.GetMcdp();

                    }

                    if (success && bUseHardwareKey)
                    {
                        var permitChart = String.Format("{0,-8}", Chart);
                        // Same 29-byte layout and two-stage derivation as for the new dongle,
                        // using the old dongle's UID, PIN and MCDP.
                        var pinbit = new byte[29];
                        Array.Copy(pin1, pinbit, 4);
                        Array.Copy(pin2, 0, pinbit, 4, 4);
                        Array.Copy(mcdp, 0, pinbit, 8, 6);
                        Array.Copy(permitChart.ConvertToByteArray(0, permitChart.Length), 0, pinbit, 14, 8);
                        Array.Copy(occpm.ConvertToByteArray(0, occpm.Length), 0, pinbit, 22, 3);
                        var ed =
                            String.Format("{0:d}{1:00}", EdYear, EdMonth).Substring(2);

                        Array.Copy(ed.ConvertToByteArray(0, ed.Length), 0, pinbit, 25, 4);

                        var de = new Decryption();
                        de.Ahf(pinbit, dek, pinbit.Length); //decipher the pin
                        de.Kda(ek, oecp, dek); //decipher the permit


                        var pc = String.Format("{0,-8}", protectionControlCode);
                        Array.Copy(pc.ConvertToByteArray(0, pc.Length), 0, pinbit, 0, 8);
                        Array.Copy(fidStr.ConvertToByteArray(0, fidStr.Length), 0, pinbit, 8, 8);
                        Array.Copy(permitChart.ConvertToByteArray(0, permitChart.Length), 0, pinbit, 16, 8);
                        // decipher the occp and get chart_key memory

                        de.Ahf(pinbit, op, pinbit.Length - 5);
                        de.Kda(oecp, chartKeyMem, op);
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Compares yyyymm integers: the edition must be no earlier than both the current month and
        /// the month of dop. Example: edition 2005/03 is 200503, and a current month of 2005/04
        /// (200504) fails and records error 5.
        /// </summary>
        public override bool CanInstallUpdate(DateTime dop, MarinerNotice unm)
        {
            var isOk = true;

            var now = DateTime.Now;
            var ny = (now.Year * 100) + now.Month;
            var needDate = (dop.Year * 100) + dop.Month;
            var permitDate = (EdYear * 100) + EdMonth;

            if ((permitDate < ny) || (permitDate < needDate))
            {
                isOk = false;
                MessageRecorder.RecordArcsError(5,String.Format(ErrorMessageResource.ARCS_ERROR_05,Chart));
            }

            return isOk;
        }
    }
}
