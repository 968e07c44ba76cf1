using System.ComponentModel;

namespace TalnoVex.Network
{
    /// <summary>
    /// A unit with its value. Only a change to Unit raises PropertyChanged.
    /// </summary>
    public class clsMeasurementUnit : INotifyPropertyChanged
    {
        private string ArchiveUnit;

        public string Unit
        {
            get { return ArchiveUnit; }
            set
            {
                if (ArchiveUnit != value)
                {
                    ArchiveUnit = value;
                    PropertyHasChanged(this, "Unit");
                }
            }
        }

        /// <summary>
        /// Value changes are stored silently, so a bound view will not refresh on them.
        /// </summary>
        private double ArchiveValue;

        public double Value
        {
            get { return ArchiveValue; }
            set
            {
                if (ArchiveValue != value)
                {
                    ArchiveValue = value;
                }
            }
        }

        /// <summary>
        /// Marks units that belong to the system as opposed to user-defined ones.
        /// </summary>
        private bool ArchiveIsSystemUnit;

        public bool IsSystemUnit
        {
            get { return ArchiveIsSystemUnit; }
            set
            {
                if (ArchiveIsSystemUnit != value)
                {
                    ArchiveIsSystemUnit = value;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        private void PropertyHasChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
    }
}
