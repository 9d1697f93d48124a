/*
 * Installs or removes an ARCS menu, an ARCS toolbar and a set of ARCS commands in the PelvoLio
 * application. The application is driven through COM automation on a BackgroundWorker, and the
 * window shows progress text as the work runs. On load the window reads the command DLL folder
 * from the registry and picks install or uninstall from the first command-line argument; if the
 * folder is empty, it stops before any work starts. Each worker method starts PelvoLio, calls
 * GetCommandIDs to see which commands already exist, and then changes the toolbars, the menus and
 * the registered commands in a fixed order. Each step sends an integer progress code, and the
 * matching ProgressChanged handler turns that code into text. The command ID fields and the COM
 * object are shared state: GetCommandIDs fills the IDs, and the menu, toolbar and removal methods
 * read them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.IO;

using Pelrenor.PelvoLio.PelvoLio;

using ArcsForGis.BusinessLayer;

namespace PelvolioToolbarInstaller
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// The automation object every helper calls through. It is set in Install or Uninstall and
        /// replaced inside CreatePelvoLioCommands, so each helper works on whichever instance was
        /// stored here last.
        /// </summary>
        Pelrenor.PelvoLio.PelvoLio.Application _GeoApp;

        /// <summary>
        /// Collection objects fetched from PelvoLio. Each helper reassigns the ones it uses before
        /// touching them, so no value is meant to carry over between methods.
        /// </summary>
        private MenuBars _menubars = null;
        private MenuBar _menubar = null;
        private MenuItems _menuItems = null;
        private ToolBars _toolbars = null;
        private ToolBar _toolbar = null;
        private ToolBarButtons _toolbarbuttons = null;
        private ToolBarButton _toolbarbutton = null;
        /// <summary>
        /// Both folders are passed to InstallAppCmd.exe, this one after /loc and the command folder
        /// after /dll. Window_Loaded sets both before the worker starts.
        /// </summary>
        private string _XMLDirectory = "";
        private string _CommandDirectory = "";
        /// <summary>
        /// -1 means the command was not found. GetCommandIDs overwrites a field only when it sees
        /// the matching ProgID, so a value found by an earlier call stays in place.
        /// </summary>
        private int _iGMARCSOpener_CommandID = -1;
        private int _iGMPointSelect_CommandID = -1;
        private int _iGMWayPoint_CommandID = -1;
        private int _iGMRectEntire_CommandID = -1;
        private int _iGMRectPart_CommandID = -1;
        private int _iGMPolyEntire_CommandID = -1;
        private int _iGMPolyPart_CommandID = -1;
        private int _iGMARCSDetails_CommandID = -1;
        private int _iGMSetWarehouse_CommandID = -1;
        private int _iGMSetARCSPath_CommandID = -1;
        private int _iGMARCSAbout_CommandID = -1;

        /// <summary>
        /// One worker serves both modes. Window_Loaded attaches either the install handlers or the
        /// uninstall handlers, never both, before it starts the worker.
        /// </summary>
        BackgroundWorker backgroundWorker = new BackgroundWorker();

        /// <summary>
        /// InitializeComponent creates the XAML elements used here, including txtbProgress,
        /// lblTitle, mainwin and btnClose.
        /// </summary>
        public MainWindow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Picks the mode and starts the matching worker. The command folder is read before the
        /// mode is known, because both branches stop on an empty folder.
        /// </summary>
        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            // Element 0 of GetCommandLineArgs is the program itself, so the mode flag is in
            // element 1.
            string[] args = System.Environment.GetCommandLineArgs();

            bool bInstall = true;

            RegistryHelper oRegHelp = RegistryHelper.FetchSingleton();
            // An empty registry value is taken to mean the viewer is not installed. Double slashes
            // are collapsed, and quotes and the trailing backslash removed, because the path is later
            // wrapped in quotes as the /dll argument.
            _CommandDirectory = oRegHelp.GetDirectoryProfileValue("ARCSGMLoader", "").Replace("//", "/").Replace("\"", "").TrimEnd('\\');

            // The match is exact and case-sensitive: "uninstall" selects removal, and any other
            // value, "Uninstall" included, runs the install.
            if (args.Length > 1)
            {
                if (args[1] == "uninstall")
                    bInstall = false;
            }

            if (bInstall)
            {
                // On this path the else branch is not entered after Shutdown, so the worker is
                // never started.
                if (_CommandDirectory == "")
                {
                    MessageBox.Show("Please Install ARCS for GIS PelvoLio Viewer before Installing Toolbar");
                    System.Windows.Application.Current.Shutdown();
                }
                else
                {
                    // The machine-wide application data folder with \ARCS appended. The same value
                    // is computed on the uninstall path so that /loc matches during removal.
                    _XMLDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\ARCS";

                    // Set up the Background Worker Events
                    backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoInstall);
                    // These handlers run on the UI thread, because the worker is started from the
                    // UI thread's Loaded event. That is why they can write to txtbProgress
                    // directly.
                    backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_InstallCompleted);
                    backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_InstallProgressChanged);

                    // Tell the background worker to report progress.
                    backgroundWorker.WorkerReportsProgress = true;
                    // RunWorkerAsync returns at once. Install runs on a pool thread while the
                    // window stays responsive.
                    backgroundWorker.RunWorkerAsync();
                }
            }
            else
            {
                // Only the title texts differ on the uninstall path; the progress area is filled
                // later by the uninstall handler.
                mainwin.Title = "Removing ARCS for GIS Pelvolio Interface";
                lblTitle.Content = "Removing ARCS for GIS Pelvolio Interface";

                if (_CommandDirectory == "")
                {
                    MessageBox.Show("ARCS for GIS PelvoLio Viewer not found");
                    System.Windows.Application.Current.Shutdown();
                    return;
                }
                // Must match the folder used at install time, because RemovePelvoLioCommands
                // passes it again as /loc.
                _XMLDirectory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\ARCS";

                // Set up the Background Worker Events
                backgroundWorker.DoWork += new DoWorkEventHandler(backgroundWorker_DoUninstall);
                backgroundWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker_UninstallCompleted);
                backgroundWorker.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker_UninstallProgressChanged);

                // Tell the background worker to report progress.
                backgroundWorker.WorkerReportsProgress = true;
                backgroundWorker.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Returns "Done!" or the message of the first exception. That value becomes e.Result, but
        /// the completed handler only reveals the close button. An exception at any step ends the
        /// sequence there, so no later step runs.
        /// </summary>
        private string Install()
        {
            string sReturn = "Done!";
            try
            {
                // The guard passes because Window_Loaded sets WorkerReportsProgress before it
                // starts the worker. ReportProgress throws InvalidOperationException when that
                // flag is false.
                if (backgroundWorker != null && backgroundWorker.WorkerReportsProgress)
                {
                    backgroundWorker.ReportProgress(1);

                    // Get the PelvoLio application
                    Type t = Type.GetTypeFromProgID("PelvoLio.Application", "localhost", true);
                    _GeoApp = (Pelrenor.PelvoLio.PelvoLio.Application)Activator.CreateInstance(t);
                    // The window is made visible so the user can see PelvoLio while the menu and
                    // toolbar change.
                    _GeoApp.Visible = true;

                    // If every command is already registered, nothing is changed and only the
                    // "already installed" message (101) is shown before PelvoLio quits.
                    if (GetCommandIDs())
                    {
                        backgroundWorker.ReportProgress(101);
                    }
                    else
                    {
                        // First need to remove the current toolbar
                        RemoveToolbar(false);

                        // Menu bar 1 is the same bar that AddMenuItems and RemoveMenu use.
                        // ResetAll is called on it before any ARCS item is added.
                        _menubars = _GeoApp.MenuBars;
                        _menubar = _menubars.Item(1);
                        _menubar.ResetAll();

                        // These three Begin calls are paired with the End calls after the last
                        // step, and they are not reached if an exception is thrown.
                        _GeoApp.BeginProgressBar();
                        _GeoApp.BeginInterruptProcessing();
                        _GeoApp.BeginWaitCursor();
                        // PelvoLio's own progress bar runs from 1 to 5 and is separate from the
                        // progress codes sent to this window.
                        _GeoApp.SetProgressBarRange(1, 5);

                        _GeoApp.SetProgressBarPosition(1);
                        _GeoApp.SetStatusBar("Installing, please wait...", 1);

                        // Codes 2 and 3 are sent back to back. Code 3 starts the "1 of 10"
                        // counter, which CreatePelvoLioCommands then advances with codes 4 to 12.
                        backgroundWorker.ReportProgress(2);
                        _GeoApp.SetProgressBarPosition(2);

                        backgroundWorker.ReportProgress(3);

                        // Create the PelvoLio Commands
                        CreatePelvoLioCommands();

                        // Reads the IDs again from the fresh PelvoLio instance started by
                        // CreatePelvoLioCommands. AddMenuItems and AddToolbar use these fields,
                        // and any ID still unresolved is passed on as -1.
                        GetCommandIDs();

                        // From here on, _GeoApp is the new instance created at the end of
                        // CreatePelvoLioCommands, so this and later progress bar calls go to that
                        // instance.
                        _GeoApp.SetProgressBarPosition(3);

                        // Code 13 appends "...done!" after "10 of 10" and starts the menu step.
                        backgroundWorker.ReportProgress(13);

                        // Add Menu Items
                        AddMenuItems();

                        _GeoApp.SetProgressBarPosition(4);

                        backgroundWorker.ReportProgress(14);

                        // Add Tool Bar
                        AddToolbar();

                        // Position 5 is the top of the 1–5 range set above.
                        _GeoApp.SetProgressBarPosition(5);

                        backgroundWorker.ReportProgress(15);

                        // Done
                        _GeoApp.SetStatusBar("Done!", 1);
                        // PollInterrupt is called once, before the End calls close the interrupt
                        // processing opened earlier.
                        _GeoApp.PollInterrupt();
                        _GeoApp.EndWaitCursor();
                        _GeoApp.EndProgressBar();
                        _GeoApp.EndInterruptProcessing();

                        // Code 16 appends the final "Install Complete!" text.
                        backgroundWorker.ReportProgress(16);
                    }

                    
                    // PelvoLio is quit on both paths, whether or not anything was installed.
                    _GeoApp.Quit();
                }
            }
            catch (System.Exception oEx)
            {
                // The message box is raised from the worker thread, and the same text is returned
                // as the worker result.
                sReturn = oEx.Message;
                MessageBox.Show(sReturn);
            }
            finally
            {

            }

            // The caller stores this in e.Result; the completed handler does not read it.
            return sReturn;
        }

        /// <summary>
        /// Registers each command set by running InstallAppCmd.exe from the PelvoLio folder, with
        /// /s and the XML and DLL folders in quotes. Progress values 4 to 12 come after each set
        /// and move the counter from "2 of 10" to "10 of 10".
        /// </summary>
        private void CreatePelvoLioCommands()
        {
            // Can not use the GM API to create commands (it does not allow this at the moment) - we will need to use the InstallAppCmd.exe
            System.Diagnostics.ProcessStartInfo myProcess = new System.Diagnostics.ProcessStartInfo(_GeoApp.Path + @"\InstallAppCmd.exe");

            // Start with GMARCSOpener
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMARCSOpener /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            // Process.Start returns the tool's process, and WaitForExit blocks the worker until it
            // ends, so the command sets register one at a time in this order. With /loc C:\X\ARCS
            // and /dll C:\Y, the arguments read /s /prod "PelvoLio" /cmdset GMARCSOpener /loc
            // "C:\X\ARCS" /dll "C:\Y". A trailing backslash before the closing quote would be read
            // as an escaped quote.
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(4);

            // GMPointSelect
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMPointSelect /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(5);

            // GMRectEntire will install the GMWayPoint cmd
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMRectEntire /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            // GMRectEntire and GMWayPoint both run before code 6. That makes eleven command sets
            // against a counter that only reaches ten steps.
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMWayPoint /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            // Code 6 covers the GMRectEntire and GMWayPoint pair together.
            backgroundWorker.ReportProgress(6);

            // GMRectPart
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMRectPart /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(7);

            // GMPolyEntire
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMPolyEntire /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(8);

            // GMPolyPart
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMPolyPart /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(9);

            // GMARCSDetails
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMARCSDetails /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(10);

            // GMSetWarehouse
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMSetWarehouse /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(11);

            // GMSetARCSPath
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMSetARCSPath /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(12);

            // GMARCSAbout
            myProcess.Arguments = "/s /prod \"PelvoLio\" /cmdset GMARCSAbout /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            // No progress code follows this last set. Install sends 13 once GetCommandIDs has run
            // on the new instance.
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            // The current instance is quit and dropped before a new one is created. Every later
            // call in Install goes to the new object, including GetCommandIDs, AddMenuItems,
            // AddToolbar and Quit.
            _GeoApp.Quit();
            _GeoApp = null;
            // Uses the same ProgID and throwOnError setting as Install. A failure here reaches
            // Install's catch.
            Type t = Type.GetTypeFromProgID("PelvoLio.Application", "localhost", true);
            _GeoApp = (Pelrenor.PelvoLio.PelvoLio.Application)Activator.CreateInstance(t);
            _GeoApp.Visible = true;
        }

        /// <summary>
        /// Walks every command in every category and stores the CommandID of each known ProgID. It
        /// returns true only when none of the eleven fields is -1. For example, if only the
        /// GMWayPoint command is missing, it returns false and Install takes the full path.
        /// </summary>
        private bool GetCommandIDs()
        {
            bool bReturn = true;

            // The Categories and Commands collections are cast to their interop types so foreach
            // can enumerate them.
            Categories categories = (Categories)_GeoApp.Categories;
            foreach (Category category in categories)
            {
                Commands commands = (Commands)category.Commands;
                foreach (Command command in commands)
                {
                    // Matching is by exact ProgID string. If two commands share a ProgID, the last
                    // one enumerated wins.
                    if (command.ProgID == "ARCSLoaderForPelvoLio.GMARCSOpener")
                        _iGMARCSOpener_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMPointSelect")
                        _iGMPointSelect_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMRectEntire")
                        _iGMRectEntire_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMRectPart")
                        _iGMRectPart_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMPolyEntire")
                        _iGMPolyEntire_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMPolyPart")
                        _iGMPolyPart_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMARCSDetails")
                        _iGMARCSDetails_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMSetWarehouse")
                        _iGMSetWarehouse_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMSetARCSPath")
                        _iGMSetARCSPath_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMARCSAbout")
                        _iGMARCSAbout_CommandID = command.CommandID;
                    else if (command.ProgID == "ARCSLoaderForPelvoLio.GMWayPoint")
                        _iGMWayPoint_CommandID = command.CommandID;
                }
            }

            // All eleven fields are tested, including the four menu-only commands that
            // RemoveToolbar never compares.
            if (_iGMARCSOpener_CommandID == -1 || _iGMPointSelect_CommandID == -1 || _iGMWayPoint_CommandID == -1 || _iGMRectEntire_CommandID == -1 || _iGMRectPart_CommandID == -1 || _iGMPolyEntire_CommandID == -1 || _iGMPolyPart_CommandID == -1 || _iGMARCSDetails_CommandID == -1 || _iGMSetWarehouse_CommandID == -1 || _iGMSetARCSPath_CommandID == -1 || _iGMARCSAbout_CommandID == -1)
                bReturn = false;

            return bReturn;
        }

        /// <summary>
        /// Adds a top-level &amp;ARCS item at the position found for &amp;Help, then five entries
        /// that carry the ARCS command IDs. The last Add argument starts at the Help index and
        /// rises by one per entry: with Help at 6, the entries get 6, 7, 8, 9 and 10, in the order
        /// listed.
        /// </summary>
        private void AddMenuItems()
        {
            _menubars = _GeoApp.MenuBars;
            // Index 1 is the same bar that RemoveMenu later searches for &ARCS.
            _menubar = _menubars.Item(1);     // Hard coded as main menu bar
            _menuItems = _menubar.MenuItems;

            // Insert ARCS before Help Menu
            int iArcsLoc = -1;
            // The collection is 1-based. If several items are named "&Help", the last match wins.
            // If none matches, iArcsLoc stays -1 and is passed to Add as it is.
            for (int i = 1; i < _menuItems.Count; i++)
            {
                MenuItem oMenuItem = _menubar.MenuItems.Item(i);

                if (oMenuItem.Name == "&Help")
                    iArcsLoc = i;
            }
            // The name "&ARCS" must stay as it is, because RemoveMenu finds the menu by this exact
            // text.
            _menuItems.Add("&ARCS", -1, 0, 1, iArcsLoc, null);
            
            // The IDs come from the GetCommandIDs call that ran after the commands were created,
            // so any ID still not found is passed as -1.
            _menuItems.Add("Open Chart...", _iGMARCSOpener_CommandID, 1, 3, null, iArcsLoc);
            iArcsLoc++;
            _menuItems.Add("Chart Details....", _iGMARCSDetails_CommandID, 1, 3, null, iArcsLoc);
            iArcsLoc++;
            _menuItems.Add("Set Warehouse...", _iGMSetWarehouse_CommandID, 1, 3, null, iArcsLoc);
            iArcsLoc++;
            _menuItems.Add("Set ARCS Path...", _iGMSetARCSPath_CommandID, 1, 3, null, iArcsLoc);
            iArcsLoc++;
            _menuItems.Add("About ARCS for GIS...", _iGMARCSAbout_CommandID, 1, 3, null, iArcsLoc);

            
            // Update is called once, after all six additions.
            _menubar.Update();
        }

        /// <summary>
        /// Creates a visible toolbar docked at the top and adds seven buttons in the order listed.
        /// Details, Set Warehouse, Set ARCS Path and About are placed only on the menu.
        /// </summary>
        private void AddToolbar()
        {
            _toolbars = _GeoApp.ToolBars;
            // The name "ARCS" is what RemoveToolbar looks for, on non-built-in toolbars only.
            _toolbar = _toolbars.Add("ARCS", InitialDockingConstants.gmDockTop);
            _toolbar.Visible = true;
            _toolbarbuttons = _toolbar.ToolBarButtons;

            // Each Add result overwrites _toolbarbutton, so only the last button added is kept in
            // the field.
            _toolbarbutton = _toolbarbuttons.Add(_iGMARCSOpener_CommandID, null, 1);
            _toolbarbutton = _toolbarbuttons.Add(_iGMPolyPart_CommandID, null, 1);
            _toolbarbutton = _toolbarbuttons.Add(_iGMPolyEntire_CommandID, null, 1);
            _toolbarbutton = _toolbarbuttons.Add(_iGMRectPart_CommandID, null, 1);
            _toolbarbutton = _toolbarbuttons.Add(_iGMRectEntire_CommandID, null, 1);
            _toolbarbutton = _toolbarbuttons.Add(_iGMPointSelect_CommandID, null, 1);
            _toolbarbutton = _toolbarbuttons.Add(_iGMWayPoint_CommandID, null, 1);
        }

        #region SETUP WORK
        /// <summary>
        /// Install catches its own exceptions, so the worker result is always a string.
        /// </summary>
        private void backgroundWorker_DoInstall(object sender, DoWorkEventArgs e)
        {
            e.Result = Install();
        }

        /// <summary>
        /// Maps each install code to text. Codes 4 to 12 first cut the last seven characters, the
        /// length of "N of 10" with a one-digit N, then append the next count. For example, "...\n1
        /// of 10" becomes "...\n2 of 10". Code 12 leaves "10 of 10", which code 13 extends without
        /// cutting.
        /// </summary>
        private void backgroundWorker_InstallProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This is called on the UI Thread so can be manipulated
            switch (e.ProgressPercentage)
            {
                // Code 1 replaces the whole text, which clears anything left from before.
                case 1:
                    txtbProgress.Text = "Initiating PelvoLio...";
                    break;
                case 2:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Installing Command File...";
                    break;
                case 3:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Creating PelvoLio Commands...";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "1 of 10";
                    break;
                case 4:
                    // Cutting seven characters assumes the text ends in a one-digit "N of 10".
                    // Codes 3 to 11 leave exactly that ending.
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "2 of 10";
                    break;
                case 5:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "3 of 10";
                    break;
                case 6:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "4 of 10";
                    break;
                case 7:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "5 of 10";
                    break;
                case 8:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "6 of 10";
                    break;
                case 9:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "7 of 10";
                    break;
                case 10:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "8 of 10";
                    break;
                case 11:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "9 of 10";
                    break;
                case 12:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "10 of 10";
                    break;
                // This appends rather than cuts, so "10 of 10" stays visible before "...done!".
                case 13:
                    txtbProgress.Text += "...done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Adding Menu Items...";
                    break;
                case 14:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Adding Toolbar...";
                    break;
                case 15:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Closing PelvoLio...";
                    break;
                case 16:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Install Complete!";
                    break;
                // Code 101 is sent only when GetCommandIDs found every command. It follows code 1
                // without any "done!" text.
                case 101:
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "ARCS for GIS Pelvolio Interface already installed";          // already installed
                    break;
            }
        }

        /// <summary>
        /// The close button appears however Install ended, including after an exception.
        /// </summary>
        private void backgroundWorker_InstallCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Enable the button
            btnClose.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Uninstall catches its own exceptions, so the worker result is always a string.
        /// </summary>
        private void backgroundWorker_DoUninstall(object sender, DoWorkEventArgs e)
        {
            e.Result = Uninstall();
        }

        /// <summary>
        /// Same scheme as the install handler, shifted by one. Codes 5 to 13 cut seven characters
        /// and step the counter from "2 of 10" to "10 of 10". Code 4 starts the counter at "1 of
        /// 10".
        /// </summary>
        private void backgroundWorker_UninstallProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // This is called on the UI Thread so can be manipulated
            switch (e.ProgressPercentage)
            {
                // Code 1 replaces the whole text before the removal steps begin.
                case 1:
                    txtbProgress.Text = "Initiating PelvoLio...";
                    break;
                case 2:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Removing Toolbar...";
                    break;
                case 3:
                    txtbProgress.Text += "...done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Removing Menu Items...";
                    break;
                // Starts the command counter on a new line, so the later seven-character cuts stay
                // within it.
                case 4:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Removing PelvoLio Commands...";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "1 of 10";
                    break;
                // Codes 5 to 13 are sent by RemovePelvoLioCommands, one after each command set.
                case 5:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "2 of 10";
                    break;
                case 6:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "3 of 10";
                    break;
                case 7:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "4 of 10";
                    break;
                case 8:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "5 of 10";
                    break;
                case 9:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "6 of 10";
                    break;
                case 10:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "7 of 10";
                    break;
                case 11:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "8 of 10";
                    break;
                case 12:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "9 of 10";
                    break;
                case 13:
                    txtbProgress.Text = txtbProgress.Text.Substring(0, txtbProgress.Text.Length - 7);
                    txtbProgress.Text += "10 of 10";
                    break;
                // Code 14 appends "...done!" after "10 of 10".
                case 14:
                    txtbProgress.Text += "...done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Closing PelvoLio...";
                    break;
                case 15:
                    txtbProgress.Text += "done!";
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "Removal Complete!";
                    break;
                case 101:
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += Environment.NewLine;
                    txtbProgress.Text += "ARCS for GIS Pelvolio Interface not found";          // not installed
                    break;
            }
        }

        /// <summary>
        /// The close button appears however Uninstall ended.
        /// </summary>
        private void backgroundWorker_UninstallCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Enable the button
            btnClose.Visibility = Visibility.Visible;
        }

        /// <summary>
        /// Removes the toolbar, the menu and the commands only when GetCommandIDs finds all eleven
        /// commands. Otherwise it reports 101, "not found". PelvoLio is quit in both cases, unless
        /// an exception is thrown first.
        /// </summary>
        private string Uninstall()
        {
            string sReturn = "Done!";
            try
            {
                if (backgroundWorker != null && backgroundWorker.WorkerReportsProgress)
                {
                    backgroundWorker.ReportProgress(1);

                    // Get the PelvoLio application
                    Type t = Type.GetTypeFromProgID("PelvoLio.Application", "localhost", true);
                    _GeoApp = (Pelrenor.PelvoLio.PelvoLio.Application)Activator.CreateInstance(t);
                    _GeoApp.Visible = true;

                    // A partial install, with any ID still -1, takes the not-found branch and
                    // changes nothing.
                    if (GetCommandIDs())
                    {
                        backgroundWorker.ReportProgress(2);

                        // With true, only buttons whose CommandID matches one of the seven toolbar
                        // IDs are removed.
                        RemoveToolbar(true);

                        backgroundWorker.ReportProgress(3);

                        RemoveMenu();

                        backgroundWorker.ReportProgress(4);

                        // Runs InstallAppCmd.exe with /u for each set and sends codes 5 to 13
                        // along the way.
                        RemovePelvoLioCommands();

                        // Two progress steps are sent back to back: 14 ends the command counter
                        // and 15 ends "Closing PelvoLio" before Quit is called.
                        backgroundWorker.ReportProgress(14);

                        backgroundWorker.ReportProgress(15);
                    }
                    else
                    {
                        // Code 101 is reported right after code 1, with no "done!" appended in
                        // between.
                        backgroundWorker.ReportProgress(101);
                    }

                    // Quit is not reached if an earlier step throws, because control goes straight
                    // to the catch.
                    _GeoApp.Quit();
                }
            }
            catch (System.Exception oEx)
            {
                sReturn = oEx.Message;
                MessageBox.Show(sReturn);
            }
            finally
            {

            }

            return sReturn;
        }

        /// <summary>
        /// Looks for non-built-in toolbars named "ARCS", removes buttons from each one found, and
        /// then removes the toolbar by name. It returns true if any such toolbar was found. The
        /// index i rises only when a button is kept, because removing item i shifts the later
        /// buttons down.
        /// </summary>
        private bool RemoveToolbar(bool bCheckForCommandID)
        {
            bool bReturn = false;

            // _toolbars is fetched from the current _GeoApp, so during Install this is the
            // instance created at the start of Install.
            _toolbars = _GeoApp.ToolBars;
            foreach (ToolBar tb in _toolbars)
            {
                // _toolbar is assigned for every toolbar visited, built-in ones included. Only the
                // ARCS branch uses it.
                _toolbar = tb;

                // Built-in toolbars are skipped even if they are named "ARCS".
                if (!tb.BuiltIn)
                {
                    if (tb.Name == "ARCS")
                    {
                        bReturn = true;
                        int i = 1;
                        
                        // i is a 1-based position into the same collection that Remove(i) works
                        // on.
                        _toolbarbuttons = _toolbar.ToolBarButtons;
                        foreach (ToolBarButton tbb in _toolbarbuttons)
                        {
                            ToolBarButton toolBarButton = _toolbarbuttons.Item(i);
                            _toolbarbutton = tbb;

                            // The uninstall path compares against the seven toolbar IDs. The
                            // install path matches any non-built-in command button instead,
                            // because on that path GetCommandIDs has just returned false and at
                            // least one ID is still -1.
                            if (bCheckForCommandID)
                            {
                                // Need to do a few checks here because sometimes PelvoLio names the toolbar icon ARCS if it is removed from a toolbar - so if the ToolBarButton is not a built in command, check the ID 
                                if (!_toolbarbutton.BuiltInCommand && i < _toolbarbuttons.Count && (_toolbarbutton.CommandID == _iGMARCSOpener_CommandID || _toolbarbutton.CommandID == _iGMPointSelect_CommandID ||  _toolbarbutton.CommandID == _iGMWayPoint_CommandID || _toolbarbutton.CommandID == _iGMRectPart_CommandID || _toolbarbutton.CommandID == _iGMRectEntire_CommandID || _toolbarbutton.CommandID == _iGMPolyPart_CommandID || _toolbarbutton.CommandID == _iGMPolyEntire_CommandID))
                                {
                                    // i is not advanced here, because the next button now sits at
                                    // position i.
                                    _toolbarbuttons.Remove(i);
                                }
                                else
                                {
                                    i++;
                                }
                            }
                            else
                            {
                                // This is running during the Install - check the count as well as the Toolbar button itself because we may have removed the toolbutton without removing the toolbar itself.
                                if (!_toolbarbutton.BuiltInCommand && i < _toolbarbuttons.Count)
                                    _toolbarbuttons.Remove(i);
                                else
                                    i++;
                            }
                        }

                        // Removal is by name, so it uses the name of the toolbar currently being
                        // visited.
                        _toolbars.Remove(_toolbar.Name);
                    }
                }
            }

            // Both callers ignore the result.
            return bReturn;
        }

        private void RemoveMenu()
        {
            _menubars = _GeoApp.MenuBars;
            _menubar = _menubars.Item(1);     // Hard coded as main menu bar
            _menuItems = _menubar.MenuItems;

            // Check for ARCS menu
            for (int i = 1; i <= _menuItems.Count; i++)
            {
                // Menu items are fetched by 1-based index from menu bar 1.
                MenuItem oMenuItem = _menubar.MenuItems.Item(i);

                // The match is on the exact text "&ARCS" written by AddMenuItems.
                if (oMenuItem.Name == "&ARCS")
                {
                    // Update runs after each removal, so the menu bar reflects the change before
                    // the loop continues.
                    _menuItems.Remove(i);
                    _menubar.Update();
                }
            }
        }

        /// <summary>
        /// Mirror of CreatePelvoLioCommands, with /u added. Progress values 5 to 13 drive the
        /// uninstall counter.
        /// </summary>
        private void RemovePelvoLioCommands()
        {
            // Can not use the GM API to create commands (it does not allow this at the moment) - we will need to use the InstallAppCmd.exe
            System.Diagnostics.ProcessStartInfo myProcess = new System.Diagnostics.ProcessStartInfo(_GeoApp.Path + @"\InstallAppCmd.exe");

            // Start with GMARCSOpener
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMARCSOpener /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            // As in CreatePelvoLioCommands, WaitForExit makes each removal finish before the next
            // one starts. The only difference in the arguments is the leading /u.
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMWayPoint /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            // GMWayPoint is removed together with GMARCSOpener before code 5. This pairing differs
            // from the install order, where GMWayPoint follows GMRectEntire.
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            // Code 5 moves the counter from "1 of 10" to "2 of 10".
            backgroundWorker.ReportProgress(5);

            // GMPointSelect
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMPointSelect /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(6);

            // GMRectEntire
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMRectEntire /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(7);

            // GMRectPart
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMRectPart /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(8);

            // GMPolyEntire
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMPolyEntire /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(9);

            // GMPolyPart
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMPolyPart /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(10);

            // GMARCSDetails
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMARCSDetails /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(11);

            // GMSetWarehouse
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMSetWarehouse /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(12);

            // GMSetARCSPath
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMSetARCSPath /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            System.Diagnostics.Process.Start(myProcess).WaitForExit();

            backgroundWorker.ReportProgress(13);

            // GMARCSAbout
            myProcess.Arguments = "/u /s /prod \"PelvoLio\" /cmdset GMARCSAbout /loc \"" + _XMLDirectory + "\"" + " /dll \"" + _CommandDirectory + "\"";
            // No progress code follows this last set. Uninstall sends 14 next.
            System.Diagnostics.Process.Start(myProcess).WaitForExit();
                    
        }
        #endregion

        /// <summary>
        /// Ends the application. The button only becomes visible from the completed handlers.
        /// </summary>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            System.Windows.Application.Current.Shutdown();
        }
    }
}
