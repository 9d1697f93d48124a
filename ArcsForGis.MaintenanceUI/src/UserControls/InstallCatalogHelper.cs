/*
 * Maps a catalog installation status to the yes/no question shown to the user. Each text compares
 * the catalog on the CD with the one already installed. The texts differ on map coverage and on
 * which catalog is more up to date.
 */
using System.Linq;
using ArcsForGis.BusinessLayer.Chart;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    public class InstallCatalogHelper
    {
        #region Shared Methods

        internal static string GetInstallStatusQuestion(CatalogInstallationStatusType status)
        {
            // Any status without a case below returns this empty string.
            string message = string.Empty;

            switch (status)
            {
                // The same "less up to date" text is used for this status and for
                // MapIdSame_DateOlder and MapIdMore_DateOlder.
                case CatalogInstallationStatusType.MapIdSame_DateNewer:
                    message = "The catalog file on the CD is less up to date\nthan the one currently installed.\n\nDo you want to overwrite existing catalog?";break;
                case CatalogInstallationStatusType.MapIdDifferent:
                    // A different map ID is the only case whose text does not mention dates.
                    message =  "The catalog file on the CD is for a different chart\nthan the one currently installed.\n\nDo you want to install the catalog from the CD?";break;
                case CatalogInstallationStatusType.MapIdSame_DateOlder:
                    message =  "The catalog file on the CD is less up to date\nthan the one currently installed.\n\nDo you want to overwrite existing catalog?";break;
                case CatalogInstallationStatusType.MapIdLess_DateNewer:
                    // The "MapIdLess" cases warn that the CD catalog covers only its own contents,
                    // while the installed one covers the whole series. Installing from the CD may
                    // therefore leave some charts unreachable.
                    message =  "The catalog file on the CD is more up to date\nthan the one currently installed." +
                           "The installed catalog contains data on all the maps in the series\n" +
                           "but the one on the CD contains data on its contents only!\n\n" +
                           "Do you want to install the more up to date catalog?"+
                            "\nThis may make some charts unaccessible";break;
                case CatalogInstallationStatusType.MapIdLess_DateOlder:
                    message =  "The catalog file on the CD is less up to date\nthan the one currently installed.\n\n" +
                           "The installed catalog contains data on all the maps in the series\n" +
                           "but the one on the CD contains data on its contents only!\n\n" +
                           "Do you want to install the less up to date catalog?"+
                            "\nThis may make some charts unaccessible";break;
                 case CatalogInstallationStatusType.MapIdLess_DateSame:
                    // Dates are equal here, but the question still offers the "more up to date"
                    // catalog with the same coverage warning.
                    message =  "The catalog file on the CD has the same published date\nthan the one currently installed. The installed catalog contains data on all the maps in the series\n" +
                           "but the one on the CD contains data on its contents only!\n\n" +
                           "Do you want to install the more up to date catalog?" +
                            "\nThis may make some charts unaccessible";break;
                 case CatalogInstallationStatusType.MapIdMore_DateOlder:
                    message = "The catalog file on the CD is less up to date\nthan the one currently installed.\n\nDo you want to overwrite existing catalog?"; break;
            }
            return message;
        }

        #endregion
    }
}
