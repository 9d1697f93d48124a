/*
 * Pins the product suite name, a cell error format with its {0} placeholder, and the company name
 * that SettingsScope builds the product key from.
 */
using ArcsForGis.Common.Resources;
using Xunit;

namespace ArcsForGis.Tests.Common
{
    public class ResourceTests
    {
        [Fact]
        public void ResourceLookupsGiveTheDesignersValues()
        {
            Assert.Equal("ARCS ArcView Suite", ArcsForGisResource.ProductSuiteName);
            Assert.Equal("Invalid data for Cell {0}", ErrorMessageResource.ARCS_ERROR_01);
            Assert.Equal("", ArcsForGisResource.Company);
        }
    }
}
