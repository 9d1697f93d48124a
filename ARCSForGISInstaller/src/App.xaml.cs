namespace ARCSForGISInstaller {
    public partial class App : System.Windows.Application {
    }
}
