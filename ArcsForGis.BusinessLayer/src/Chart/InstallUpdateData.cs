using System;
using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Installer that replaces the installed charts the installed catalogue (an Update CD's) has newer data for,
    /// from the Update CD at the chart source path, which holds its charts as a chart CD does.
    /// </summary>
    public class InstallUpdateData : DataInstallerBase
    {
        /// <summary>
        /// Method to fetch an instance of the InstallUpdateData class. This always returns a new object!
        /// </summary>
        public static InstallUpdateData Fetch()
        {
            return new InstallUpdateData();
        }

        private InstallUpdateData()
        {
        }

        /// <summary>
        /// Lists the installed charts, and as not installed the updates: the installed charts that are out of date.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            InstalledList = ListOf(_cxData.ChartsInstalled.Select(Detail));
            NonInstalledList = ListOf(_cxData.ChartsInstalled.Where(x => !_cxData.IsChartUpToDate(x)).Select(Detail));
        }

        public int GetNumberOfUpdatesToInstall(bool isAllSelected)
        {
            return Selected(NonInstalledList, isAllSelected).Count();
        }

        public void InstallUpdates(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            if (IsKeyFound(bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound))
            {
                InstallSelectedUpdates(isAllSelected, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
            }
        }

        internal void InstallSelectedUpdates(bool isAllSelected, bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            string sourcePath = _registryHelper.GetChartSourcePath().BuildTerminatedFolderPath();
            CdvInfo cdv = InstallRasterData.ReadCd(sourcePath);
            if (cdv != null)
            {
                foreach (ChartDetail chart in Selected(NonInstalledList, isAllSelected).ToList())
                {
                    StatusLogger.FetchSingleton().AddMessage(String.Format("Installing Update For Chart {0}.", chart.ChartNo));
                    InstallRasterData.InstallChart(sourcePath, chart.ChartNo, cdv, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                }
            }
        }
    }
}
