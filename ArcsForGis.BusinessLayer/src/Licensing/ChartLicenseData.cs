/*
 * Builds the chart licence rows shown to the user. It takes the chart path from the registry,
 * reads the pointer file and then the catalogue file into packet records, and turns each record
 * into display strings sorted by title. If either read fails it records "Chart CD not found" and
 * leaves the list empty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;

namespace ArcsForGis.BusinessLayer.Licensing
{
	/// <summary>
	/// Display row whose values are all preformatted text, set only within this assembly.
	/// </summary>
	public class ChartLicenseDataInfo
	{
		public string MainTitle { get; internal set; }
		public string ChartNumber { get; internal set; }
		public string Country { get; internal set; }
		public string IssueDate { get; internal set; }
		public string LastCorrectionDate { get; internal set; }
		public string FileN00Date { get; internal set; }
		public string EditionDate { get; internal set; }
		public string IntNo { get; internal set; }
		public string LatestNMonCurrentChart { get; internal set; }
		public string NumPlans { get; internal set; }
		public string ChartCdNum { get; internal set; }
		public string Scale { get; internal set; }
		public string Depth { get; internal set; }

        public ChartLicenseDataInfo()
        { }
	}

	public class ChartLicenseData
	{
		public ObservableCollection<ChartLicenseDataInfo> PacketInfoList { get; private set; }
		private RegistryHelper _regHelper = null;
		private ArcsFileReader _arcsFileReader = null;

		/// <summary>
		/// Returns a new instance on each call; its list stays empty until Initialise runs.
		/// </summary>
		public static ChartLicenseData Fetch()
		{
			return new ChartLicenseData();
		}

		private ChartLicenseData()
		{
			PacketInfoList = new ObservableCollection<ChartLicenseDataInfo>();
			_regHelper = RegistryHelper.FetchSingleton();
			_arcsFileReader = ArcsFileReader.FetchSingleton();
		}

		public bool Initialise()
		{
			bool readResult = true;

			PacketInfoList.Clear();
			List<PacketInfo> packetInfoList = new List<PacketInfo>();

			string arcsPath = _regHelper.GetArcsPath();

			// The parts are joined by plain concatenation, with no separator inserted between
			// them.
			string ptrFile = arcsPath + ArcsForGisResource.InfoFileDirectory + ArcsForGisResource.PtrFile;
			if (!_arcsFileReader.ReadPtrFileData(ptrFile, packetInfoList))
			{
				MessageRecorder.RecordError("Chart CD not found");
				readResult = false;
			}

			if (readResult)
			{
				string catFile = arcsPath + ArcsForGisResource.InfoFileDirectory + ArcsForGisResource.CatFile;
				if (!_arcsFileReader.ReadCatFileData(catFile, packetInfoList, true))
				{
					MessageRecorder.RecordError("Chart CD not found");
					readResult = false;
				}
			}

			if (readResult)
			{
				// Sorted by MainTitle before projection. A LatestCorrectionDate of
				// DateTime.MinValue shows "No Corrections for this chart". The notice column joins
				// number and year, so number 12 gives "12 of " followed by the year.
				IEnumerable<ChartLicenseDataInfo> catList = packetInfoList.OrderBy(x => x.CatInfo.MainTitle)
					.Select(packet => new ChartLicenseDataInfo
					{
						MainTitle = packet.CatInfo.MainTitle,
						ChartNumber = packet.CatInfo.ChartNo,
						Country = packet.CatInfo.Country,
						IssueDate = packet.CatInfo.IssueDate.ToString("dd/MMM/yyyy"),
						LastCorrectionDate = packet.CatInfo.LatestCorrectionDate == System.DateTime.MinValue ?
							"No Corrections for this chart" : packet.CatInfo.LatestCorrectionDate.ToString("dd/MMM/yyyy"),
						FileN00Date = packet.CatInfo.FileN00Date.ToString("dd/MMM/yyyy"),
						EditionDate = packet.CatInfo.EditionDate.ToString("dd/MMM/yyyy"),
						IntNo = packet.CatInfo.IntNo,
						LatestNMonCurrentChart = string.Format("{0} of {1}", packet.CatInfo.LatestNM.Num, packet.CatInfo.LatestNM.Year),
						NumPlans = packet.CatInfo.NumPlans.ToString(),
						ChartCdNum = packet.CatInfo.ChartCdNum,
						Scale = packet.CatInfo.Scale.ToString(),
						Depth = packet.CatInfo.DepthUnitStr.ToString()
					});

				// Replaces the cleared collection with a new one, so anything still holding the
				// old instance sees it empty, not the new rows.
				PacketInfoList = new ObservableCollection<ChartLicenseDataInfo>(catList);
			}

			return readResult;
		}
	}
}
