/*
 * Loads chart licence data when the control is loaded and binds the layout to its list of packet
 * info entries. The first chart number in the combo box is selected when the list has entries.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.TextFormatting;
using ArcsForGis.BusinessLayer.Licensing;
using System.ComponentModel;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    public partial class ChartLicenseDataUserControl : UserControl
    {
        #region Public Properties

        public ChartLicenseData ChartData { get; private set; }

        #region Constructor

        public ChartLicenseDataUserControl()
        {
            InitializeComponent();
            ChartData = ChartLicenseData.Fetch();
        }

        #endregion 
        #endregion

            #region Event Handlers
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            if(!DesignerProperties.GetIsInDesignMode(this))
            {
                // Runs on every Loaded event, not only once in the constructor.
                ChartData.Initialise();
                this.layoutRoot.DataContext = ChartData.PacketInfoList;
                // With an empty list the combo box is left with nothing selected.
                if(ChartData.PacketInfoList.Count > 0)
                {
                    this.cmbChartNo.SelectedIndex = 0;
                }
            }
        }
       
        #endregion

    }
}
