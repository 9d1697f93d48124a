/*
 * Checks RegistryHelper's folder and logging settings, both at their defaults and after being set.
 * Also checks that LogFileConfiguration and CsvLogFile follow the logging settings. Each test runs
 * in its own SettingsScope, which empties the product key first and restores it on Dispose.
 */
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common.Enumerations;
using ArcsForGis.Common.Messaging;
using System;
using System.IO;
using Xunit;

namespace ArcsForGis.Tests.BusinessLayer
{
    public class SettingsTests : IDisposable
    {
        private readonly SettingsScope _settings = new SettingsScope();
        private readonly RegistryHelper _registry = RegistryHelper.FetchSingleton();

        public void Dispose()
        {
            _settings.Dispose();
        }

        [Fact]
        public void FoldersAreKeptEndingInASeparator()
        {
            // With nothing stored, the ARCS path is "" and the chart source is "D:\\".
            Assert.Equal("", _registry.GetArcsPath());
            Assert.Equal("D:\\", _registry.GetChartSourcePath());
            // A loader folder without a trailing separator is not stored: the value stays "".
            _registry.SetARCSLoaderInstallDirectory(null, "/opt/loader");
            Assert.Equal("", _registry.GetDirectoryProfileValue("ARCSGMLoader", ""));

            _registry.SetArcsPath("/data/arcs");
            _registry.SetARCSLoaderInstallDirectory(null, "/opt/loader/");

            // SetArcsPath appends a backslash when the path lacks one, even after a forward-slash
            // path.
            Assert.Equal("/data/arcs\\", _registry.GetArcsPath());
            Assert.Equal("/opt/loader/", _registry.GetDirectoryProfileValue("ARCSGMLoader", ""));
        }

        [Fact]
        public void LogSwitchesAreKeptAndFallBackToTheDefaultGiven()
        {
            // An unset switch returns the default passed in. Warnings default to off.
            Assert.True(_registry.GetLoggingErrors(true));
            Assert.False(_registry.GetLoggingWarnings());

            _registry.SetLoggingErrors(false);
            _registry.SetLoggingWarnings(true);
            _registry.SetLoggingPath("/var/log/arcs.csv");

            Assert.False(_registry.GetLoggingErrors(true));
            Assert.True(_registry.GetLoggingWarnings());
            Assert.Equal("/var/log/arcs.csv", _registry.GetLoggingPath(""));
        }

        [Fact]
        public void TheLogConfigurationWrittenIsTheOneTheCsvLogFollows()
        {
            string log = Path.GetTempFileName();
            _registry.SetLoggingPath(log);
            LogFileConfiguration configuration = LogFileConfiguration.Fetch();
            // The defaults are: delete the log on start, log errors and warnings, but not
            // information.
            Assert.True(configuration.IsLogDeletedOnStart && configuration.IsErrorsLogged && configuration.IsWarningsLogged);
            Assert.False(configuration.IsInformationLogged);
            Assert.Equal(log, configuration.LogFileName);

            configuration.IsWarningsLogged = false;
            // The change must be written before logging, because CsvLogFile follows the stored
            // settings.
            configuration.WriteLogSettings();
            CsvLogFile.FetchSingleton().LogMessage(TimeStampedMessage.Create("disk full", MessageType.Error));
            CsvLogFile.FetchSingleton().LogMessage(TimeStampedMessage.Create("old catalogue", MessageType.Warning));

            // A fresh Fetch reads back what WriteLogSettings stored.
            Assert.False(LogFileConfiguration.Fetch().IsWarningsLogged);
            string[] lines = File.ReadAllLines(log);
            File.Delete(log);
            Assert.Single(lines);
            // Only the error is logged. Its line ends with the quoted type and text; the earlier
            // columns are not checked.
            Assert.EndsWith("\",\"Error\",\"disk full\"", lines[0]);
        }
    }
}
