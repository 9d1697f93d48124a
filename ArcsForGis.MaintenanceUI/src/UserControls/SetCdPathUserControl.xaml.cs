/*
 * Lets the user view, browse for and save the chart source folder. The constructor loads the path
 * through the registry helper, and Loaded binds layoutRoot to this control. The browse handler
 * replaces the path and raises a change notification, and Save writes it back under
 * ArcsForGisResource.ChartRegValue.
 */
using System.ComponentModel;
using System.Windows;
using ArcsForGis.BusinessLayer;
using ArcsForGis.Common;
using ArcsForGis.Common.Resources;
using ArcsForGis.ControlLibrary;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    /// <summary>
    /// Interaction logic for SetCdPathUserControl.xaml
    /// </summary>
    public partial class SetCdPathUserControl : INotifyPropertyChanged
    {
        #region Properties

        public string DefaultPath { get; set; }

        #endregion //Properties

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="SetCdPathUserControl"/> class.
        /// </summary>
        public SetCdPathUserControl()
        {
            InitializeComponent();

            // DefaultPath is a plain auto-property, so the binding only sees this value once
            // Loaded sets the DataContext.
            DefaultPath = RegistryHelper.FetchSingleton().GetChartSourcePath();
        }

        #endregion //Constructors

        #region Event handlers

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Skipped in the designer, so design time neither binds nor moves focus.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                layoutRoot.DataContext = this;

                txtDefaultPath.Focus();
            }
        }

        private void ChangePath_Click(object sender, RoutedEventArgs e)
        {
            // The dialog opens on the current path, and cancelling it leaves DefaultPath
            // unchanged.
            var folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog {SelectedPath = DefaultPath};
            
            if (folderBrowserDialog.ShowDialog(this.GetIWin32Window()) == System.Windows.Forms.DialogResult.OK)
            {
                // DefaultPath raises no notification of its own, so the event is raised here to
                // refresh the bound text box.
                this.DefaultPath = folderBrowserDialog.SelectedPath.BuildTerminatedFolderPath();
                NotifyPropertyChanged("DefaultPath");
            }
        }

        private void Save_Click(object sender, RoutedEventArgs e)
        {
            // Only this handler persists the path; browsing alone changes just the in-memory
            // value.
            RegistryHelper.FetchSingleton().SetDirectoryProfileValue(ArcsForGisResource.ChartRegValue, DefaultPath);
        }

        #endregion //Event handlers

        #region INotifyPropertyChanged Members

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        #endregion
    }
}
