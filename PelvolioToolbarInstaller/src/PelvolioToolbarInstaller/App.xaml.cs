namespace PelvolioToolbarInstaller {
    public partial class App : System.Windows.Application {
    }
}
