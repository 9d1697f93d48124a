/*
 * Abstract base for chart installers. It exposes an installed list, a non-installed list and a
 * title as bindable properties, and raises PropertyChanged each time one is set. The constructor
 * builds its own RegistryHelper, CxData, ArcsFileReader and PermitMaintainer instead of using the
 * shared instances. Its CxData is therefore separate from the one FetchSingleton returns and loads
 * the cache files itself. Initialise builds the catalogue list, and subclasses assign the two
 * lists through the protected setters.
 */
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common.Messaging;
using System;
using System.ComponentModel;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart
{
    public abstract class DataInstallerBaseNoSingleton : INotifyPropertyChanged
    {
        protected CxData _cxData = null;
        protected RegistryHelper _registryHelper = null;

        private ChartDetailList _installedList = null;

        private ChartDetailList _nonInstalledList = null;

        private string _NonInstalledTitle = String.Empty;

        protected ArcsFileReader _arcsFileReader = null;
        protected PermitMaintainer _permitMaintainer = null;

        private bool _bBuildInstalledList = false;

        public ChartDetailList InstalledList 
        { 
            get { return _installedList; } 
            protected
            set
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
        /// Reads straight through to the entries in this instance's full cache list.
        /// </summary>
        public ArcsDisplayDataEntryList FullInstalledList { get { return _cxData.FullChartList.ArcsDisplayDataEntryList; } }

        /// <summary>
        /// A plain flag that raises no change notice.
        /// </summary>
        public bool BuildInstalledList { get { return _bBuildInstalledList; } set { _bBuildInstalledList = value; } }




        protected DataInstallerBaseNoSingleton()
        {
            // CxData's constructor gets the registry through RegistryHelper.FetchSingleton, so it
            // does not use this _registryHelper object.
            _registryHelper = new RegistryHelper();
            _cxData = new CxData();
            _arcsFileReader = new ArcsFileReader();
            _permitMaintainer = new PermitMaintainer();
        }


        public virtual void Initialise()
        {
            StatusLogger.FetchSingleton().AddMessage("Building list of installed charts.");
            _cxData.BuildListOfRasterChartsInTheSeries();
        }

        /// <summary>
        /// Does nothing when there are no subscribers.
        /// </summary>
        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;


    }
}
