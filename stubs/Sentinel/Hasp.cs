// Stand-in for the USB licence key's .NET API (the members the business layer calls), written from its callers.
// It behaves as a machine with no key attached and no licence manager: every login fails, nothing is read.
using System;

namespace Aladdin.HASP
{
    public enum HaspStatus
    {
        StatusOk = 0,
        KeyNotFound,
        TooManyUsers,
        DeviceError,
        AlreadyLoggedOut = 503
    }

    public enum HaspFileId
    {
        ReadOnly
    }

    public class HaspFeature
    {
        public static HaspFeature FromFeature(int feature)
        {
            return new HaspFeature();
        }
    }

    public class HaspFile
    {
        public HaspStatus Read(ref string data)
        {
            data = string.Empty;
            return HaspStatus.KeyNotFound;
        }
    }

    public class Hasp : IDisposable
    {
        public Hasp(HaspFeature feature)
        {
        }

        public HaspStatus Login(string vendorCode, string scope)
        {
            return HaspStatus.KeyNotFound;
        }

        public HaspStatus Logout()
        {
            return HaspStatus.AlreadyLoggedOut;
        }

        public bool IsLoggedIn()
        {
            return false;
        }

        public HaspFile GetFile(HaspFileId fileId)
        {
            return new HaspFile();
        }

        public void Dispose()
        {
        }
    }
}
