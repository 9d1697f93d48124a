/*
 * Decides which page opens first. When the "UseHardwareKey" property is true and no ARCS path is
 * stored, it opens the setup page for that path; in every other case it opens the PIN and licence
 * page.
 */
using ArcsForGis.BusinessLayer;
using ArcsForGis.MaintenanceUI.Pages;
using System.Windows.Controls;
using System.Windows;

namespace ArcsForGis.MaintenanceUI
{
    public class PagePicker
    {
        #region Pseduo Static Variables
        public static Window ParentWindow { get; set; }
        #endregion

        #region Choose Main Page
        public static Page ChoosePageToOpen()
        {
            RegistryHelper registry = RegistryHelper.FetchSingleton();
            // This cast throws if the property was never set, so it relies on MainWindow setting
            // it first.
            if ((bool)System.Windows.Application.Current.Properties["UseHardwareKey"])
            {
                // A zero-length stored path means nothing is configured yet.
                if (registry.GetArcsPath().Length == 0)
                {
                    return new SetupArcsPathPage();
                }
                else
                {
                    return new PinAndLicensePage(ParentWindow);
                }
            }
            else
            {
                PinAndLicensePage rtnPage = new PinAndLicensePage(ParentWindow);
                return rtnPage;
            }
        }

        #endregion

    }
}
