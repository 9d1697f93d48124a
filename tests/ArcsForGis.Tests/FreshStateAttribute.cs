using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Tests.BusinessLayer;
using System;
using System.Reflection;
using Xunit.Sdk;

namespace ArcsForGis.Tests
{
    /// <summary>
    /// Applied to the whole assembly: when a test ends, the product's settings are put back as they were when it
    /// began (after its class was made), and the licence, permits and chart lists it read are dropped, so the next
    /// test reads its own afresh.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly)]
    internal sealed class FreshStateAttribute : BeforeAfterTestAttribute
    {
        private SettingsScope _settings;

        public override void Before(MethodInfo methodUnderTest)
        {
            _settings = new SettingsScope(false);
        }

        public override void After(MethodInfo methodUnderTest)
        {
            _settings.Dispose();
            Drop(typeof(PermitMaintainer), "_permitMaintainer");
            Drop(typeof(CxData), "_cxData");
        }

        /// <summary>Drops a business-layer singleton, so the next fetch makes it afresh.</summary>
        internal static void Drop(Type type, string field)
        {
            type.GetField(field, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
    }
}
