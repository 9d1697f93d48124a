/*
 * Holds process-wide static values: two byte arrays, a name string, and a ChrInfo dictionary keyed
 * by string. Total is created when the type initialises; the others stay null until assigned.
 */
using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System.Collections.Generic;

namespace ArcsForGis.BusinessLayer.Chart
{
    public static class Zennoren
    {
        public static byte[] Raster20  {get ; set;}
        public static byte[] Raster245 {get ; set;}

        public static string _Name { get; set; }
        
        public static Dictionary<string, ChrInfo> Total = new Dictionary<string, ChrInfo>();
    }
}
