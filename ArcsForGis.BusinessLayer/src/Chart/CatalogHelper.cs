using ArcsForGis.Common;
using ArcsForGis.Common.Resources;
using System;
using System.Linq;
using System.Text;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class CatalogHelper
    {
        /// <summary>
        /// Charts are grouped by the first three digits of their digits, zero-padded to five.
        /// "1234A" gives 01234, so the path is basePath + RasterFileDirectory + "\012\1234A\". A
        /// chart number without digits makes Convert.ToInt32 throw FormatException.
        /// </summary>
        public static string GetDirectoryName(string basePath, string chartNo)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var charPart in chartNo)
            {
                if (Char.IsDigit(charPart))
                {
                    sb.Append(charPart);
                }
            }

            int numericPart = Convert.ToInt32(sb.ToString().Trim());
            string fivedigitNumericPart = numericPart.ToString("00000");
            string threeDigitNumericpart = fivedigitNumericPart.Substring(0, 3);
            StringBuilder dirPath = new StringBuilder();
            dirPath.Append(basePath);
            dirPath.Append(ArcsForGisResource.RasterFileDirectory);
            dirPath.Append("\\");
            dirPath.Append(threeDigitNumericpart);
            dirPath.Append("\\");
            dirPath.Append(chartNo);
            dirPath.Append("\\");
            return dirPath.ToString();
        }

       

        public static string GetHdrFilename(string basePath, string chart)
        {
            StringBuilder result = new StringBuilder();
            result.Append(GetDirectoryName(basePath, chart));
            result.Append(chart);
            result.Append(".hdr");
            return result.ToString();
        }
    }
}
