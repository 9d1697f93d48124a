/*
 * On exit, ends the dongle session and removes the temporary marker file that PagePicker creates
 * at startup.
 */
using System.Windows;
using ArcsForGis.BusinessLayer.Licensing.Hasp;
using ArcsForGis.BusinessLayer;
using ArcsForGis.BusinessLayer.Licensing;
using System.IO;
namespace ArcsForGis.LiteViewer
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
        protected override void OnExit(ExitEventArgs e)
        {
            DongleReader DR = new DongleReader();
            DR.LogOut();
            DongleReader.ReleaseAll();
            
            // The path must match the one PagePicker.ChoosePageToOpen builds, or the marker file
            // outlives the session.
            string mui_file = Path.Combine(Path.GetTempPath(), "MUI.txt");
            if (File.Exists(mui_file))
            {
                File.Delete(mui_file);
            }                      
        }
    }
}
