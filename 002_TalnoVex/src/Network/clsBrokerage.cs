/*
 * Holds one brokerage setting keyed by an unsigned symbol id. The setting has two single-character
 * codes, a start date and an amount. Each setter assigns only when the new value differs, and no
 * event is raised, so the comparison has no visible effect beyond the assignment.
 */
using System;

namespace TalnoVex.Network
{
    public class clsBrokerage
    {
        private UInt32 _symbolID;

        public UInt32 SymbolID
        {
            get { return _symbolID; }
            set
            {
                if (_symbolID != value)
                {
                    _symbolID = value;
                }
            }
        }

        /// <summary>
        /// A new instance holds the char default '\0' here until a code is assigned.
        /// </summary>
        private char _brokerageType;

        public char BrokerageType
        {
            get { return _brokerageType; }
            set
            {
                if (_brokerageType != value)
                {
                    _brokerageType = value;
                }
            }
        }

        private char _tradeType;

        public char TradeType
        {
            get { return _tradeType; }
            set
            {
                if (_tradeType != value)
                {
                    _tradeType = value;
                }
            }
        }

        /// <summary>
        /// Defaults to DateTime.MinValue until assigned.
        /// </summary>
        private DateTime _startDate;

        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (_startDate != value)
                {
                    _startDate = value;
                }
            }
        }

        private double _amount;

        public double Amount
        {
            get { return _amount; }
            set
            {
                if (_amount != value)
                {
                    _amount = value;
                }
            }
        }
    }
}
