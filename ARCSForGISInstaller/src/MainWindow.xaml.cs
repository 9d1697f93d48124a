/*
 * Drives an installer window whose buttons launch bundled setup programs or add and remove a
 * custom ribbon toolbar in a host application. Toolbar install reads a loader directory through
 * RegistryHelper and lets CheckArchitecture pick a per-user folder for version 16.00. It then
 * creates or patches GMRibbonCustomUI.xml there so a "My Workflow" tab is visible, and starts
 * InstallAppCmd.exe with /r. Removal hides that tab and starts the same tool with /u.
 * CheckArchitecture must run before RibbonInterfaceExist, because it sets the shared field
 * _ribbonXmlPath that the later step reads.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using Microsoft.Win32;
using System.Xml.Linq;
using System.Xml;
using System.Media;
using ArcsForGis.BusinessLayer;
using System.Diagnostics;
using System.Windows.Media.Animation;

namespace ARCSForGISInstaller
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// Loader directory read from the registry during toolbar install. An empty string here is
        /// taken to mean the viewer is missing, and the install stops with a prompt.
        /// </summary>
        private String _CommandDirectory;
        /// <summary>
        /// Shared data folder (CommonApplicationData plus \ARCS), set on each toolbar install
        /// before the ribbon steps run.
        /// </summary>
        private String _XMLDirectory;
        /// <summary>
        /// Version string chosen by InstallRibbonToolbar and reused in RibbonInterfaceExist's
        /// not-installed message.
        /// </summary>
        private String _version;

        public MainWindow()
        {

            this.InitializeComponent();
            // ShowDialog is modal, so the constructor does not return, and this window does not
            // appear, until the splash window is closed.
            Splash splash = new Splash();
            splash.ShowDialog();
        }

        private void btnInstallMaintenance_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The setup path is relative, so it resolves against the process working
                // directory. Any start failure, such as a missing file, is caught and ignored, so
                // the click then does nothing visible.
                System.Diagnostics.Process.Start("MaintenanceInstaller\\setup.exe");
            }
            catch (Exception ex)
            {

            }
        }

        private void btnInstallLiteViewer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern as the maintenance button, for the setup program in its own
                // subfolder.
                System.Diagnostics.Process.Start("LiteViewerInstaller\\setup.exe");
            }
            catch (Exception ex)
            {

            }


        }

        private void btnInstallPelvoLioViewer_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Same pattern again. A failed start gives the user no message.
                System.Diagnostics.Process.Start("ARCSforGISPelvoLioViewerInstaller\\setup.exe");
            }
            catch (Exception ex)
            {

            }
        }


        /// <summary>
        /// Starts the bundled runtime installer without waiting for it. Unless the first
        /// command-line argument is "uninstall", it then checks the loader registry value and runs
        /// InstallRibbonToolbar, showing any exception text in a message box.
        /// </summary>
        private void btnInstallPelvoLioToolbar_Click(object sender, RoutedEventArgs e)
        {
            // Fixed absolute folder of the runtime installer. When the viewer lives elsewhere the
            // start fails, and the failure is ignored below.
            String VCDir = @"C:\Program Files (x86)\Talbevio Marine Ltd\ARCS for GIS PelvoLio Viewer";

            
            ProcessStartInfo psi = new ProcessStartInfo();
            // Switches passed to the runtime installer. With CreateNoWindow and the hidden window
            // style, they ask it to run without visible UI.
            psi.Arguments = "/s /v /qn /min";
            psi.CreateNoWindow = true;
            psi.WindowStyle = ProcessWindowStyle.Hidden;
            // The redistributable is launched without waiting, so it may still be installing while
            // the toolbar steps below run. If the file cannot be started, the steps below still run.
            psi.FileName = VCDir + @"\vcredist_x86 2008";
            try
            {
                System.Diagnostics.Process.Start(psi);
            }
            catch (Exception ex)
            {

            }

            // Element 0 is the program path, so args[1] is the first real argument. "uninstall"
            // there skips the install branch.
            string[] args = System.Environment.GetCommandLineArgs();
            bool install = true;

            RegistryHelper registryHelper = RegistryHelper.FetchSingleton();
            _CommandDirectory = registryHelper.GetDirectoryProfileValue("ARCSGMLoader", "").Replace("//", "/");

            if (args.Length>1)
            {
                if(args[1]=="uninstall")
                    install = false;
            }

                // With "uninstall" as the first argument, the click only launches the runtime
                // installer and makes no ribbon changes.
                if (install)
                {
                    if (_CommandDirectory == "")
                    {
                        MessageBox.Show("Please Install ARCS for GIS PelvoLio Viewer before Installing Toolbar");
                    }
                    else
                    {
                        // On a typical system this is C:\ProgramData\ARCS. The same folder is
                        // later handed to the registration tool as its /loc argument.
                        _XMLDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\ARCS";
                        if (_XMLDirectory != "")
                        {
                            try
                            {
                                // An exception from any ribbon step, such as a malformed ribbon
                                // file, ends the install at that point. Its message is shown, and
                                // steps already done stay in place.
                                InstallRibbonToolbar();
                            }
                            catch (Exception ex)
                            {
                                System.Windows.MessageBox.Show(ex.Message);
                            }

                        }
                        else
                        {
                        }
                    }
                }
          

        }

        private void btnRemovePelvoLioToolbar_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // Exceptions from removal, for example a parse error in the ribbon file or a
                // registration tool that cannot be started, are shown as a message rather than
                // ending the application.
                UNRegisterXMl_DllPath();
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show(ex.Message);
            }
        }

        #region Button hover images
        /// <summary>
        /// Shared MouseEnter handler that chooses the image by the sender's Name and sets it to the
        /// green orb. Any name not listed, the exit button included, falls to the final else and
        /// changes imgExit.
        /// </summary>
        private void btnInstall_MouseEnter(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string _buttonName = ((Button)sender).Name;
            // Pack URI into this assembly's Resources folder. Each hover builds a fresh
            // BitmapImage from it.
            string buttonActive = "pack://application:,,,/ARCSForGISInstaller;component/Resources/glass_orb_green.png";

            if (_buttonName == "btnInstallMaintenance")
                imgInstallMaintenance.Source = new BitmapImage(new Uri(buttonActive));
            else if (_buttonName == "btnInstallPelvoLioViewer")
                imgInstallPelvoLioViewer.Source = new BitmapImage(new Uri(buttonActive));
            else if (_buttonName == "btnInstallLiteViewer")
                imgInstallLiteViewer.Source = new BitmapImage(new Uri(buttonActive));
            else if (_buttonName == "btnInstallPelvoLioToolbar")
                imgInstallPelvoLioToolbar.Source = new BitmapImage(new Uri(buttonActive));
            else if (_buttonName == "btnRemovePelvoLioToolbar")
                imgRemovePelvoLioToolbar.Source = new BitmapImage(new Uri(buttonActive));
            else
                imgExit.Source = new BitmapImage(new Uri(buttonActive));
        }

        /// <summary>
        /// Mirror of the MouseEnter handler with the same name mapping, putting the blue orb back
        /// when the pointer leaves.
        /// </summary>
        private void btnInstall_MouseLeave(object sender, System.Windows.Input.MouseEventArgs e)
        {
            string _buttonName = ((Button)sender).Name;
            string buttonInactive = "pack://application:,,,/ARCSForGISInstaller;component/Resources/glass_orb_blue.png";

            if (_buttonName == "btnInstallMaintenance")
                imgInstallMaintenance.Source = new BitmapImage(new Uri(buttonInactive));
            else if (_buttonName == "btnInstallPelvoLioViewer")
                imgInstallPelvoLioViewer.Source = new BitmapImage(new Uri(buttonInactive));
            else if (_buttonName == "btnInstallLiteViewer")
                imgInstallLiteViewer.Source = new BitmapImage(new Uri(buttonInactive));
            else if (_buttonName == "btnInstallPelvoLioToolbar")
                imgInstallPelvoLioToolbar.Source = new BitmapImage(new Uri(buttonInactive));
            else if (_buttonName == "btnRemovePelvoLioToolbar")
                imgRemovePelvoLioToolbar.Source = new BitmapImage(new Uri(buttonInactive));
            else
                imgExit.Source = new BitmapImage(new Uri(buttonInactive));
        }
        #endregion

        private void btnExit_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }


        /// <summary>
        /// Opens an HKLM subkey read-only and returns its full name, for example
        /// "HKEY_LOCAL_MACHINE\SOFTWARE\...\16.00", or null when the key is absent.
        /// </summary>
        private string GetRegMyKey(string chk)
        {
            RegistryKey key;
            key = Registry.LocalMachine.OpenSubKey(chk, false);
            if (key != null)
            {
                // RegistryKey.Name includes the hive prefix and full path, so callers can test
                // whether it contains the version string.
                return key.Name;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Full path of the ribbon file being edited. Both branches of CheckArchitecture overwrite
        /// it before RibbonInterfaceExist reads it.
        /// </summary>
        private string _ribbonXmlPath = "";

        #region Install Ribbon Toolbar

        /// <summary>
        /// Runs the ribbon steps for one version. CheckArchitecture sets _ribbonXmlPath,
        /// RibbonInterfaceExist creates or patches that file, and RegisterXMl_DllPath starts the
        /// registration tool. The second step depends on the path written by the first.
        /// </summary>
        private void InstallRibbonToolbar()
        {
            // Every case runs the same three steps in the same order. Only the case matching
            // _version runs, and with the value set here that is "16.00".
            _version = "16.00";
            switch (_version)
            {
                case "14.00":
                    CheckArchitecture(_version);
                    RibbonInterfaceExist(_ribbonXmlPath);
                    RegisterXMl_DllPath("14.00");
                    break;
                case "15.00":
                    CheckArchitecture(_version);
                    RibbonInterfaceExist(_ribbonXmlPath);
                    RegisterXMl_DllPath("15.00");
                    break;
                case "16.00":
                    CheckArchitecture(_version);
                    RibbonInterfaceExist(_ribbonXmlPath);
                    RegisterXMl_DllPath("16.00");
                    break;
                case "17.00":
                    CheckArchitecture(_version);
                    RibbonInterfaceExist(_ribbonXmlPath);
                    RegisterXMl_DllPath("17.00");
                    break;
                case "18.00":
                    CheckArchitecture(_version);
                    RibbonInterfaceExist(_ribbonXmlPath);
                    RegisterXMl_DllPath("18.00");
                    break;
            }

        }



        /// <summary>
        /// The parameter hides the field of the same name. A missing file with a non-empty path
        /// gets a new ribbon file, and an existing file goes through RibbonXMLExist.
        /// </summary>
        private void RibbonInterfaceExist(string ribbonXmlPath)
        {
            if (!System.IO.File.Exists(ribbonXmlPath))
            {

                if (ribbonXmlPath != "")
                {
                    CreateNewXml(ribbonXmlPath);
                }

                else
                    MessageBox.Show("Pelvolio" + _version + "Not Installed");

            }

            else
            {
                RibbonXMLExist(ribbonXmlPath);
            }

        }




        /// <summary>
        /// Sets _ribbonXmlPath to the per-user GMRibbonCustomUI.xml path for Version. Both branches
        /// produce the same path. The else branch first creates the folder so the file can be
        /// written later, and CreateDirectory does nothing if the folder already exists.
        /// </summary>
        void CheckArchitecture(string Version)
        {

            // Needs three things: the HKLM key must exist, its name must contain the version, and
            // the per-user folder must already exist. GetRegMyKey runs twice for the same key. If
            // any test fails, the else branch runs.
            if (GetRegMyKey("SOFTWARE\\Wow6432Node\\Pelrenor\\PelvoLio Essentials\\" + Version) != null && GetRegMyKey("SOFTWARE\\Wow6432Node\\Pelrenor\\PelvoLio Essentials\\" + Version).Contains(Version) == true
                && System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\" + Version))
            {
                _ribbonXmlPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\" + Version;
                _ribbonXmlPath += @"\GMRibbonCustomUI.xml";
            }
            else
            {
                string root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string path = @"\Pelrenor\PelvoLio Essentials\" + Version;

                Directory.CreateDirectory(root + path);
                _ribbonXmlPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\" + Version;
                _ribbonXmlPath += @"\GMRibbonCustomUI.xml";
            }
        }



        /// <summary>
        /// Reads the ribbon file and records the state of the "My Workflow" tab: flag 0 means no
        /// such tab, 1 a visible one, 2 a hidden one. For 0 a tab is added, for 2 it is made
        /// visible, and for 1 the file is left alone. Always returns true.
        /// </summary>
        private bool RibbonXMLExist(string path)
        {
            XmlTextReader reader = null;
            reader = new XmlTextReader(path);


            int flag = 0;
            if (System.IO.File.Exists(path))
            {
                XDocument doc;
                // DTDs are parsed, but with a null XmlResolver no external DTD or entity files are
                // fetched during the load.
                using (XmlReader xmlReader = XmlReader.Create(path, new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null }))
                {
                    doc = XDocument.Load(xmlReader);
                }
                // Only tab elements under a root GMRibbonCustomUI and its tabs child are examined.
                // With several "My Workflow" tabs the last one decides: visible "1" then "0" gives
                // flag 2, and visible "0" then "1" gives 1. Any other visible value leaves the
                // flag unchanged.
                foreach (XElement f1 in doc.Elements("GMRibbonCustomUI").Elements("tabs").Elements("tab"))
                {

                    if ((string)f1.Attribute("name") == "My Workflow" && (string)f1.Attribute("visible") == "1")
                    {
                        flag = 1;
                    }
                    else
                    {
                        if ((string)f1.Attribute("name") == "My Workflow" && (string)f1.Attribute("visible") == "0")
                        {
                            flag = 2;
                        }
                    }
                }

                if (flag == 0)
                {
                    // With no tab found, AlterWorkflowAttbr finds nothing to change, and then a
                    // new visible "My Workflow" tab is appended.
                    AlterWorkflowAttbr(path);
                    CreateWorkflowAttbr(path);
                }
                else if (flag == 2)
                {
                    // A hidden tab is switched on by rewriting its visible attribute from "0" to
                    // "1".
                    AlterWorkflowAttbr(path);
                }


            }
            return true;
        }




        //adding the workflow tab to the xml file
        private void CreateWorkflowAttbr(string path)
        {
            XmlTextReader reader = null;
            reader = new XmlTextReader(path);


            if (System.IO.File.Exists(path))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                xmlDoc.Load(path);



                XmlElement newElem = xmlDoc.CreateElement("tab");

                XmlNodeList nodeLst = xmlDoc.GetElementsByTagName("tabs");
                newElem.SetAttribute("name", "My Workflow");
                newElem.SetAttribute("visible", "1");
                newElem.SetAttribute("insertAfter", "Toolbox");
                // Index 0 is the first tabs element anywhere in the document. When there is none,
                // the indexer returns null, AppendChild throws, and the exception reaches the
                // caller.
                nodeLst[0].AppendChild(newElem);
                xmlDoc.Save(path);
                xmlDoc = null;

            }

        }


        //changing the attribute value of visible "0" to "1" attribute
        private void AlterWorkflowAttbr(string path)
        {
            XmlTextReader reader = null;
            reader = new XmlTextReader(path);


            if (System.IO.File.Exists(path))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;

                xmlDoc.Load(path);

                changeXMLVal("visible", "0", "1", path);


            }
        }


        /// <summary>
        /// Sets attributeName to value on the "My Workflow" tab whose attribute currently equals
        /// oldValue, then saves. The file is saved even when nothing matched. Errors are shown in a
        /// message box and not rethrown, so callers carry on.
        /// </summary>
        private void changeXMLVal(String attributeName, String oldValue, String value, string path)
        {
            try
            {

                String filePath = path;
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(filePath);

                // Only the "My Workflow" tab is matched. Arguments must not contain a single quote,
                // or the query is malformed and the catch below shows the error.
                String xq = "GMRibbonCustomUI/tabs/tab[@name='My Workflow'][@" + attributeName + "='" + oldValue + "']";
                // For ("visible", "0", "1") the query is GMRibbonCustomUI/tabs/tab[@name='My
                // Workflow'][@visible='0']. SelectSingleNode returns only the first match, so one
                // tab changes per call.
                XmlNode node = doc.SelectSingleNode(xq);

                if (node != null)
                {
                    node.Attributes[attributeName].Value = value;
                }

                //Save the document
                doc.Save(filePath);

                doc = null;
            }
            catch (Exception e)
            {
                System.Windows.MessageBox.Show(e.Message);
            }
        }



        #endregion

        #region Register and UnRegister Xml and Dll

        /// <summary>
        /// Sets the tool folder only when the per-user folder for regPath exists. Otherwise
        /// "Installation path not found" is shown. Process.Start does not wait, so the success
        /// message follows a successful launch, not the tool's completion.
        /// </summary>
        private void RegisterXMl_DllPath(string regPath)
        {
            String path_xmlcomndset = null;
            String path_dll = null;
            String _CommandLineAppToRun = null;

            path_xmlcomndset = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\ARCS";
            RegistryHelper registryHelper = RegistryHelper.FetchSingleton();
            // TrimEnd drops trailing backslashes, for example "C:\Loader\" becomes "C:\Loader".
            // This keeps a backslash from standing just before the closing quote of the /dll
            // argument, where command-line parsing would read \" as an escaped quote.
            path_dll = registryHelper.GetDirectoryProfileValue("ARCSGMLoader", "").Replace("//", "/").TrimEnd('\\');
            if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\" + regPath))
            {
                _CommandLineAppToRun = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\Pelrenor\PelvoLio Professional\Program";

            }

            // If the code gets this far, the first two values are non-null strings. This test
            // therefore turns on whether the version folder was found.
            if (path_xmlcomndset != null && path_dll != null && _CommandLineAppToRun != null)
            {
                try
                {
                    System.Diagnostics.ProcessStartInfo proc = new System.Diagnostics.ProcessStartInfo(_CommandLineAppToRun + @"\InstallAppCmd.exe");
                    // For example, with loader C:\Loader the arguments end in /loc
                    // "C:\ProgramData\ARCS" /dll "C:\Loader". Removal builds the same string with
                    // /u in place of /r.
                    proc.Arguments = "InstallAppCmd /r /s /cmdset ARCSForPelvolio /loc \"" + path_xmlcomndset + "\" /dll \"" + path_dll + "\"";
                    System.Diagnostics.Process.Start(proc);
                    System.Windows.MessageBox.Show("Ribbon Toolbar Installed sucessfully");

                }
                catch (Exception ex)
                {
                    // A launch failure, such as InstallAppCmd.exe missing under the x86 Program
                    // Files path, comes here. Its text goes to the console, and the user sees only
                    // a hint.
                    Console.WriteLine(ex.Message);
                    System.Windows.MessageBox.Show("Please install Pelvolio in C Drive");
                }

            }
            else
            {
                System.Windows.MessageBox.Show("Installation path not found");
            }

        }

        /// <summary>
        /// Reverses the toolbar install. It picks a version folder, hides the "My Workflow" tab in
        /// that version's ribbon file, then starts InstallAppCmd.exe with /u. If no version folder
        /// exists, nothing changes and "Installation path not found" is shown.
        /// </summary>
        private void UNRegisterXMl_DllPath()
        {

            String path_xmlcomndset = null;
            String path_dll = null;
            String _CommandLineAppToRun = null;


            path_xmlcomndset = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + @"\ARCS";
            RegistryHelper registryHelper = RegistryHelper.FetchSingleton();
            path_dll = registryHelper.GetDirectoryProfileValue("ARCSGMLoader", "").Replace("//", "/").TrimEnd('\\');
            // Versions are checked from 16.00 (the one install uses) down to 13.00, and the first
            // existing per-user folder wins.
            if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\16.00"))
            {
                // Each branch sets the same tool folder, so the version only decides whether
                // removal goes ahead.
                _CommandLineAppToRun = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\Pelrenor\PelvoLio Professional\Program";
            }
            else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\15.00"))
            {
                _CommandLineAppToRun = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\Pelrenor\PelvoLio Professional\Program";
            }
            else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\14.00"))
            {
                _CommandLineAppToRun = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\Pelrenor\PelvoLio Professional\Program";
            }
            else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\13.00"))
            {
                _CommandLineAppToRun = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ProgramFilesX86) + @"\Pelrenor\PelvoLio Professional\Program";
            }


            if (path_xmlcomndset != null && path_dll != null && _CommandLineAppToRun != null)
            {

                // Only the ribbon file of the first version found is edited. Its "My Workflow" tab
                // with visible="1" is set to "0".
                if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\16.00"))
                {
                    string _XMLPath1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\16.00";
                    _XMLPath1 += @"\GMRibbonCustomUI.xml";
                    XmlTextReader reader = null;
                    reader = new XmlTextReader(_XMLPath1);
                    if (System.IO.File.Exists(_XMLPath1))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;

                        // Loading here first makes a malformed file throw out to the click
                        // handler's message box before changeXMLVal and the unregister run. A
                        // missing file skips the tab edit, but the unregister still runs.
                        xmlDoc.Load(_XMLPath1);

                        changeXMLVal("visible", "1", "0", _XMLPath1);

                        
                    }
                  
                }
                else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\15.00"))
                {
                    string _XMLPath1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\15.00";
                    _XMLPath1 += @"\GMRibbonCustomUI.xml";
                    XmlTextReader reader = null;
                    reader = new XmlTextReader(_XMLPath1);
                    if (System.IO.File.Exists(_XMLPath1))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;

                        xmlDoc.Load(_XMLPath1);

                        changeXMLVal("visible", "1", "0", _XMLPath1);
                    }

                }
                else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\14.00"))
                {
                    string _XMLPath1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\14.00";
                    _XMLPath1 += @"\GMRibbonCustomUI.xml";
                    XmlTextReader reader = null;
                    reader = new XmlTextReader(_XMLPath1);
                    if (System.IO.File.Exists(_XMLPath1))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;

                        xmlDoc.Load(_XMLPath1);

                        changeXMLVal("visible", "1", "0", _XMLPath1);
                    }
                }
                else if (System.IO.Directory.Exists(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\13.00"))
                {
                    string _XMLPath1 = System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData) + @"\Pelrenor\PelvoLio Essentials\13.00";
                    _XMLPath1 += @"\GMRibbonCustomUI.xml";
                    XmlTextReader reader = null;
                    reader = new XmlTextReader(_XMLPath1);
                    if (System.IO.File.Exists(_XMLPath1))
                    {
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;

                        xmlDoc.Load(_XMLPath1);

                        changeXMLVal("visible", "1", "0", _XMLPath1);
                    }
                }


                    // As in install, the tool is not awaited, so the success message only means it
                    // was launched. A launch failure propagates to the click handler, which shows
                    // the exception text.
                    ProcessStartInfo proc1 = new ProcessStartInfo(_CommandLineAppToRun + @"\InstallAppCmd.exe");
                proc1.Arguments = "InstallAppCmd /u /s /cmdset ARCSForPelvolio /loc \"" + path_xmlcomndset + "\" /dll \"" + path_dll + "\"";
                System.Diagnostics.Process.Start(proc1);
                System.Windows.MessageBox.Show("Ribbon Toolbar Un-Installed sucessfully");
            }
            else
            {
                System.Windows.MessageBox.Show("Installation path not found");
            }


        }



        /// <summary>
        /// Builds a minimal document with an empty tabs element under GMRibbonCustomUI and saves
        /// it. It then reloads the file, appends the same visible "My Workflow" tab that
        /// CreateWorkflowAttbr adds, and saves again. An existing file is left alone. The folder is
        /// expected to exist, which CheckArchitecture ensures in both branches.
        /// </summary>
        private void CreateNewXml(string path)
        {
            if (!File.Exists(path))
            {

                StringWriter stringWriter = new StringWriter();
                XmlTextWriter xmlTextWriter = new XmlTextWriter(stringWriter);
                xmlTextWriter.Formatting = System.Xml.Formatting.Indented;
                xmlTextWriter.WriteStartDocument();
                xmlTextWriter.WriteStartElement("GMRibbonCustomUI");
                xmlTextWriter.WriteStartElement("tabs");
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndElement();
                xmlTextWriter.WriteEndDocument();
                XmlDocument stringXmlDoc = new XmlDocument();
                // The writer's text is parsed into an XmlDocument, and saving that document
                // creates the file on disk. The second load can then find the tabs element through
                // the normal DOM.
                stringXmlDoc.LoadXml(stringWriter.ToString());
                stringXmlDoc.Save(path);
                XmlDocument xmlDoc = new XmlDocument();

                xmlDoc.Load(path);

                XmlElement newElem = xmlDoc.CreateElement("tab");

                XmlNodeList nodeLst = xmlDoc.GetElementsByTagName("tabs");
                newElem.SetAttribute("name", "My Workflow");
                newElem.SetAttribute("visible", "1");
                newElem.SetAttribute("insertAfter", "Toolbox");
                nodeLst[0].AppendChild(newElem);
                xmlDoc.Save(path);
                xmlDoc = null;

            }
        }


        #endregion
    }
}
