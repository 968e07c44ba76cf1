/*
 * Holds a named group's latest Last, Bid and Ask prices plus a UseAskAsLast flag, and reports
 * changes through INotifyPropertyChanged. The setters for the three prices and the flag raise
 * PropertyChanged with the property name only when the value actually changes. CityID and
 * GroupName are stored silently, so listeners are not told when those change.
 */
using System.ComponentModel;

namespace TalnoVex.Network
{
    public class clsFormulaGroup : INotifyPropertyChanged
    {
        private int _cityID;

        public int CityID
        {
            get { return _cityID; }
            set
            {
                if (_cityID != value)
                {
                    _cityID = value;
                }
            }
        }

        private string _groupName;

        public string GroupName
        {
            get { return _groupName; }
            set
            {
                if (_groupName != value)
                {
                    _groupName = value;
                }
            }
        }

        private double _last;

        public double Last
        {
            get { return _last; }
            // Because double.NaN != NaN is true, assigning NaN again still counts as a change and
            // raises the event each time.
            set
            {
                if (_last != value)
                {
                    _last = value;
                    PropertyHasChanged(this, "Last");
                }
            }
        }

        private double _bid;

        public double Bid
        {
            get { return _bid; }
            set
            {
                if (_bid != value)
                {
                    _bid = value;
                    PropertyHasChanged(this, "Bid");
                }
            }
        }

        private double _ask;

        public double Ask
        {
            get { return _ask; }
            set
            {
                if (_ask != value)
                {
                    _ask = value;
                    PropertyHasChanged(this, "Ask");
                }
            }
        }

        /// <summary>
        /// Only stored and announced here; nothing in this class copies Ask into Last.
        /// </summary>
        private bool _useAskAsLast;

        public bool UseAskAsLast
        {
            get { return _useAskAsLast; }
            set
            {
                if (_useAskAsLast != value)
                {
                    _useAskAsLast = value;
                    PropertyHasChanged(this, "UseAskAsLast");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed; otherwise it passes the given sender and a
        /// new event-args object carrying the property name.
        /// </summary>
        private void PropertyHasChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
    }
}
