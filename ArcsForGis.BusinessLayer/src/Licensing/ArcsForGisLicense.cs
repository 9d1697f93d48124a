/*
 * Checks the licence against a hardware key. A single lazily created instance finds a local or
 * network key, reads a run of bytes from it and splits them into a four-character PIN, a UID array
 * and an MCDP array. CheckPin and the internal getters then serve these values. FetchSingleton
 * must run first because it calls Initialise, and ReadCodes caches its result so the key is only
 * read until one read succeeds. The static connection checks create their own readers and never
 * use the instance's fields, and Dispose logs the instance's reader out.
 */
using ArcsForGis.BusinessLayer.Licensing.Hasp;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;

using System;
using System.Text;
using System.Windows.Forms;


namespace ArcsForGis.BusinessLayer.Licensing
{
	public class ArcsForGisLicense : IDisposable
	{
		/// <summary>
		/// Assigned only by Initialise when a hardware key is used; without a key it stays null, so
		/// FetchCodes fails and every getter returns an empty array.
		/// </summary>
		private DongleReader _dongleReader = null;

		/// <summary>
		/// ReadCodes writes _pin in place, but replaces _uid and _mcdp with arrays from
		/// ConvertHexStringToByteArray, so their sizes here only hold until the codes are read.
		/// </summary>
		private byte[] _pin = new byte[4];
		private byte[] _uid = new byte[8];
		private byte[] _mcdp = new byte[12];

		public bool IsInitialised { get; private set; }

		public bool PinChecked { get; private set; }

        public bool IsPinCheckedAndLicenseValid
		{
			get { return PinChecked && IsInitialised; }
		}

		private ArcsForGisLicense()
		{
		}


		/// <summary>
		/// Reset to false by Initialise and not read anywhere in this class.
		/// </summary>
		public bool IgnorePin = false;

