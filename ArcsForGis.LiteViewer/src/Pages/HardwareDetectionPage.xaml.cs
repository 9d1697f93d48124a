/*
 * Hardware-key check page, where one button retries detection and the other quits. Retry runs
 * three connection checks inside a WorkingDialog background action, then reads their results. If a
 * dongle is found, it navigates to the page returned by PagePicker.ChoosePageToOpen. The other
 * button asks the application to shut down and deletes MUI.txt from the temp folder.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Shapes;
using ArcsForGis.BusinessLayer.Licensing;
using ArcsForGis.ControlLibrary.Dialogs;


namespace ArcsForGis.LiteViewer.Pages
{
  /// <summary>
  /// Interaction logic for HardwareDetectionPage.xaml
  /// </summary>
  public partial class HardwareDetectionPage : Page
  {
    public HardwareDetectionPage()
    {
      InitializeComponent();
    }

    private void btnRetry_Click(object sender, RoutedEventArgs e)
    {
      bool newDongleConnected = false;
      bool oldDongleConnected = false;
      bool isConnectedNew = false;
      // The three flags are assigned inside the lambda and read once RunBackgroundAction has
      // returned.
      System.Action act = new Action(() =>
      {
        oldDongleConnected = ArcsForGisLicense_old.customCheckDongleConnected();
        newDongleConnected = NewDongle.customCheckDongleConnected();
        isConnectedNew = ArcsForGisLicense.CheckConnectedByForce(false);
      });

     WorkingDialog.RunBackgroundAction(
     act,
   "Checking for Hardware Key"
     );

      // Navigation needs an old or new dongle. When only the new-dongle check passes,
      // CheckConnectedByForce(false) must also be true. For example, new=true, old=false,
      // forced=false leaves the page as it is.
      if (oldDongleConnected || newDongleConnected)
      {
        if(isConnectedNew)
          NavigationService.Navigate(PagePicker.ChoosePageToOpen());
        else if (oldDongleConnected)
          NavigationService.Navigate(PagePicker.ChoosePageToOpen());
      }
    }

    private void button1_Click(object sender, RoutedEventArgs e)
    {
      Application.Current.Shutdown();
      // This handler keeps running after Shutdown is requested, so the temp-folder file is still
      // removed here.
      string MUIFilepath = System.IO.Path.Combine(System.IO.Path.GetTempPath(), @"MUI.txt");
      if (System.IO.File.Exists(MUIFilepath))
          System.IO.File.Delete(MUIFilepath);
    }
  }
}
