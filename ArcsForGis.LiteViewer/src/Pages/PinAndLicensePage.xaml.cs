using System;
using System.Windows;
using System.Windows.Controls;

using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.ControlLibrary;
using ArcsForGis.ControlLibrary.Dialogs;
using ArcsForGis.BusinessLayer.CustomMessageBox;

namespace ArcsForGis.LiteViewer.Pages
{
    public partial class PinAndLicensePage : Page
    {
        /// <summary>
        /// Three tries before a lockout. After each lockout one more try is given and the wait
        /// grows by 5. The third wrong PIN locks for 10, the fourth for 15 and the fifth for 20.
        /// </summary>
        private int _numTriesLeft = 3;
        private int _waitTime = 10;
        Window _owner = null;

        public PinAndLicensePage(Window owner)
        {
            InitializeComponent();
            txtPin.Focus();
            _owner = owner;
        }

        /// <summary>
        /// btnLogin_Click passes exactly one flag as true. The count drops before the PIN is
        /// checked, so a correct PIN also uses up a try.
        /// </summary>
        private void AttemptLogin(Boolean newDongleConnected, Boolean oldDongleConnected )
        {
            //Each time we try again; denote that we have less tries left
            _numTriesLeft--;

            //if the new hardware key is connected, try to fetch the license from it.
            if (newDongleConnected)
            {
                ArcsForGisLicense oLicense = ArcsForGisLicense.FetchSingleton(true);

                if (oLicense.CheckPin(txtPin.Password))
                {
                    //Make sure that the LCN file that was loaded was not altered
                    Boolean ChartListBuilt = PermitMaintainer.FetchSingleton().BuildListOfLicencedCharts(false, true, newDongleConnected, oldDongleConnected);
                    // The chart list is built only after the PIN passes. If building it fails, the
                    // application shuts down instead of allowing another try.
                    if (ChartListBuilt)
                        NavigationService.Navigate(new MainPage(_owner));
                    else
                    {
                        MessageBox.Show("The contents of the GB.LCN file have been altered.\n\nYou may be in breach of licensing arrangements that relate to the use of the charts.\n\nLicence Invalid.\n\nPlease contact your ARCS agent / distibutor to correct this error.");
                        Application.Current.Shutdown();
                    }
                }
                else
                {
                    //check if we have any tries left or if we're out -> lock the pane for a little while
                    if (_numTriesLeft > 0)
                    {
                        System.Text.StringBuilder oBuilder = new System.Text.StringBuilder();
                        oBuilder.Append("Invalid pin! You have ");
                        oBuilder.Append(_numTriesLeft);
                        oBuilder.Append(" tries left.");
                        txtInvalidPin.Text = oBuilder.ToString();
                        txtInvalidPin.Visibility = Visibility.Visible;
                    }
                    else
                    {

                        // The mask covers the page while the lock dialog is up, and ShowDialog
                        // blocks until that dialog closes. Afterwards the error text is hidden and
                        // one try is restored.
                        pageMask.Visibility = Visibility.Visible;
                        AppLockDialog oDlg = new AppLockDialog(_waitTime) { Owner = _owner };
                        oDlg.ShowDialog();
                        txtInvalidPin.Visibility = Visibility.Collapsed;
                        _numTriesLeft++; _waitTime += 5;
                        pageMask.Visibility = Visibility.Collapsed;
                    }
                }
            }

            #region Old Licensing Method
            //This was the method of checking the license the "old" hardware key (known as "Version 1");

            if (oldDongleConnected)
            {
                    //Get the license associated with the ARCS hardware key
                ArcsForGisLicense_old oLicense = ArcsForGisLicense_old.FetchSingleton(true);

                    //Checks if the chosen pin is true
                if (oLicense.CheckPin(txtPin.Password))
                {
                        //Make sure that the LCN file that was loaded was not altered
                    Boolean ChartListBuilt = PermitMaintainer.FetchSingleton().BuildListOfLicencedCharts(false, true, newDongleConnected, oldDongleConnected);
                    // Same steps as the block above, using the old key's license.
                    if (ChartListBuilt)
                        NavigationService.Navigate(new MainPage(_owner));
                    else
                    {
                        MessageBox.Show("The contents of the GB.LCN file have been altered.\n\nYou may be in breach of licensing arrangements that relate to the use of the charts.\n\nLicence Invalid.\n\nPlease contact your ARCS agent / distibutor to correct this error.");
                        Application.Current.Shutdown();
                    }
                }
                else
                {
                        //check if we have any tries left or if we're out -> lock the pane for a little while
                    if (_numTriesLeft > 0)
                    {
                        System.Text.StringBuilder oBuilder = new System.Text.StringBuilder();
                        oBuilder.Append("Invalid pin! You have ");
                        oBuilder.Append(_numTriesLeft);
                        oBuilder.Append(" tries left.");
                        txtInvalidPin.Text = oBuilder.ToString();
                        txtInvalidPin.Visibility = Visibility.Visible;
                    }
                    else
                    {
                        pageMask.Visibility = Visibility.Visible;
                        AppLockDialog oDlg = new AppLockDialog(_waitTime) { Owner = _owner };
                        oDlg.ShowDialog();
                        txtInvalidPin.Visibility = Visibility.Collapsed;
                        _numTriesLeft++; _waitTime += 5;
                        pageMask.Visibility = Visibility.Collapsed;
                    }
                }
            }
            #endregion
        }

        #region Event Handlers
        private void btnLogin_Click(object sender, RoutedEventArgs e)
        {
            Boolean bNewDongleConnected = false; //support for dongle not yet in production
            Boolean bIsKeyFound = false;

            Action oDongleAction = delegate()
            {
                bIsKeyFound = ArcsForGisLicense_old.customCheckDongleConnected();
            };

            // bIsKeyFound is read right after this call, so the check must have finished by the
            // time the call returns.
            WorkingDialog.RunBackgroundAction(oDongleAction, "Checking for Hardware Key");

            //Does the key require an update
            if (bIsKeyFound && bNewDongleConnected)
            {
                Form5 messageBox = new Form5();
                messageBox.Show();
                messageBox.Close();
                messageBox.Dispose();
            }
            else
            {
                if (bIsKeyFound)
                {
                    // Both flags are set before the PIN is checked, so they stay set after a wrong
                    // PIN. MainPage only needs them present to enable Ctrl+O.
                    Application.Current.Properties["oLDHardwareKeyFound"] = true;
                    Application.Current.Properties["nEWHardwarekeyFound"] = false;
                    AttemptLogin(bNewDongleConnected,bIsKeyFound);
                }
                else if (bNewDongleConnected)
                {
                    Boolean CAPIAPSuccess = ArcsForGisLicense.CheckConnectedByForce(false); //evalusated as whether or not to log to file..

                    if (CAPIAPSuccess)
                    {
                        Application.Current.Properties["nEWHardwarekeyFound"] = true;
                        Application.Current.Properties["oLDHardwareKeyFound"] = false;
                        AttemptLogin(bNewDongleConnected,bIsKeyFound);
                    }
                    else
                    {
                        Form1 messageBox = new Form1();
                        messageBox.Show();
                        messageBox.Close();
                        messageBox.Dispose();
                    }
                }
                else
                {
                    Form1 messageBox = new Form1();
                    messageBox.Show();
                    messageBox.Close();
                    messageBox.Dispose();
                }
            }
        }

       
        #endregion
    }
}