		/// <summary>
		/// Clears PinChecked first, then needs an initialised instance, readable codes and a live
		/// key, checked without recording an error, before comparing. A null pinToCheck compares as
		/// unequal, so PinChecked stays false.
		/// </summary>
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
		/// A local key is logged into and reported connected with no further check. A network key
		/// is initialised and probed, then retried through the HASP reader if that fails. Any other
		/// answer from LocalORNetwork returns false with nothing recorded.
		/// </summary>
		public static bool CheckConnectedByForce(bool recordError = true)
		{ 
		
		    bool connected = false;

          

		    NewDongle dongle = new NewDongle(); 
		    string localORNetwork = dongle.LocalORNetwork();      

            if (localORNetwork == "Local")
            {
              
                DongleReader dongleReader = DongleReader.CreateDongleReader(26);
                dongleReader.LocalLoginToDongle();
                connected = true;                
            }

            if (localORNetwork == "Network")
            {
           
                
                if (dongle.Initialise(true))
                {
                    connected = CheckDongleConnected();
                    if (!connected)
                        DongleReader.ReleaseAll();
                }
                
                // The error is recorded here, before the HASP retry below, whatever that retry
                // returns.
                if (!connected & recordError)
                {

                    MessageRecorder.RecordError("Failed to connect to hardware key!");


                }

                if (!connected)
                {


                    // Only a reader reporting a HASP key is logged into, and it counts as
                    // connected only if the login is confirmed and CheckDongleConnected also
                    // succeeds.
                    DongleReader dongleReader = DongleReader.CreateDongleReader(26);
                    bool bIsHasp = dongleReader.IsHasp();
                    if (bIsHasp)
                    {
                        dongleReader.LoginToDongle();
                        if (dongleReader.CheckDongleLoggedIn() && CheckDongleConnected())
                        {

                            connected = true;
                        }
                        else
                        {
                            connected = false;
                            DongleReader.ReleaseAll();

                        }

                    }
                    else
                    {

                        // Shows a modal box, so this call does not return until the user dismisses
                        // it.
                        MessageBox.Show(HaspCustomMesage.HKEYNOTFOUND, "Alert !!",MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        connected = false;
                        DongleReader.ReleaseAll();


                    }

                }

            }
            return connected;
		}

        /// <summary>
        /// If a key is already logged in, it is connected when one block at 16 can be read.
        /// Otherwise it tries a local key, then a network key, then a logged-in HASP key, in that
        /// order, and the first success wins.
        /// </summary>
        public static bool CheckDongleConnected()
		{
			bool connected = false;
            DongleReader dongleReader = DongleReader.CreateDongleReader(26);
            if (DongleReader.IsDongleLoggedIn())
            { 
                    int blockToRead = 1;
                    byte[] blockData;
                    if (dongleReader.ReadBlock(16, out blockData, blockToRead))
                    {
                        connected = true;
                        
                    }
              
            }
            else
            {// if not logged in or connected then we need to detect hardware key, can be local or network
                StatusLogger.FetchSingleton().AddMessage("Checking for local hardware key.");
                if (dongleReader.CheckForLocalKey())
                {
                    connected = true;
                }
                else if (dongleReader.CheckForNetworkKey())
                {
                    StringBuilder msg = new StringBuilder();
                    msg.AppendLine("Failed to find local hardware key.");
                    msg.AppendLine("Checking for network hardware key.");
                    StatusLogger.FetchSingleton().AddMessage(msg.ToString());

                    connected = true;
                }
                else
                {
                    bool bIsHasp = dongleReader.IsHasp();
                    if (bIsHasp == true)
                    {
                        if (dongleReader.CheckDongleLoggedIn() == true)
                        {
                            connected = true;
                        }
                        else
                        {
                            StringBuilder msg = new StringBuilder();
                            msg.AppendLine("Hardware key not found !");
                            StatusLogger.FetchSingleton().AddMessage(msg.ToString());
                            connected = false;
                        }
                    }
                    else
                    {
                        connected = false;
                    }
                }


            }

			return connected;
		}

        /// <summary>
        /// Created once and never cleared, not even by Dispose, which leaves IsInitialised as it
        /// was.
        /// </summary>
        private static ArcsForGisLicense _arcsForGisLicense = null;

		/// <summary>
		/// Reruns Initialise on every call while IsInitialised is false, so bUseHardwareKeyIn only
		/// counts until initialisation succeeds. For example, a first call with false initialises
		/// without a key, and a later call with true gets the same keyless instance.
		/// </summary>
		public static ArcsForGisLicense FetchSingleton(bool bUseHardwareKeyIn)
		{
            if (_arcsForGisLicense == null)
            {
                _arcsForGisLicense = new ArcsForGisLicense();
            }

            if (!_arcsForGisLicense.IsInitialised)
            {
                _arcsForGisLicense.Initialise(bUseHardwareKeyIn);
            }

			return _arcsForGisLicense;
		}

		#region "Private Member Fns"

		/// <summary>
		/// Never cleared, not even by Initialise, so after one successful read later calls return
		/// the cached arrays without touching the key.
		/// </summary>
		private bool _isCodesRead = false;

        /// <summary>
        /// With a hardware key, runs the same detection order as CheckDongleConnected without the
        /// HASP fallback, then reads the codes. Without a key, it only marks the instance
        /// initialised.
        /// </summary>
        private void Initialise(bool UseHardwareKey)
        {
            IsInitialised = false;
            PinChecked = false;
            IgnorePin = false;

            if (UseHardwareKey)
            {
                _dongleReader = DongleReader.CreateDongleReader(26);
                if (DongleReader.IsDongleLoggedIn())
                {

                    int blockToRead = 1;
                    byte[] blockData;
                    if (_dongleReader.ReadBlock(16, out blockData, blockToRead))
                    {
                        IsInitialised = true;
                    }
                }
                else
                {// if not logged in or connected then we need to detect hardware key, can be local or network
                    StatusLogger.FetchSingleton().AddMessage("Checking for local hardware key.");
                    if (_dongleReader.CheckForLocalKey())
                    {
                        IsInitialised = true;
                    }
                    else if (_dongleReader.CheckForNetworkKey())
                    {
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Failed to find local hardware key.");
                        msg.AppendLine("Checking for network hardware key.");
                        StatusLogger.FetchSingleton().AddMessage(msg.ToString());

                        IsInitialised = true;
                    }
                    else
                    {
                        StringBuilder msg = new StringBuilder();
                        msg.AppendLine("Hardware key not found !");
                        StatusLogger.FetchSingleton().AddMessage(msg.ToString());
                        IsInitialised = false;
                    }
                }
                if (IsInitialised)
                {
                    // The result is ignored here; a failed read is retried by ReadCodes on the
                    // next getter or CheckPin call.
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
		/// <summary>
		/// Returns the cached field array itself, not a copy, or an empty array when the codes
		/// cannot be read.
		/// </summary>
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

		/// <summary>
		/// Needs at least 24 bytes. Each byte is reduced to the first character of its uppercase
		/// hex form: 0x3A gives "3A" and keeps '3', while 0x05 gives "5" and keeps '5'. Bytes 0 to
		/// 3 become the PIN, bytes 4 to 11 an eight-character hex string for the UID, and bytes 12
		/// to 23 a twelve-character one for the MCDP.
		/// </summary>
		private bool ReadCodes()
		{
            if (!_isCodesRead && IsInitialised)
            {
                byte[] data;
                if (FetchCodes(out data))
                {
                    if (data != null)
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _pin[i] = Encoding.ASCII.GetBytes(data[i].ToString("X"))[0];
                        }

                        byte[] tempArray = new byte[8];
                        for (int i = 4; i < 12; i++)
                        {
                            tempArray[i - 4] = Encoding.ASCII.GetBytes(data[i].ToString("X"))[0];
                        }
                        string tempStr = tempArray.ConvertToAsciiString();
                        _uid = tempStr.ConvertHexStringToByteArray();

                        tempArray = new byte[12];
                        for (int i = 12; i < 24; i++)
                        {
                            tempArray[i - 12] = Encoding.ASCII.GetBytes(data[i].ToString("X"))[0];
                        }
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
		/// Asks ReadBlock at 16 for a count of 24, the same call CheckDongleConnected makes with a
		/// count of 1. On failure buf holds 48 zero bytes, but ReadCodes ignores it because false
		/// is returned.
		/// </summary>
		private bool FetchCodes(out byte[] buf)
		{
            
			bool success = false;
			buf = new byte[48];

			if (_dongleReader != null)
			{
				byte[] data;
				if (_dongleReader.ReadBlock(16, out data, 24))
				{
					buf = data;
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
		/// The disposing branch is empty, so both the explicit and finalizer paths log the reader
		/// out. The IsDisposed check keeps LogOut to a single call.
		/// </summary>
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

		/// <summary>
		/// Runs only if Dispose was never called, since Dispose suppresses finalization.
		/// </summary>
		~ArcsForGisLicense()
		{
			Dispose(false);
		}
		#endregion //IDisposable Members
	}
}
