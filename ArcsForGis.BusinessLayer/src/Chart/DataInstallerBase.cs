/*
 * Keeps the installed and non-installed chart lists and a title that a view binds to, and raises
 * PropertyChanged whenever any of them is replaced. The constructor takes four shared singletons
 * that derived installers use through protected fields. Initialise optionally rebuilds the
 * installed-chart list held in the shared CxData and then builds the raster series list from it.
 * Static helpers filter the selected charts, wrap them in a ChartDetailList, turn a packet header
 * into a ChartDetail and check the hardware key flags against application properties.
 */
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;

namespace ArcsForGis.BusinessLayer.Chart
{
    public abstract class DataInstallerBase : INotifyPropertyChanged
    {
        /// <summary>
        /// The setter is protected, so only derived installers replace this list, and each
        /// replacement raises PropertyChanged for bound views.
        /// </summary>
        public ChartDetailList InstalledList
        {
            get { return _installedList; }
            protected set
            {
                _installedList = value;
                NotifyPropertyChanged("InstalledList");
            }
        }

        public ChartDetailList NonInstalledList 
        {
            get { return _nonInstalledList; } 
            protected set
            {
                _nonInstalledList = value;
                NotifyPropertyChanged("NonInstalledList");
            }
        }

        public string NonInstalledTitle
        {
            get { return _NonInstalledTitle; }
            set
            {
                _NonInstalledTitle = value;
                NotifyPropertyChanged("NonInstalledTitle");
            }
        }

        /// <summary>
        /// Read straight from the CxData singleton on each get, so it shows whatever
        /// BuildListOfInstalledCharts last produced; no change notification is raised for it.
        /// </summary>
        public ArcsDisplayDataEntryList FullInstalledList
        {
            get { return _cxData.FullChartList.ArcsDisplayDataEntryList; }
        }

        protected CxData _cxData = null;
        protected RegistryHelper _registryHelper = null;
        protected ArcsFileReader _arcsFileReader = null;
        protected PermitMaintainer _permitMaintainer = null;

        private ChartDetailList _installedList = null;
        private ChartDetailList _nonInstalledList = null;
        private string _NonInstalledTitle = string.Empty;
        private bool _bBuildInstalledList = false;

       /// <summary>
       /// Defaults to false and must be set before Initialise is called for the installed list to
       /// be rebuilt.
       /// </summary>
       public bool BuildInstalledList
        {
            get { return _bBuildInstalledList; }
            set { _bBuildInstalledList = value; }
        }

        /// <summary>
        /// Read the settings from the disk.
        /// </summary>
        protected DataInstallerBase()
        {
            _registryHelper = RegistryHelper.FetchSingleton();
            _cxData = CxData.FetchSingleton();
            _arcsFileReader = ArcsFileReader.FetchSingleton();
            _permitMaintainer = PermitMaintainer.FetchSingleton();
        }

        /// <summary>
        /// Set up the paths from the registry so they will be available to the Convert Tab.
        /// </summary>
        public virtual void Initialise()
        {
            // Starting at true means that when the installed-list build is skipped, the raster
            // series list is still built.
            bool bFound = true;

            StatusLogger.FetchSingleton().AddMessage("Building list of installed charts.");
            // This generates the FullInstalledList.
            if (_bBuildInstalledList) bFound = _cxData.BuildListOfInstalledCharts();

            if (bFound)
            {
                // This generates the _cxData.CdNumberList.
                _cxData.BuildListOfRasterChartsInTheSeries();
            }
        }

        #region Shared by the installers

        /// <summary>
        /// The hardware key check of BuildGisFiles.Build: a key flag and the application's property for that key.
        /// </summary>
        protected static bool IsKeyFound(bool bUseHardwareKey, bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // When the hardware key is in use and the new-key flag is set, the result is only the
            // "nEWHardwarekeyFound" application property. Otherwise the old-key flag decides, e.g.
            // use=true, new=false, old=true reads "oLDHardwareKeyFound".
            if (bUseHardwareKey & nEWHardwarekeyFound)
            {
                return (bool)Application.Current.Properties["nEWHardwarekeyFound"];
            }
            return (bUseHardwareKey & oLDHardwareKeyFound) && (bool)Application.Current.Properties["oLDHardwareKeyFound"];
        }

        protected static IEnumerable<ChartDetail> Selected(ChartDetailList list, bool isAllSelected)
        {
            // With isAllSelected true, every chart passes whatever its IsSelected value; the
            // filter is lazy and runs when enumerated.
            return list.ListofChartDetails.Where(x => x.IsSelected || isAllSelected);
        }

        protected static ChartDetailList ListOf(IEnumerable<ChartDetail> charts)
        {
            // Materialised once so that Fetch and the ListofChartDetails assignment share the same
            // list instance.
            List<ChartDetail> list = charts.ToList();
            ChartDetailList chartList = ChartDetailList.Fetch(list);
            chartList.ListofChartDetails = list;
            return chartList;
        }

        protected static ChartDetail Detail(PacketInfo installed)
        {
            // The header scale gets a "1:" prefix, e.g. 50000 becomes "1:50000".
            return new ChartDetail { ChartNo = installed.HdrInfo.RecordInfo.ChartNo, Title = installed.HdrInfo.GeneralInfo.MainTitle, Scale = "1:" + installed.HdrInfo.GeneralInfo.Scale };
        }

        #endregion

        /// <summary>
        /// Property changed event to allow the view to update.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raise the event.
        /// </summary>
        /// <param name="info"></param>
        protected void NotifyPropertyChanged(string info)
        {
            // With no subscribers the event is null and nothing is raised.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
