/*
 * Marks the chart rows highlighted in a data grid as selected or cleared, by setting IsSelected on
 * each chart detail item.
 */
using System.Windows.Controls;
using ArcsForGis.BusinessLayer.Chart;
using ArcsForGis.Common.Interfaces;

namespace ArcsForGis.MaintenanceUI.UserControls
{
    public class ContextMenuHelper
    {
        #region Shared Methods

        internal static void ChartDetailRowSelector(DataGrid grid, bool isSelected)
        {
            ChartDetail cd = null;

            // Get selected rows
            foreach (object item in grid.SelectedItems)
            {
                // use the type-specific object to set the 'IsSelected' property
                cd  = item as ChartDetail;

                // Items that are not ChartDetail objects are skipped without error.
                if (cd != null)
                {
                    cd.IsSelected = isSelected;
                }
                
            }
        }

        #endregion

    }
}
