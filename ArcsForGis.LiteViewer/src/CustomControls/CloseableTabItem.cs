using System.Windows.Controls;
using ArcsForGis.BusinessLayer.Cache;
using ArcsForGis.LiteViewer.UserControls;

namespace ArcsForGis.LiteViewer.CustomControls
{
    /// <summary>
    /// A chart tab whose header shows its title and a close button that removes the tab.
    /// </summary>
    public class CloseableTabItem : TabItem
    {
        private readonly CloseableTabHeader _header = new CloseableTabHeader();

        public ArcsDisplayDataEntry oChart;

        public CloseableTabItem()
        {
            _header.button_close.Content = "x";
            _header.button_close.Click += (sender, e) => ItemsControl.ItemsControlFromItemContainer(this).Items.Remove(this);
            Header = _header;
        }

        public string Title
        {
            get { return (string)_header.label_TabTitle.Content; }
            set { _header.label_TabTitle.Content = value; }
        }
    }
}
