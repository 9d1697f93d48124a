/*
 * Process-wide state shared by every ArcsDisplayChart: chart paths and their heights in
 * index-aligned lists, plus per-path caches of raster rows and chart entries.
 */
using System.Collections.Generic;
using ArcsForGis.BusinessLayer.Cache;

namespace ArcsCS
{
    public static class HelperClass
    {
        public static Dictionary<int, byte[]> mydict = new Dictionary<int, byte[]>();
        /// <summary>
        /// Eleven slots, one per basePathList index; each maps a line number to a row.
        /// </summary>
        public static Dictionary<int, byte[]>[] matrix = new Dictionary<int, byte[]>[11];
        public static Dictionary<string, ArcsDisplayDataEntry>[] entryMatrix = new Dictionary<string, ArcsDisplayDataEntry>[11];
        public static List<string> entryList = new List<string>();
        public static List<string> basePathList = new List<string>();
        public static List<int> heightList = new List<int>();   
        public static byte[] CSImageArray1  { get; set; }
        public static byte[] CSImageArray2 { get; set; }
    }
}
