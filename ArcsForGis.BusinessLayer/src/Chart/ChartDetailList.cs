/*
 * Wraps a set of ChartDetail items in an observable collection that a view can bind to, and
 * reports whether any item is selected. Fetch is the only way to build one, and it subscribes to
 * each item's PropertyChanged before adding it, so a change on any of those items raises a change
 * notice for IsAnyItemsSelected on the list. Items added later straight through Add are not
 * subscribed.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ArcsForGis.BusinessLayer.Chart
{
    public class ChartDetailList : ObservableCollection<ChartDetail>, INotifyPropertyChanged
    {
        private List<ChartDetail> _chartDetailList = null;

        /// <summary>
        /// Private, so callers have to go through Fetch, which is where the item handlers are
        /// attached.
        /// </summary>
        private ChartDetailList() { }

        /// <summary>
        /// Fires for any property an item reports, not only IsSelected, so bindings re-read
        /// IsAnyItemsSelected more often than strictly needed.
        /// </summary>
        private void ChartDetailList_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs("IsAnyItemsSelected"));
        }

        private void AddPropertyChangedHandler(ChartDetail detail)
        {
            detail.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(ChartDetailList_PropertyChanged);
        }

        public bool IsAnyItemsSelected { get { return this.Count(x => x.IsSelected) > 0; } }

        public bool IsThereAnyItems { get { return this.Count() > 0; } }

        /// <summary>
        /// A separate list that Fetch never fills; it stays null until something assigns it.
        /// </summary>
        public List<ChartDetail> ListofChartDetails { get { return _chartDetailList; } set { _chartDetailList = value; } }

        public static ChartDetailList Fetch(List<ChartDetail> data)
        {
            ChartDetailList cdl = new ChartDetailList();
            foreach (ChartDetail cd in data)
            {
                // The handler goes on before the add, so the item is already being watched by the
                // time the collection raises its own change.
                cdl.AddPropertyChangedHandler(cd);
                cdl.Add(cd);
            }
            return cdl;
        }
    }
}
