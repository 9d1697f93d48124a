using ArcsForGis.BusinessLayer.Chart.ArcTypes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.Common;
using ArcsForGis.Common.Messaging;
using ArcsForGis.Common.Resources;
using System;
using System.Linq;
using ArcsForGis.BusinessLayer.Cache;

namespace ArcsForGis.BusinessLayer.Chart
{
    // Represents attribute-value pairs read from an ARCS style .adm file and provides methods to manipulate them
    internal class AdmAttributePair
    {
        protected string
            sAttribute,
            sValue;

        public AdmAttributePair(string sAttributeIn, string sValueIn)
        {
            sAttribute = sAttributeIn;
            sValue = sValueIn;
        }

        // Returns true if supplied string is an exact match for sAttribute, case insensitive
        public bool IsAttribute(string sAttributeIn)
        {
            // The comparison ignores case. Two null strings also count as a match, while null
            // against any text does not.
            if (String.Compare(sAttributeIn, sAttribute, true) == 0) return true;

            return false;
        }
        /// <summary>
        /// Returns the value exactly as stored, with no trimming or conversion.
        /// </summary>
        public string GetValue()
        {
            return sValue;
        }



    }
}
