/*
 * Chooses the start page from dongle state and the stored path. It makes sure the temporary marker
 * file exists, probes the old dongle and, only if that fails, the new one. It then returns a
 * path-setup, hardware-detection or PIN-and-license page.
 */
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Licensing;
using System.IO;

namespace ArcsForGis.LiteViewer
{
    public class PagePicker
    {
        public static Window ParentWindow { get; set; }

        public static Page ChoosePageToOpen()
        {
            string mui_file = Path.Combine(Path.GetTempPath(), "MUI.txt");
            if (!File.Exists(mui_file))
            {
                // Close releases the handle that File.Create returns, so App.OnExit can delete the
                // file later.
                File.Create(mui_file).Close();
            }

            bool IsNewDongleConnected = false;
            bool IsOldDongleConnected = false;

            // The new dongle is probed only when the old one is missing, so IsNewDongleConnected
            // stays false whenever the old one answers.
            IsOldDongleConnected = ArcsForGisLicense_old.customCheckDongleConnected();
            if (!IsOldDongleConnected)
            {
                IsNewDongleConnected = NewDongle.customCheckDongleConnected();
            }

            RegistryHelper regHelper = RegistryHelper.FetchSingleton();
            if (IsOldDongleConnected)
            {
                // With an old dongle and an empty stored path, the user goes to path setup; with a
                // path set, it falls through to the license page as a new dongle does.
                if (regHelper.GetArcsPath().Length == 0)
                {
                    return new ArcsForGis.LiteViewer.Pages.SetupArcsPathPage();
                }
            }
            else if (!IsNewDongleConnected)
            {
                return new ArcsForGis.LiteViewer.Pages.HardwareDetectionPage();
            }

            return new ArcsForGis.LiteViewer.Pages.PinAndLicensePage(ParentWindow);
        }
    }
}
