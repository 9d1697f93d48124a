using System;
using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common.Messaging;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// Checks each installed chart against the installed catalogue (the Update CD's). CxData.VerifyChartUpToDate
    /// records what it finds for a chart that is not up to date; a summary follows.
    /// </summary>
    public class VerifyDataUpToDate
    {
        private CxData _cxData = null;

        /// <summary>
        /// Method to fetch a new VerifyDataUpToDate and verify the installed charts with it.
        /// </summary>
        public static VerifyDataUpToDate FetchAndBegin()
        {
            VerifyDataUpToDate verify = new VerifyDataUpToDate();
            verify.Begin();
            return verify;
        }

        private VerifyDataUpToDate()
        {
            _cxData = CxData.FetchSingleton();
        }

        private void Begin()
        {
            StatusLogger.FetchSingleton().AddMessage("Building list of installed charts.");
            if (!_cxData.BuildListOfInstalledCharts())
            {
                MessageRecorder.RecordError("Unable to build the list of installed charts");
            }

            // The number of charts with each result: 0 up to date, 1 warning, 2 failure.
            int[] results = new int[3];
            foreach (PacketInfo chart in _cxData.ChartsInstalled.OrderBy(x => x.HdrInfo.RecordInfo.ChartNo))
            {
                StatusLogger.FetchSingleton().AddMessage(String.Format("Verifying Chart {0}.", chart.HdrInfo.RecordInfo.ChartNo));
                results[_cxData.VerifyChartUpToDate(chart)]++;
            }

            string summary = String.Format("{0} installed chart(s) verified: {1} up to date, {2} with warnings, {3} failed.",
                                           results.Sum(), results[0], results[1], results[2]);
            if (results[0] == results.Sum())
            {
                MessageRecorder.RecordInformation(summary);
            }
            else
            {
                MessageRecorder.RecordWarning(summary);
            }
        }
    }
}
