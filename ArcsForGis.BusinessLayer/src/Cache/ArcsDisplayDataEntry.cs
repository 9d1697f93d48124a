using System;
using System.Collections.Generic;
using System.Linq;
using ArcsForGis.Common.Serialization;

namespace ArcsForGis.BusinessLayer.Cache
{
    /// <summary>
    /// One displayable chart panel of the cache lists: its key ("chart-plan[-subpanel]"), the .adm file relative
    /// to the ARCS folder, title, scale ("1:n") and outline.
    /// </summary>
    public class ArcsDisplayDataEntry
    {
        public string Chart { get; internal set; }
        public string AdmPath { get; internal set; }
        public string Title { get; internal set; }
        public string Scale { get; internal set; }
        public List<NormalisedGeoPosition> Bounds { get; private set; }

        internal static ArcsDisplayDataEntry Fetch()
        {
            return new ArcsDisplayDataEntry();
        }

        internal static ArcsDisplayDataEntry FetchAndDeserialize(MfcArchive ar)
        {
            ArcsDisplayDataEntry entry = new ArcsDisplayDataEntry();
            entry.Serialize(ar);
            return entry;
        }

        private ArcsDisplayDataEntry()
        {
            Chart = AdmPath = Title = Scale = string.Empty;
            Bounds = new List<NormalisedGeoPosition>();
        }

        /// <summary>
        /// Writes or reads, as the archive says: Chart, AdmPath, Title and Scale as MFC strings, the number of
        /// vertices (Int32), then each vertex as latitude and longitude (doubles).
        /// </summary>
        internal void Serialize(MfcArchive ar)
        {
            if (ar.IsStoring())
            {
                ar.Write(Chart);
                ar.Write(AdmPath);
                ar.Write(Title);
                ar.Write(Scale);
                ar.Write(Bounds.Count);
                foreach (NormalisedGeoPosition pos in Bounds)
                {
                    ar.Write(pos.Lat);
                    ar.Write(pos.Lon);
                }
            }
            else
            {
                string s;
                ar.Read(out s); Chart = s;
                ar.Read(out s); AdmPath = s;
                ar.Read(out s); Title = s;
                ar.Read(out s); Scale = s;
                int count;
                ar.Read(out count);
                Bounds.Clear();
                for (int i = 0; i < count; i++)
                {
                    double lat, lon;
                    ar.Read(out lat);
                    ar.Read(out lon);
                    Bounds.Add(NormalisedGeoPosition.Fetch(lat, lon));
                }
            }
        }

        /// <summary>
        /// The number the chart key starts with, e.g. 1234 for "1234A-2-1".
        /// </summary>
        private static long GetChartNumber(ArcsDisplayDataEntry entry)
        {
            long n;
            long.TryParse(new string(entry.Chart.TakeWhile(char.IsDigit).ToArray()), out n);
            return n;
        }

        /// <summary>
        /// The denominator of the scale, e.g. 25000 for "1:25000"; 0 when there is none.
        /// </summary>
        private static long GetScale(ArcsDisplayDataEntry entry)
        {
            long n;
            long.TryParse(entry.Scale.Substring(entry.Scale.IndexOf(':') + 1), out n);
            return n;
        }

        #region Comparers

        /// <summary>
        /// Orders by the number the chart key starts with, then by the whole key.
        /// </summary>
        public class CompareChartNumbers : IComparer<ArcsDisplayDataEntry>
        {
            public int Compare(ArcsDisplayDataEntry x, ArcsDisplayDataEntry y)
            {
                int result = GetChartNumber(x).CompareTo(GetChartNumber(y));
                return result != 0 ? result : string.Compare(x.Chart, y.Chart, StringComparison.OrdinalIgnoreCase);
            }
        }

        public class RevCompareChartNumbers : IComparer<ArcsDisplayDataEntry>
        {
            public int Compare(ArcsDisplayDataEntry x, ArcsDisplayDataEntry y)
            {
                return new CompareChartNumbers().Compare(y, x);
            }
        }

        /// <summary>
        /// Orders by scale, larger scales (smaller denominators) first, then by chart number.
        /// </summary>
        public class CompareChartScale : IComparer<ArcsDisplayDataEntry>
        {
            public int Compare(ArcsDisplayDataEntry x, ArcsDisplayDataEntry y)
            {
                int result = GetScale(x).CompareTo(GetScale(y));
                return result != 0 ? result : new CompareChartNumbers().Compare(x, y);
            }
        }

        public class RevCompareChartScale : IComparer<ArcsDisplayDataEntry>
        {
            public int Compare(ArcsDisplayDataEntry x, ArcsDisplayDataEntry y)
            {
                return new CompareChartScale().Compare(y, x);
            }
        }

        #endregion
    }
}
