/*
 * NavigatorPermit is 0, so it is the default for an unset value.
 */
using ArcsForGis.BusinessLayer.Licensing.Hasp;

namespace ArcsForGis.BusinessLayer.Licensing
{
    public enum PermitType
    {
        NavigatorPermit,
        SkipperPermit
    }
}
