/*
 * Enumerates chart install outcomes with None as the 0 default, and the last line adds aliases
 * that share their targets' values.
 */
namespace ArcsForGis.BusinessLayer.Chart
{
    public enum ChartInstallStatusType
    {
        None,
        AllChartsInstalledSuccessfully,
        NotAllChartsInstalledSuccessfully,
        NoChartsInstalled,
        NoChartsToInstallFromSelectedCd,
        NoChartCdFound,
        InvalidSourcePath,
        WrongArcsCd,
        FailedToFindUpdateCd,
        NoHardwareKey,
        UserCancel, StopInstallProcess, DeleteFailedContinueToInstall, AddFailedCreationContinueToInstall, AdmFileCouldNotBeCopied, PaperIssue,
        Unknown = None, Success = AllChartsInstalledSuccessfully, IncorrectPath = InvalidSourcePath, CdIssue = WrongArcsCd,
    }

    /// <summary>
    /// Here FailedToFindUpdateCd is 0 but in ChartInstallStatusType it is 8, so a numeric cast
    /// loses the name.
    /// </summary>
    public enum UpdateInstallStatusType
    {
        FailedToFindUpdateCd,
    }
}
