/*
 * Loads the installed charts for display. Initialise runs the base initialisation, then reads the
 * pointer file and, only if that succeeds, the catalogue file, both from the info directory under
 * the ARCS path, into one packet list. If either read fails it records "Chart CD not found" and
 * stops. On success it rebuilds CxData's installed-chart list and publishes InstalledList by
 * joining those charts with the catalogue entries.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class InstalledChartData : DataInstallerBaseNoSingleton, INotifyPropertyChanged
    {
        public static InstalledChartData Fetch()
        {
            return new InstalledChartData();
        }
        public InstalledChartData() : base()
        {
        }
        public override void Initialise()
        {
            bool bFound = true;
                
			base.Initialise();
			
            List<PacketInfo> packetInfoList = new List<PacketInfo>();

			string arcsPath = _registryHelper.GetArcsPath();
			string ptrFile =  arcsPath + ArcsForGisResource.InfoFileDirectory + ArcsForGisResource.PtrFile;
			if (!_arcsFileReader.ReadPtrFileData(ptrFile, packetInfoList))
			{
				MessageRecorder.RecordError("Chart CD not found");
				bFound = false;
			}
			
			if (bFound)
			{
				string catFile =  arcsPath + ArcsForGisResource.InfoFileDirectory + ArcsForGisResource.CatFile;
				if (!_arcsFileReader.ReadCatFileData(catFile, packetInfoList, true))
				{
					MessageRecorder.RecordError("Chart CD not found");
					bFound = false;
				}
			}

            if (bFound)
            {
                // The installed list is rebuilt here whatever the base class's build flag is.
                _cxData.BuildListOfInstalledCharts();
                InstalledList = GetInstalledCharts_All(packetInfoList);
            }
        }

        private ChartDetailList GetInstalledCharts_All(List<PacketInfo> packetList)
        {
            // This is an inner join on chart number, so an installed chart with no catalogue entry
            // is dropped and a duplicate catalogue entry gives a duplicate row. Rows are sorted by
            // chart number, and the scale comes from the catalogue, not the header, e.g. 50000
            // becomes "1:50000".
            var joined = from l in _cxData.ChartsInstalled
                            join a in packetList on l.HdrInfo.RecordInfo.ChartNo equals a.CatInfo.ChartNo
                            orderby l.HdrInfo.RecordInfo.ChartNo
                            select new ChartDetail()
                            {
                                ChartNo = l.HdrInfo.RecordInfo.ChartNo,
                                Title = l.HdrInfo.GeneralInfo.MainTitle,
                                Scale = "1:" + a.CatInfo.Scale.ToString()
                            };

            return ChartDetailList.Fetch(joined.ToList());
        }
    }
}
