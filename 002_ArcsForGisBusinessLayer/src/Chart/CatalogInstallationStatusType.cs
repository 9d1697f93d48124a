namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Result of comparing the catalogue being installed with the one already present, by age and
    /// by chart or full catalogue kind.
    /// </summary>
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
        InstallingOlderFullCatalogOverNewerChartCatalog
    }
}
