using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace ArcsForGis.BusinessLayer.Chart
{
    /// <summary>
    /// The .adm description of one chart panel: a text file of "Attribute=Value" lines, one for each settable
    /// property, numbers in the invariant culture.
    /// </summary>
    public class AdmFile
    {
        private readonly string _fileName;

        #region Properties

        public string ChartNumber { get; set; }

        /// <summary>
        /// Gets or sets the panel as "plan" or "plan-subpanel", e.g. "2-1"; empty for the uncut chart.
        /// </summary>
        public string PanelString { get; set; }
        public string Header { get; set; }
        public string Title { get; set; }
        public string Scale { get; set; }

        /// <summary>
        /// Gets or sets the outline as "lat lon," pairs in degrees.
        /// </summary>
        public string BoundString { get; set; }
        public string ProjectionName { get; set; }
        public string DepthUnits { get; set; }
        public string HeightUnits { get; set; }
        public string BaseChartNumber { get; set; }
        public string BaseChartTitle { get; set; }
        public string CofO { get; set; }
        public string IssueDate { get; set; }
        public string LatestNM { get; set; }
        public string Projection { get; set; }
        public string DatumCode { get; set; }
        public string ProjParam1 { get; set; }
        public string ProjParam2 { get; set; }
        public string ProjParam3 { get; set; }
        public string ProjParam4 { get; set; }

        public double WorldLeft { get; set; }
        public double WorldRight { get; set; }
        public double WorldTop { get; set; }
        public double WorldBottom { get; set; }
        public int PixelLeft { get; set; }
        public int PixelRight { get; set; }
        public int PixelTop { get; set; }
        public int PixelBottom { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }

        public bool WGS84 { get; set; }
        public double WGS84OffsetX { get; set; }
        public double WGS84OffsetY { get; set; }

        public string DatumString { get { return DatumCode; } }

        /// <summary>
        /// Gets the plan number from PanelString; -1 when there is none.
        /// </summary>
        public int PanelNo { get { return GetPanelPart(0); } }

        /// <summary>
        /// Gets the sub-panel number from PanelString; -1 when there is none.
        /// </summary>
        public int SubPanelNo { get { return GetPanelPart(1); } }

        #endregion

        internal static AdmFile Fetch(string fileName)
        {
            return new AdmFile(fileName);
        }

        public AdmFile(string fileName)
        {
            _fileName = fileName;
            PanelString = string.Empty;
        }

        /// <summary>
        /// Reads the file; false when it does not exist, cannot be read or holds a value of the wrong type.
        /// Attributes missing from the file keep their values.
        /// </summary>
        public bool Read()
        {
            try
            {
                List<AdmAttributePair> pairs = File.ReadAllLines(_fileName)
                    .Where(x => x.Contains("="))
                    .Select(x => new AdmAttributePair(x.Substring(0, x.IndexOf('=')).Trim(), x.Substring(x.IndexOf('=') + 1)))
                    .ToList();
                foreach (PropertyInfo property in GetStoredProperties())
                {
                    AdmAttributePair pair = pairs.FirstOrDefault(x => x.IsAttribute(property.Name));
                    if (pair != null)
                    {
                        property.SetValue(this, Convert.ChangeType(pair.GetValue(), property.PropertyType, CultureInfo.InvariantCulture), null);
                    }
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the file, replacing any earlier one; false when it cannot be written.
        /// </summary>
        public bool Write()
        {
            try
            {
                File.WriteAllLines(_fileName, GetStoredProperties()
                    .Select(x => string.Format("{0}={1}", x.Name, Convert.ToString(x.GetValue(this, null), CultureInfo.InvariantCulture))));
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }

        private IEnumerable<PropertyInfo> GetStoredProperties()
        {
            return GetType().GetProperties().Where(x => x.CanWrite);
        }

        private int GetPanelPart(int index)
        {
            int n;
            string[] parts = (PanelString ?? string.Empty).Split('-');
            return index < parts.Length && int.TryParse(parts[index], out n) ? n : -1;
        }
    }
}
