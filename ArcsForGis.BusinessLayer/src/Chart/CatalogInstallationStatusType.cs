/*
 * Enumerates catalog installation statuses from Unknown, the 0 default, up to value 8, then gives
 * each of the values 1 to 8 further names.
 */
namespace ArcsForGis.BusinessLayer.Chart
{
    public enum CatalogInstallationStatusType
    {
        Unknown,
        Ok,
        InstallingOlderChartCatalog,
        InstallingDifferentChartCatalog,
        InstallingOlderFullCatalog,
        InstallingNewerChartCatalogOverOlderFullCatalog,
        InstallingOlderChartCatalogOverNewerFullCatalog,
        InstallingChartCatalogOverFullCatalogWithSameDate,
        InstallingOlderFullCatalogOverNewerChartCatalog,

        // The same values under the names the Maintenance screens ask about.
        EverythingIsUpToDate = Ok, IsSameCatalog = Ok, IsCurrent = Ok,
        /// <summary>
        /// Each alias is its target's number, so Ok and its three aliases cannot be separate case
        /// labels in one switch, and ToString on such a value returns only one of its names.
        /// </summary>
        MapIdSame_DateOlder = InstallingOlderChartCatalog,
        MapIdDifferent = InstallingDifferentChartCatalog,
        MapIdSame_DateNewer = InstallingOlderFullCatalog,
        MapIdLess_DateNewer = InstallingNewerChartCatalogOverOlderFullCatalog,
        MapIdLess_DateOlder = InstallingOlderChartCatalogOverNewerFullCatalog,
        MapIdLess_DateSame = InstallingChartCatalogOverFullCatalogWithSameDate,
        MapIdMore_DateOlder = InstallingOlderFullCatalogOverNewerChartCatalog
    }
}
