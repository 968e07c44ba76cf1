/*
 * Holds a unit name, a numeric value and a flag marking it as a system unit, and implements
 * INotifyPropertyChanged.
 */
using System.ComponentModel;

namespace TalnoVex.Network
{
    public class clsMeasurementUnit : INotifyPropertyChanged
    {
        private string _unit;

        public string Unit
        {
            get { return _unit; }
            set
            {
                // String != compares by value, so assigning an equal but separate string raises no
                // event.
                if (_unit != value)
                {
                    _unit = value;
                    // Only Unit raises PropertyChanged; changes to Value and IsSystemUnit are
                    // stored without notifying listeners.
                    PropertyHasChanged(this, "Unit");
                }
            }
        }

        private double _value;

        public double Value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                }
            }
        }

        private bool _isSystemUnit;

        public bool IsSystemUnit
        {
            get { return _isSystemUnit; }
            set
            {
                if (_isSystemUnit != value)
                {
                    _isSystemUnit = value;
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Skips raising when no handler is attached; the sender argument is passed through as the
        /// event source.
        /// </summary>
        private void PropertyHasChanged(object sender, string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(sender, new PropertyChangedEventArgs(propertyName));
        }
    }
}
