/*
 * Code-behind for a page that lets the user retry detecting a hardware key. The retry handler runs
 * the old and new key checks inside a working dialog. If either check reports a connected key, it
 * navigates to the page chosen by PagePicker.ChoosePageToOpen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.ControlLibrary.Dialogs;

namespace ArcsForGis.MaintenanceUI.Pages
{
    /// <summary>
    /// Interaction logic for HardwareDetectionPage.xaml
    /// </summary>
    public partial class HardwareDetectionPage : Page
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="HardwareDetectionPage"/> class.
        /// </summary>
        public HardwareDetectionPage()
        {
            InitializeComponent();
        }

        #endregion //Constructors

        #region Event handlers

        /// <summary>
        /// Both checks run in one background action. If neither finds a key, the handler does
        /// nothing and the user stays on this page to retry.
        /// </summary>
        private void btnRetry_Click(object sender, RoutedEventArgs e)
        {
            // Check for the hardware key again

            var newDongleConnected = false;
            var oldDongleConnected = false;
            var action = new Action(delegate
                                        {
                                            // Both checks always run, so the new key is probed
                                            // even when the old one is found.
                                            oldDongleConnected = ArcsForGisLicense_old.customCheckDongleConnected();
                                            newDongleConnected = NewDongle.customCheckDongleConnected();
                                        });
            // The flags are read straight after this call returns, so they hold whatever the
            // action set by then.
            WorkingDialog.RunBackgroundAction(action, "Checking for Hardware Key");
            
            // Check for either new dongle OR old dongle
            if (oldDongleConnected | newDongleConnected)
            {
                // Okay, let's continue

                // Set the page
                if (newDongleConnected)
                {
                    // Both branches navigate to the same target, so which key was found does not
                    // change the destination.
                    NavigationService.Navigate(PagePicker.ChoosePageToOpen());
                }
                else if (oldDongleConnected)
                {                   
                    NavigationService.Navigate(PagePicker.ChoosePageToOpen());
                }

            }
        }

        #endregion //Event handlers

        #region Methods

        // Swap the bytes
        private static uint SwapEndianness(ulong x)
        {
            // Masks each of the low four bytes and moves it to the mirrored position, and bits
            // above 32 are dropped: 0x11223344 becomes 0x44332211.
            return (uint)(((x & 0x000000ff) << 24) + 
                          ((x & 0x0000ff00) << 8) +
                          ((x & 0x00ff0000) >> 8) +
                          ((x & 0xff000000) >> 24));
        }

        #endregion //Methods
    }
}
