/*
 * Parses one fixed-width skipper chart permit string into chart number, notice, sequence, session
 * key and checksum fields, then validates and uses it when a chart packet is opened. FetchAndRead
 * builds an instance through the private constructor and Read, and Copy clones one. CheckPermit
 * runs a fixed chain and stops at the first failure: checksum validity in the base class, sequence
 * against the header code, notice comparison against the header and on-disk catalogue, then key
 * derivation in DecryptXcp. Write emits the fields in the order Read parses them, and
 * IsPermitNewer and CanInstallUpdate compare permits by sequence and notice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Diagnostics;
using System.Windows;

using ArcsForGis.Common;
using ArcsForGis.Common.Resources;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Cipher;
using ArcsForGis.BusinessLayer.Chart;

namespace ArcsForGis.BusinessLayer.Licensing
{
    /// <summary>
    /// Skipper variant of PermitInfo. Its state is filled only by Read or Copy, so instances come
    /// only from FetchAndRead and Copy.
    /// </summary>
    public class SkipperPermitInfo: PermitInfo
    {
        #region Member properties
        /// <summary>
        /// Version of Licence packet.Used to Validate It With HeaderInfo Version Number.
        /// </summary>
        private string _Pseq;
        /// <summary>
        /// Session Encryption Complete Key
        /// </summary>
        private string _SECK;
        /// <summary>
        /// CheckSum
        /// </summary>
        private string _CSCP;

        /// <summary>
        /// Notice To Marine
        /// </summary>
        public MarinerNotice MarinerNotice { get; private set; }
        #endregion
        #region Access Methods
        /// <summary>
        /// FetchAndRead
        /// </summary>
        internal static SkipperPermitInfo FetchAndRead(string chartPermit)
        {
            // Read throws ArgumentOutOfRangeException if chartPermit is shorter than 35
            // characters, and NullReferenceException if it is null.
            SkipperPermitInfo permitInfo = new SkipperPermitInfo();
            permitInfo.Read(chartPermit);
            return permitInfo;
        }
        /// <summary>
        /// Copy
        /// </summary>
        internal static SkipperPermitInfo Copy(SkipperPermitInfo permit)
        {
            // Copies the field values and clones the notice through MarinerNotice.Copy, so the new
            // permit does not share the notice object with the source.
            SkipperPermitInfo permitInfo = new SkipperPermitInfo()
            {
                Chart = permit.Chart,
                ChartOriginal = permit.ChartOriginal,
                MarinerNotice = MarinerNotice.Copy(permit.MarinerNotice),
                _Pseq = permit._Pseq,
                _SECK = permit._SECK,
                _CSCP = permit._CSCP
            };
            return permitInfo;
        }
        #endregion
        /// <summary>
        /// Private so that the only way to get an instance is through FetchAndRead or Copy.
        /// </summary>
        private SkipperPermitInfo()
        {

        }

        /// <summary>
        /// Fixed layout: chars 0-7 chart number, 8-16 notice (9 chars), 17-18 sequence, 19-30
        /// session key (12 hex chars, 6 bytes), 31-34 checksum. Characters after 34 are ignored.
        /// </summary>
        private void Read(string chartPermit)
        {
            ChartOriginal = chartPermit.Substring(0, 8);
            // The raw eight-character field keeps its trailing '+' padding for Write and the
            // checksum; Chart drops it. For example, "AB12++++" gives the chart "AB12".
            Chart = ChartOriginal.TrimEnd('+');
            MarinerNotice = MarinerNotice.Fetch();
            MarinerNotice.SetNotice(chartPermit.Substring(8, 9));
            _Pseq = chartPermit.Substring(17, 2);
            _SECK = chartPermit.Substring(19, 12);
            _CSCP = chartPermit.Substring(31, 4);
        }

        public override bool CheckPermitValidity(bool bUseHardwareKey, bool nEW, bool oLD)
        {
            // Rebuilds the first 31 characters of the permit, everything except the checksum, so
            // the base class can check them against _CSCP.
            string chartPermit = string.Format("{0}{1}{2}{3}", ChartOriginal, MarinerNotice.Notice, _Pseq, _SECK);
            return BaseCheckPermitValidity(chartPermit, _CSCP, Chart, bUseHardwareKey, nEW, oLD);
        }
        public override bool CheckPermit(ArcsForGis.BusinessLayer.Chart.ArcTypes.PacketInfo packet,
                                         bool bIgnorePIN,
                                         bool bUseHardwareKey,
                                         bool nEWHardwarekeyFound,
                                         bool oLDHardwareKeyFound)
        {
            // Debug-only guard; it is removed from release builds.
            System.Diagnostics.Debug.Assert(GetPermitType() == PermitType.SkipperPermit);
            // The order matters: each later check uses fields that only the earlier checks have
            // validated, and any failure stops the chain.
            if (!CheckPermitValidity(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                return false;
            }
            // A mismatch is rejected in both directions; CheckVersion2 has already recorded the
            // matching error.
            if (!CheckVersion2(packet.HdrInfo.ProtectionControlCode))
            {
                return false;
            }
            // Only result 2 rejects. Result 0, a newer chart in the catalogue, still passes with a
            // warning already recorded.
            if (CheckPermitNM2(packet.HdrInfo.GeneralInfo.LatestNM.Notice) == 2)
            {
                return false;
            }
            // No FID string is passed; the skipper path builds its key input from the license,
            // chart, code and notice only.
            if (!DecryptXcp(packet.HdrInfo.ProtectionControlCode, null, packet.ChartKey,bIgnorePIN,bUseHardwareKey,
                nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                return false;
            }
            return true;
        }

        #region Private Methods
        /// <summary>
        /// Compares the first byte of the hex sequence with the decimal number in the first three
        /// characters of the header code. For example, _Pseq "0A" gives 10, and a code starting
        /// "010" gives 10, so they match.
        /// </summary>
        private bool CheckVersion2(string protectionControlCode)
        {
            // Convert.ToInt32 throws FormatException if these three characters are not digits.
            string pCode = protectionControlCode.Substring(0, 3);

            byte[] pseq = _Pseq.ConvertHexStringToByteArray();
            int pcode = Convert.ToInt32(pCode);
            int PermitVersion = pseq[0];
            bool bResult = (PermitVersion == pcode);
            
            if(false==bResult)
            {
                // The permit sequence being ahead of the header records error 14, and being behind
                // records error 13; both return false.
                if (PermitVersion > pcode)
                {//<add key="ErrorID14" value="04 [CHART]^ ERRORINTERNAL; Int_Error date mm yyyy - Downloaded Update Probably Incomplete, Try Re-activating To Accept Update or Check Downloads." />
                    MessageRecorder.RecordArcsError(14, string.Format(ErrorMessageResource.ARCS_ERROR_14, Chart, _Pseq));
                }
                else if (PermitVersion < pcode)
                {
                    MessageRecorder.RecordArcsError(13, string.Format(ErrorMessageResource.ARCS_ERROR_13, Chart, _Pseq));
                }
            }
            
            return bResult;            
        }

        /// <summary>
        /// Returns 1 for OK, 2 for reject, and 0 for accepted with a warning. It compares the
        /// permit notice (nm1) with the packet header notice (nm2) using culture-sensitive string
        /// ordering.
        /// </summary>
        private int CheckPermitNM2(string headerNM)
        {
            int checkResult = 2;
            string nm1 = this.MarinerNotice.Notice;
            string nm2 = headerNM;
            if (string.Compare(nm1, nm2) == 0)
            {
                checkResult = 1;   // Ok
            }
            else if (string.Compare(nm1, nm2) < 0)
            {
                //  <add key="ErrorID15" value="04 [CHART]^ ERRORINTERNAL; Unable to read chart NM from UNKNOWN error.Chart is dated more recently than current NM." />
                MessageRecorder.RecordArcsError(15, string.Format(ErrorMessageResource.ARCS_ERROR_15, Chart));
                // The permit notice sorts before the header notice, so the chart is newer than the
                // permit covers.
                checkResult = 2;   // rejected                
            }
            else
            {
                // When the permit notice is ahead of the header, the pointer and catalogue files
                // under the ARCS path are read to find this chart's catalogue notice.
                string arcsPath = RegistryHelper.FetchSingleton().GetArcsPath();
                string ptrFilePath = arcsPath + ArcsForGisResource.InfoFileDirectory + ArcsForGisResource.PtrFile;
                string catInfoPath = arcsPath + ArcsForGisResource.InfoFileDirectory +  ArcsForGisResource.CatFile;
                ArcsFileReader ptrReader = ArcsFileReader.FetchSingleton();
                List<ArcsForGis.BusinessLayer.Chart.ArcTypes.PacketInfo> hdrList = new List<ArcsForGis.BusinessLayer.Chart.ArcTypes.PacketInfo>();

                if (!ptrReader.ReadPtrFileData(ptrFilePath, hdrList))
                {
                    MessageRecorder.RecordError(string.Format("{0} not found! Unable to continue.", ptrFilePath));
                    // A missing pointer or catalogue file is logged but does not reject; the
                    // result is forced to OK.
                    checkResult = 1;
                }
                else if (!ptrReader.ReadCatFileData(catInfoPath, hdrList, true))
                {
                    MessageRecorder.RecordError(string.Format("{0} not found! Unable to continue.", catInfoPath));
                    checkResult = 1;
                }
                else
                {
                    // First catalogue entry whose chart number equals Chart, compared by string
                    // CompareTo. If none is found, checkResult stays 2 and the permit is rejected.
                    ArcsForGis.BusinessLayer.Chart.ArcTypes.PacketInfo chart = hdrList.Where(x => x.CatInfo.ChartNo.CompareTo(this.Chart) == 0).FirstOrDefault();
                    if (chart != null)
                    {
                        string nmInHeader = chart.CatInfo.LatestNM.Notice;
                        string chartNo = this.Chart;
                        // The last five and first four characters of the notice are passed to the
                        // message; the notice must be at least five characters long.
                        string nmYear = this.MarinerNotice.Notice.Substring(this.MarinerNotice.Notice.Length - 5);
                        string nmWeek = this.MarinerNotice.Notice.Substring(0, 4);
                        // The permit notice sorts below the catalogue's, so error 16 is recorded,
                        // but the result is still OK.
                        if (string.Compare(nm1, nmInHeader) < 0)
                        {

                            string headerNMYear = chart.CatInfo.LatestNM.Notice.Substring(chart.CatInfo.LatestNM.Notice.Length - 5);
                            string headerNMWeek = chart.CatInfo.LatestNM.Notice.Substring(0, 4);
                            //<add key="ErrorID16" value="04 [CHART]^ ERRORINTERNAL; Unable to read chart NM from UNKNOWN error. Chart is Dated Last NM[MM-YY] " />
                            MessageRecorder.RecordArcsError(16, string.Format(ErrorMessageResource.ARCS_ERROR_16, 
                                chartNo, nmYear, nmWeek, headerNMYear, headerNMWeek));
                            checkResult = 1;    // Ok                    
                        }
                        else if (string.Compare(nm2, nmInHeader) == 0
                                 ||
                                string.Compare(nm1, nmInHeader) == 0)
                        {
                                // The header or the permit notice equals the catalogue's, so
                                // warning 18 is recorded and the result is OK.
                                string userNmWeek = nm2.Substring(0, 4);
                                string userNmYear = nm2.Substring(nm2.Length - 5);
                                //<!-- [CHART]^ WARNING; [MM-YY] [WEEK]  Charts are upto dated last NM -->
                                MessageRecorder.RecordArcsWarning(18, 
                                    string.Format(ErrorMessageResource.ARCS_ERROR_18, chartNo, nmYear, nmWeek,
                                                    userNmYear, userNmWeek));
                                checkResult = 1;    // Ok         
                        }
                        else
                        {
                                string headerNMYear = chart.CatInfo.LatestNM.Notice.Substring(chart.CatInfo.LatestNM.Notice.Length - 5);
                                string headerNMWeek = chart.CatInfo.LatestNM.Notice.Substring(0, 4);
                                //<!-- [CHART]^ WARNING; [MM-YY] [WEEK] From A Recently Dated Chart is being used for this area. -->
                                MessageRecorder.RecordArcsWarning(17,
                                    string.Format(ErrorMessageResource.ARCS_ERROR_17, chartNo, nmYear, nmWeek,
                                            headerNMYear, headerNMWeek));
                                // The catalogue notice differs from both the header and the permit
                                // notices, so warning 17 is recorded and the result is 0, which
                                // CheckPermit still accepts.
                                checkResult = 0;
                        }
                    }
                    else
                    {
                        MessageRecorder.RecordError(string.Format("{0} not found after reading chart headers! Unable to continue.", this.Chart));
                    }
                }
            }
            return checkResult;
        }

        /// <summary>
        /// DecryptXcp
        /// </summary>
        public override bool DecryptXcp(string protectionControlCode, 
                                        string fidStr, 
                                        byte[] chartKeyMem,
                                        bool bIgnorePIN,
                                        bool bUseHardwareKey,
                                        bool nEWHardwarekeyFound,
                                        bool oLDHardwareKeyFound)
        {
            bool bSuccess = false;
            ArcsForGisLicense license = ArcsForGisLicense.FetchSingleton(bUseHardwareKey);

            // bIgnorePIN only requires the license to be initialised; otherwise the PIN must have
            // been checked and the license must be valid.
            bool valid = bIgnorePIN ? license.IsInitialised : license.IsPinCheckedAndLicenseValid;
            if (valid)
            {
                byte[] KsArray = new byte[6];
                byte[] SKArray = new byte[6];
                // 39-byte input: UID 0-3, PIN 4-7, MCDP 8-13, chart number 14-21, protection code
                // 22-29, notice 30-38.
                byte[] InBuf = new byte[27 + 12];
                System.Array.Copy(license.GetUid(), InBuf, 4);
                System.Array.Copy(license.GetPin(), 0, InBuf, 4, 4); //PIN bytes offset 4 to 7
                System.Array.Copy(license.GetMcdp(), 0, InBuf, 8, 6); //MCDP bytes offset 8 to 13
                // Left-aligned and padded with spaces to at least 8 characters; only the first 8
                // bytes are copied, so a longer value is cut off.
                string charNo = string.Format("{0,-8}", Chart);
                byte[] chartNumArray = charNo.ConvertToByteArray(0, charNo.Length);
                System.Array.Copy(chartNumArray, 0, InBuf, 14, 8); //chart number bytes offset 14 to 21
                string pcc = string.Format("{0,-8}", protectionControlCode);
                byte[] protectionControlCodeBytes = pcc.ConvertToByteArray(0, pcc.Length);
                System.Array.Copy(protectionControlCodeBytes, 0, InBuf, 22, 8);   //PCC bytes offset 22 to 29
                byte[] noticeMarinerBytes = MarinerNotice.Notice.ConvertToByteArray(0, MarinerNotice.Notice.Length);
                // Copying 9 bytes throws if the notice converts to fewer than 9 bytes.
                System.Array.Copy(noticeMarinerBytes, 0, InBuf, 30, 9); //Nm bytes offset 30 to 38

                Decryption dnp = new Decryption();
                // The whole 39-byte buffer and KsArray go to Ahf. KsArray is then passed with the
                // session key bytes to Kda, along with the caller's chartKeyMem.
                dnp.Ahf(InBuf, KsArray, 39);

                // The 12 hex characters of _SECK convert to the 6 bytes used in the Kda call.
                SKArray = _SECK.ConvertHexStringToByteArray();
                dnp.Kda(SKArray, chartKeyMem, KsArray);
                // Success means only that the license passed the check and both calls returned
                // without throwing.
                bSuccess = true;
            }
            return bSuccess;
        }
        #endregion
        #region IPermitInfo interface methods and properties
        /// <summary>
        /// GetPermitType 
        /// </summary>
        /// <returns>enum PermitType</returns>
        public override PermitType GetPermitType()
        {
            return PermitType.SkipperPermit;
        }

        /// <summary>
        /// IsPermitNewer
        /// </summary>
        public override bool IsPermitNewer(PermitInfo other)
        {
            // Any non-skipper argument, including null, fails the cast and throws
            // ArgumentNullException.
            SkipperPermitInfo skipperOther = other as SkipperPermitInfo;
            if (skipperOther == null)
            {
                throw new ArgumentNullException("Failed to cast the other PermitInfo as a SkipperPermitInfo object!");
            }
            bool bIsPermitNewer = false;
            // The sequences are compared as strings, culture-sensitive. For example, "0B" versus
            // "0A" is greater, so this permit counts as newer.
            int result = _Pseq.CompareTo(skipperOther._Pseq);
            if (result > 0)
            {
                bIsPermitNewer = true;
            }
            else if (result == 0)
            {
                // With equal sequences, the later notice decides; equal notices mean not newer.
                bIsPermitNewer = (this.MarinerNotice.CompareTo(skipperOther.MarinerNotice) > 0);
            }
            return bIsPermitNewer;
        }
        /// <summary>
        /// Write
        /// </summary>
        public override void Write(StreamWriter sw)
        {
            // Writes the same 35-character layout that Read parses, so a written line can be read
            // back by FetchAndRead, followed by a bare '\n'.
            sw.Write(ChartOriginal);
            sw.Write(this.MarinerNotice.Notice);
            sw.Write(_Pseq);
            sw.Write(_SECK);
            sw.Write(_CSCP);
            sw.Write('\n');
        }
        #endregion

        #region IInstlallableItem interface methods and properties
        /// <summary>
        /// CanInstallUpdate
        /// </summary>
        public override bool CanInstallUpdate(DateTime dop, MarinerNotice unm)
        {
            // Equal notices fall through both branches, so the update is installable with no
            // message; the dop argument is not read.
            bool bInstallable = true;
            if (this.MarinerNotice.CompareTo(unm) > 0)
            {//key was renewed with warning
                // The permit notice is later than unm: the update is installable, but warning 6 is
                // recorded with the last five and first four characters of both notices.
                bInstallable = true;
                string nm = this.MarinerNotice.Notice;
                string errMsg = string.Format(ErrorMessageResource.ARCS_ERROR_06, 
                    this.Chart, unm.Notice.Right(5), unm.Notice.Left(4), nm.Right(5), nm.Left(4));
                MessageRecorder.RecordArcsWarning(6, errMsg);
            }
            else if (this.MarinerNotice.CompareTo(unm) < 0)
            {//key was renewed without warning/
                // The permit notice is earlier than unm: the update is refused and error 7 is
                // recorded.
                bInstallable = false;
                MessageRecorder.RecordArcsError(7, string.Format(ErrorMessageResource.ARCS_ERROR_07, this.Chart));                
            }
            return bInstallable;
        }
        #endregion
    }
}
