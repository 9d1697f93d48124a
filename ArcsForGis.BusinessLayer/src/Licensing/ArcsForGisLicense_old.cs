/*
 * Keeps the earlier hardware-key licence built on the Hasp_old reader. The single instance tries a
 * local key first, then a network logon, and reads the codes at 17 with a count of 20. Unlike the
 * newer class, the PIN bytes are kept as read, and CheckConnectedByForce goes through the
 * instance's own reader. A separate static probe checks both key types with a throwaway reader.
 */
using ArcsForGis.BusinessLayer.Licensing.Hasp_old;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;

using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;


namespace ArcsForGis.BusinessLayer.Licensing
{
	public class ArcsForGisLicense_old : IDisposable
	{
		private DongleReader _dongleReader = null;

		/// <summary>
		/// Null until ReadCodes succeeds; CheckPin and GetPin only read it after ReadCodes returns
		/// true.
		/// </summary>
		private byte[] _pin;
		private byte[] _uid = new byte[4];
		private byte[] _mcdp = new byte[6];

		/// <summary>
		/// The setter is public, so a caller that sets this to true stops FetchSingleton from ever
		/// running Initialise.
		/// </summary>
		public bool IsInitialised { get; set; }

		public bool PinChecked { get; private set; }

		public bool IsPinCheckedAndLicenseValid
		{
			get { return PinChecked && IsInitialised; }
		}

		private ArcsForGisLicense_old()
		{
		}


		public bool IgnorePin = false;

		public bool CheckPin(string pinToCheck)
		{
			PinChecked = false;

			if (IsInitialised && ReadCodes() && CheckConnectedByForce(false))
			{
				string pin = _pin.ConvertToAsciiString();
				if (pin.CompareTo(pinToCheck) == 0)
				{
					PinChecked = true;
				}
			}

			return PinChecked;
		}

		/// <summary>
		/// Goes through FetchSingleton(true), so an instance that is not yet initialised is
		/// initialised here with a hardware key before its reader is asked.
		/// </summary>
		public static bool CheckConnectedByForce(bool recordError = true)
		{
			bool connected = false;
			ArcsForGisLicense_old license = FetchSingleton(true);
			if (license.IsInitialised)
			{
				connected = license._dongleReader.CheckKey();
			}

			if (!connected & recordError)
			{
				MessageRecorder.RecordError("Failed to connect to hardware key!");
			}

			return connected;
		}

        private static ArcsForGisLicense_old _arcsForGisLicense = null;

		public static ArcsForGisLicense_old FetchSingleton(bool bUseHardwareKeyIn)
		{
			if (_arcsForGisLicense == null)
			{
				_arcsForGisLicense = new ArcsForGisLicense_old();
			}

			if (!_arcsForGisLicense.IsInitialised)
			{
				_arcsForGisLicense.Initialise(bUseHardwareKeyIn);
			}

			return _arcsForGisLicense;
		}

		#region "Private Member Fns"

		private bool _isCodesRead = false;

		/// <summary>
		/// A local key counts only if one block at 16 reads locally, after which the reader is
		/// switched to local use. Otherwise a network logon must succeed and a network key must be
		/// found. Codes are read only after either path succeeds.
		/// </summary>
		private void Initialise(bool UseHardwareKey)
		{
			IsInitialised = false;
			PinChecked = false;

			IgnorePin = false;

            if (UseHardwareKey)
            {
                _dongleReader = DongleReader.CreateDongleReader(26);

                StatusLogger.FetchSingleton().AddMessage("Checking for local hardware key.");
                if (_dongleReader.CheckForLocalKey())
                {
                    int blockToRead = 1;
                    byte[] blockData;
                    if (_dongleReader.ReadBlockLocal(16, out blockData, blockToRead))
                    {
                        IsInitialised = true;
                        _dongleReader.UseLocal();
                    }
                }
                else
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendLine("Failed to find local hardware key.");
                    msg.AppendLine("Checking for network hardware key.");
                    StatusLogger.FetchSingleton().AddMessage(msg.ToString());

                    if (_dongleReader.LogonNetHasp())
                    {
                        if (_dongleReader.CheckForNetworkKey())
                        {
                            IsInitialised = true;
                        }
                    }
                }

                if (IsInitialised)
                {
                    ReadCodes();
                }
                else
                {
                }

            }
            else
            {
                IsInitialised = true;
            }
		}

		internal byte[] GetPin()
		{
			if (ReadCodes())
			{
				return _pin;
			}

			return new byte[0];
		}

		internal byte[] GetUid()
		{
			if (ReadCodes())
			{
				return _uid;
			}

			return new byte[0];
		}

		internal byte[] GetMcdp()
		{
			if (ReadCodes())
			{
				return _mcdp;
			}

			return new byte[0];
		}

		private bool ReadCodes()
		{
			if (!_isCodesRead && IsInitialised)
			{
				List<byte> data;
				if (FetchCodes(out data))
				{
					if (data != null)
					{
						// Takes the PIN from the first four bytes as stored, hex text for the UID
						// from 4 onward and for the MCDP from 12 onward, so the fetched data must
						// reach byte 23.
						_pin = data.CreateSubByteArray(0, 4);

						byte[] tempArray = data.CreateSubByteArray(4, 8);
						string tempStr = tempArray.ConvertToAsciiString();
						_uid = tempStr.ConvertHexStringToByteArray();

						tempArray = data.CreateSubByteArray(12, 12);
						tempStr = tempArray.ConvertToAsciiString();
						_mcdp = tempStr.ConvertHexStringToByteArray();

						_isCodesRead = true;
					}
				}
			}
			return _isCodesRead;
		}

		#region Uid and MCDp fetcher

		/// <summary>
		/// Returns false and an empty list on failure, which leaves the codes unread so the next
		/// ReadCodes call retries.
		/// </summary>
		private bool FetchCodes(out List<byte> data)
		{
			bool success = false;
			data = new List<byte>();

			if (_dongleReader != null)
			{
				byte[] buf;
                if (_dongleReader.ReadBlock(17, out buf, 20))
				{
					data.AddRange(buf);

					success = true;
				}
			}

			return success;
		}


		#endregion Uid and MCDp fetcher

		#endregion "Private members"


		#region IDisposable Members
		void IDisposable.Dispose()
		{
			Dispose();
		}

		protected bool IsDisposed { get; set; }

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
        /// <summary>
        /// Uses its own reader and leaves the singleton alone. A network logon is tried even after
        /// a local key was found, either success gives true, and the reader is logged out in every
        /// case.
        /// </summary>
        public static bool customCheckDongleConnected()
        {
            bool connected = false;
            DongleReader _dongleReader = DongleReader.CreateDongleReader(26);
            if (_dongleReader.CheckForLocalKey())
            {
                connected = true;
               
            }
            if(_dongleReader.LogonNetHasp())
            {
                if(_dongleReader.CheckForNetworkKey())
                {
                    connected = true;
                }
            
            }

            _dongleReader.LogOut();
            return connected;
        }
		protected virtual void Dispose(bool disposing)
		{
			if (!this.IsDisposed)
			{
				if (disposing)
				{
				}

				if (_dongleReader != null)
				{
					_dongleReader.LogOut();
					_dongleReader = null;
				}
			}
			this.IsDisposed = true;
		}

		~ArcsForGisLicense_old()
		{
			Dispose(false);
		}
		#endregion //IDisposable Members
	}
}
