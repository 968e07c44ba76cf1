using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// Brokerage rate for one symbol, with its type, trade type and a start date.
    /// </summary>
    public class clsBrokerage
    {
        /// <summary>
        /// The setters store a value only when it changes. No change notification is raised.
        /// </summary>
        private UInt32 ArchiveSymbolID;

        public UInt32 SymbolID
        {
            get { return ArchiveSymbolID; }
            set
            {
                if (ArchiveSymbolID != value)
                {
                    ArchiveSymbolID = value;
                }
            }
        }

        /// <summary>
        /// Kept as a single character code. The codes themselves are not defined here.
        /// </summary>
        private char ArchiveBrokerageType;

        public char BrokerageType
        {
            get { return ArchiveBrokerageType; }
            set
            {
                if (ArchiveBrokerageType != value)
                {
                    ArchiveBrokerageType = value;
                }
            }
        }

        private char ArchiveTradeType;

        public char TradeType
        {
            get { return ArchiveTradeType; }
            set
            {
                if (ArchiveTradeType != value)
                {
                    ArchiveTradeType = value;
                }
            }
        }

        /// <summary>
        /// The date from which this rate applies.
        /// </summary>
        private DateTime ArchiveStartDate;

        public DateTime StartDate
        {
            get { return ArchiveStartDate; }
            set
            {
                if (ArchiveStartDate != value)
                {
                    ArchiveStartDate = value;
                }
            }
        }

        /// <summary>
        /// A double, so compare amounts with a tolerance rather than exact equality.
        /// </summary>
        private double ArchiveAmount;

        public double Amount
        {
            get { return ArchiveAmount; }
            set
            {
                if (ArchiveAmount != value)
                {
                    ArchiveAmount = value;
                }
            }
        }
    }
}
