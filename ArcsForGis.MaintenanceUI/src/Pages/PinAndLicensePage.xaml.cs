/*
 * A WPF page that takes a PIN, finds which hardware key is attached (the older or the newer
 * dongle), and checks the PIN against that key's licence singleton. btnLogin_Click probes for the
 * keys inside a background action shown under a working dialog. It records the key found in
 * Application.Current.Properties and then calls AttemptLogin. AttemptLogin spends one try per
 * call. A correct PIN builds the licensed chart list and navigates to MaintenancePage. A wrong PIN
 * shows the tries left, or at zero shows a lock dialog whose wait grows after each lockout.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;

using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.ControlLibrary.Dialogs;
using ArcsForGis.BusinessLayer;

using cnl = ArcsForGis.BusinessLayer.CustomMessageBox.Form1;

namespace ArcsForGis.MaintenanceUI.Pages
{
    /// <summary>
    /// Interaction logic for PinAndLicensePage.xaml
    /// </summary>
    public partial class PinAndLicensePage : Page
    {
       
        /// <summary>
        /// Counts down once per AttemptLogin call and goes back up by one after each lockout. For
        /// example 3, 2, 1, then 0 locks and resets to 1, so after the first lockout every wrong
        /// PIN locks again.
        /// </summary>
        int _numTriesLeft = 3;
        /// <summary>
        /// The value handed to AppLockDialog, which grows by 5 after each lockout: 10, then 15,
        /// then 20.
        /// </summary>
        int _waitTime = 10;
        /// <summary>
        /// Becomes the owner of the lock dialog and is passed on to MaintenancePage.
        /// </summary>
        Window _owner = null;

        public PinAndLicensePage(Window owner)
        {
            InitializeComponent();
            // The unboxing cast throws if the "UseHardwareKey" property was never set or is not a
            // bool, so it must be set before this page is built.
            if ((bool)Application.Current.Properties["UseHardwareKey"])
                this.txtPin.Focus();
            else
                this.txtPin.Visibility = Visibility.Collapsed;
            _owner = owner;
        }
        /// <summary>
        /// btnLogin_Click passes exactly one flag as true, so only one of the two licence branches
        /// below runs per call.
        /// </summary>
        private void AttemptLogin(bool newDongleConnected, bool oldDongleConnected)
        {
            // A try is spent before the PIN is checked, even when the PIN turns out to be correct.
            _numTriesLeft--;
            if (newDongleConnected)
            {
                ArcsForGisLicense alicense = ArcsForGisLicense.FetchSingleton(true);

                if (alicense.CheckPin(txtPin.Password))
                {
                    // The dongle flags are passed through so the chart list is built for the key
                    // that was found.
                    PermitMaintainer.FetchSingleton().BuildListOfLicencedCharts(true, true, newDongleConnected, oldDongleConnected);
                    this.NavigationService.Navigate(new MaintenancePage(_owner));
                }
                else
                {
                    if (_numTriesLeft > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Invalid pin! You have ");
                        sb.Append(_numTriesLeft);
                        sb.Append(" tries left.");

                        this.txtInvalidPin.Text = sb.ToString();
                        this.txtInvalidPin.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        // The mask covers the page while the modal lock dialog blocks.
                        this.pageMask.Visibility = Visibility.Visible;
                        AppLockDialog ald = new AppLockDialog(_waitTime);
                        if (_owner != null)
                            ald.Owner = _owner;
                        ald.ShowDialog();
                        this.txtInvalidPin.Visibility = Visibility.Collapsed;
                        // The count is raised from 0 to 1, so one more wrong PIN locks the page
                        // again.
                        _numTriesLeft++;
                        _waitTime += 5;
                        this.pageMask.Visibility = Visibility.Collapsed;
                    }
                }
            }

            // Mirrors the branch above, but checks the PIN against the older key's licence type.
            if (oldDongleConnected)
            {
                ArcsForGisLicense_old alicense = ArcsForGisLicense_old.FetchSingleton(true);

                if (alicense.CheckPin(txtPin.Password))
                {
                    PermitMaintainer.FetchSingleton().BuildListOfLicencedCharts(true, true, newDongleConnected, oldDongleConnected);
                    this.NavigationService.Navigate(new MaintenancePage(_owner));
                }
                else
                {
                    if (_numTriesLeft > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("Invalid pin! You have ");
                        sb.Append(_numTriesLeft);
                        sb.Append(" tries left.");

                        this.txtInvalidPin.Text = sb.ToString();
                        this.txtInvalidPin.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        this.pageMask.Visibility = Visibility.Visible;
                        AppLockDialog ald = new AppLockDialog(_waitTime);
                        if (_owner != null)
                            ald.Owner = _owner;
                        ald.ShowDialog();
                        this.txtInvalidPin.Visibility = Visibility.Collapsed;
                        _numTriesLeft++;
                        _waitTime += 5;
                        this.pageMask.Visibility = Visibility.Collapsed;
                    }
                }
            }

        }
        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            bool newDongleConnected = false;
            bool oldDongleConnected = false;
            bool ifNewDongle = false;


            // The older key is probed first, and the newer key is probed only if the older one is
            // absent, so this action never sets both flags.
            System.Action backgroundAction = () =>
            {
                oldDongleConnected = ArcsForGisLicense_old.customCheckDongleConnected();
                if (!oldDongleConnected)
                {
                    newDongleConnected = NewDongle.customCheckDongleConnected();
                }

            };

            // The flags captured by the lambda are read straight after this call.
            WorkingDialog.RunBackgroundAction(backgroundAction, "Checking for Hardware Key");

            if (oldDongleConnected == true && newDongleConnected == true)
            {


            }
            else
            {

              
                // Without hardware-key use, the code only shows and closes the aliased form.
                if ((bool)Application.Current.Properties["UseHardwareKey"])
                {
                    if (oldDongleConnected == true)
                    {
                        ArcsForGisLicense_old alicense = ArcsForGisLicense_old.FetchSingleton(true);
                        // A PIN that fails on the older key leads to a fresh probe for the newer
                        // key before the try is spent.
                        if (!alicense.CheckPin(txtPin.Password))
                        {
                            newDongleConnected = NewDongle.customCheckDongleConnected();
                            if (newDongleConnected)
                            {

                                ifNewDongle = ArcsForGisLicense.CheckConnectedByForce(false);
                                // When the newer key is present, the found-key properties and the
                                // local flag switch to the newer key, so AttemptLogin checks the
                                // PIN against the newer licence.
                                Application.Current.Properties["oLDHardwareKeyFound"] = false;
                                Application.Current.Properties["nEWHardwarekeyFound"] = true;
                                oldDongleConnected = false;
                            }


                            AttemptLogin(newDongleConnected, oldDongleConnected);

                        }
                        else
                        {

                            // The PIN already matched the older key, and AttemptLogin checks it a
                            // second time, spending a try.
                            Application.Current.Properties["oLDHardwareKeyFound"] = true;
                            Application.Current.Properties["nEWHardwarekeyFound"] = false;
                            AttemptLogin(newDongleConnected, oldDongleConnected);

                        }

                    }

                    else if (newDongleConnected == true)
                    {
                        // A login attempt happens only when this forced check succeeds; otherwise
                        // the click changes nothing.
                        ifNewDongle = ArcsForGisLicense.CheckConnectedByForce(false);

                        if (ifNewDongle)
                        {

                            Application.Current.Properties["nEWHardwarekeyFound"] = true;
                            Application.Current.Properties["oLDHardwareKeyFound"] = false;
                            AttemptLogin(newDongleConnected, oldDongleConnected);
                        }
                    }

                    else
                    {
                        // With no key detected, the aliased form is shown, closed and disposed at
                        // once, and the page then moves to HardwareDetectionPage.
                        cnl aForm1 = new cnl();
                        aForm1.Show();
                        aForm1.Close();
                        aForm1.Dispose();
                        this.NavigationService.Navigate(new HardwareDetectionPage());
                    }
                }
                else
                {
                    cnl aForm1 = new cnl();

                    aForm1.Show();
                    aForm1.Close();
                    aForm1.Dispose();
                }
            }
        }

    }
}
