using System.ComponentModel;

namespace TalnoVex.Network
{
    /// <summary>
    /// A price group that notifies binders when its prices change.
    /// </summary>
    public class clsFormulaGroup : INotifyPropertyChanged
    {
        /// <summary>
        /// CityID and GroupName raise no PropertyChanged, so a bound view will not refresh when
        /// they change.
        /// </summary>
        private int ArchiveCityID;

        public int CityID
        {
            get { return ArchiveCityID; }
            set
            {
                if (ArchiveCityID != value)
                {
                    ArchiveCityID = value;
                }
            }
        }

        private string ArchiveGroupName;

        public string GroupName
        {
            get { return ArchiveGroupName; }
            set
            {
                if (ArchiveGroupName != value)
                {
                    ArchiveGroupName = value;
                }
            }
        }

        private double ArchiveLast;

        public double Last
        {
            get { return ArchiveLast; }
            set
            {
                // The equality check stops repeated identical ticks from raising events.
                if (ArchiveLast != value)
                {
                    ArchiveLast = value;
                    PropertyHasChanged(this, "Last");
                }
            }
        }

        private double ArchiveBid;

        public double Bid
        {
            get { return ArchiveBid; }
            set
            {
                if (ArchiveBid != value)
                {
                    ArchiveBid = value;
                    PropertyHasChanged(this, "Bid");
                }
            }
        }

        private double ArchiveAsk;

        public double Ask
        {
            get { return ArchiveAsk; }
            set
            {
                if (ArchiveAsk != value)
                {
                    ArchiveAsk = value;
                    PropertyHasChanged(this, "Ask");
                }
            }
        }

        /// <summary>
        /// Only a flag is held here. The Last value is not derived from Ask in this class.
        /// </summary>
        private bool ArchiveUseAskAsLast;

        public bool UseAskAsLast
        {
            get { return ArchiveUseAskAsLast; }
            set
            {
                if (ArchiveUseAskAsLast != value)
                {
                    ArchiveUseAskAsLast = value;
                    PropertyHasChanged(this, "UseAskAsLast");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The handler is read twice, so one that is removed between the check and the call can
        /// cause a null reference across threads.
        /// </summary>
        private void PropertyHasChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
    }
}
