using ArcsForGis.BusinessLayer.Licensing;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer.Licensing
{
    /// <summary>
    /// The key stand-ins answer as a machine with no key plugged in: the path every program start takes here.
    /// </summary>
    public class KeyDetectionTests
    {
        [Fact]
        public void WithNoKeyPluggedInNeitherKeyIsFound()
        {
            Assert.False(ArcsForGisLicense_old.customCheckDongleConnected());
            Assert.False(NewDongle.customCheckDongleConnected());
            Assert.False(ArcsForGisLicense.CheckConnectedByForce(false));
        }

        [Fact]
        public void WithNoKeyPluggedInNoPinIsAccepted()
        {
            Assert.False(ArcsForGisLicense_old.FetchSingleton(true).CheckPin("1A2B"));
            Assert.False(ArcsForGisLicense.FetchSingleton(true).CheckPin("1A2B"));
        }
    }
}
