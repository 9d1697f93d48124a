using System;
using System.Collections.Generic;
using System.Linq;
using ArcsForGis.Common.Messaging;
using System.Windows;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Installer that builds the GIS files for the installed charts selected by the user.
    /// </summary>
    public class BuildGisFiles : DataInstallerBase, System.ComponentModel.INotifyPropertyChanged
    {

        #region Get An Instance

        /// <summary>
        /// Method to fetch an instance of the BuildGisFiles class. This alway return a new object!
        /// </summary>
        /// <returns></returns>
        public static BuildGisFiles Fetch()
        {
            // Each call gives a separate instance with its own InstalledList, so Initialise must
            // be run on each one.
            return new BuildGisFiles();
        } 

        #endregion

        #region Constructor

        /// <summary>
        /// Private constructor so that no other class can create a new instance of this class.
        /// </summary>
        private BuildGisFiles()
        {

        }
        #endregion

        #region Overrides

        /// <summary>
        /// Initialise this installer object. Parse and read through the chart list, and generate a list of 
        /// installed charts!
        /// </summary>
        public override void Initialise()
        {
            StatusLogger.FetchSingleton().AddMessage("Building list of installed charts.");
            // A failure is only recorded; Initialise goes on with whatever ChartsInstalled holds.
            if (!_cxData.BuildListOfInstalledCharts())
            {
                MessageRecorder.RecordError("Unable to build the list of installed charts");
            }

            StatusLogger.FetchSingleton().AddMessage("Combining list of installed and licenced charts.");
            //Now combine the info from the installed and licenced chart list, to build the installed Chart List!
            var chartList = from l in _cxData.ChartsInstalled
                            select new ChartDetail
                            {
                                ChartNo = l.HdrInfo.RecordInfo.ChartNo,
                                Title = l.HdrInfo.GeneralInfo.MainTitle,
                            };
            //Order the list by ChartNo and create the installed list
            var list = chartList.OrderBy(x => x.ChartNo);
            // Ordering by ChartNo here fixes the order in which Build processes charts.
            InstalledList = ChartDetailList.Fetch(list.ToList());
            InstalledList.ListofChartDetails = list.ToList();
            //Ready to go!
        } 
        #endregion

        #region Public Methods
        /// <summary>
        /// Method to return the number of charts selected to build -- use linq!!
        /// </summary>
        /// <param name="isAllSelected"></param>
        /// <returns></returns>
        public int GetNumberOfChartsToBuildFor(bool isAllSelected)
        {
            int ret = 0;
            // InstalledList is set only by Initialise, so Initialise must run before this and
            // Build. "All selected" counts every chart and ignores IsSelected, matching the filter
            // used in Build.
            if (isAllSelected)
            {
                //user has selected all; no need to go into the list!
                ret = InstalledList.ListofChartDetails.Count;
            }
            else
            {
                //No, the user has not selected all, so get the number of selected charts!
                var list = from x in InstalledList.ListofChartDetails
                           where x.IsSelected == true
                           select x;
                ret = list.Count();
            }
            return ret;
        }

        /// <summary>
        /// Build files for the list of charts selected by the user for the GIS Cache
        /// </summary>
        /// <param name="isAllSelected">Indicates if all charts are selected or not</param>
        public void Build(bool isAllSelected, bool bUseHardwareKey,
             bool nEWHardwarekeyFound, bool oLDHardwareKeyFound)
        {
            // Nothing is built unless bUseHardwareKey is set. The new-key branch is tested first,
            // so when both key flags are true only that branch runs.
            if (bUseHardwareKey & nEWHardwarekeyFound)
            {
                // The parameter only picks the branch; the application-wide property must also be
                // true. If the entry is missing, unboxing null makes this cast throw.
                bool ret = (bool)Application.Current.Properties["nEWHardwarekeyFound"];
                if (ret)
                {
                    // The count is checked first so an empty selection is logged as a warning
                    // rather than building nothing unnoticed.
                    if (GetNumberOfChartsToBuildFor(isAllSelected) > 0)
                    {
                        //and linq... build files for the selected charts!

                        var listOfSelectedCharts = from x in InstalledList.ListofChartDetails
                                                   where (x.IsSelected || isAllSelected)
                                                   select x;
                        // One builder serves every chart. The three key flags are passed through
                        // as given, not the application property values.
                        FileBuilder builder = FileBuilder.Fetch();
                        foreach (ChartDetail chart in listOfSelectedCharts)
                        {
                            StatusLogger.FetchSingleton().AddMessage(String.Format("Building Files For Chart {0}.", chart.ChartNo));
                            builder.BuildChartFiles(chart.ChartNo, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                        }
                    }
                    else
                    {
                        //we have no selection, and the chart list should have been valid! Log this!
                        MessageRecorder.RecordWarning("Failed to build GIS files since no charts have been selected!");
                    }
                }
                else
                {
                    // A false property ends the build silently, with no warning recorded.
                    return;
                }
            }
            else if (bUseHardwareKey & oLDHardwareKeyFound)
            {
                // Same rule as the new-key branch, read from the old-key property.
                bool ret = (bool)Application.Current.Properties["oLDHardwareKeyFound"];
                if (ret)
                {
                    if (GetNumberOfChartsToBuildFor(isAllSelected) > 0)
                    {
                        //and linq... build files for the selected charts!

                        var listOfSelectedCharts = from x in InstalledList.ListofChartDetails
                                                   where (x.IsSelected || isAllSelected)
                                                   select x;
                        FileBuilder builder = FileBuilder.Fetch();
                        foreach (ChartDetail chart in listOfSelectedCharts)
                        {
                            StatusLogger.FetchSingleton().AddMessage(String.Format("Building Files For Chart {0}.", chart.ChartNo));
                            builder.BuildChartFiles(chart.ChartNo, bUseHardwareKey, nEWHardwarekeyFound, oLDHardwareKeyFound);
                        }
                    }
                    else
                    {
                        //we have no selection, and the chart list should have been valid! Log this!
                        MessageRecorder.RecordWarning("Failed to build GIS files since no charts have been selected!");
                    }
                }
                else
                {
                    return;
                }
            }
        } 
        #endregion

    }
}
