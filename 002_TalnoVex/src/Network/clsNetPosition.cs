using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// Net position of one client in one symbol, split into buy, sell and net figures with
    /// mark-to-market values.
    /// </summary>
    public class clsNetPosition
    {
        /// <summary>
        /// SymbolID and ClientID together identify the position. Nothing here enforces their
        /// uniqueness.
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

        private UInt32 ArchiveClientID;

        public UInt32 ClientID
        {
            get { return ArchiveClientID; }
            set
            {
                if (ArchiveClientID != value)
                {
                    ArchiveClientID = value;
                }
            }
        }

        /// <summary>
        /// Quantities are Int32 and values are double. No totals are derived in this class, so
        /// callers must keep Net consistent with Buy and Sell.
        /// </summary>
        private Int32 ArchiveBuyQty;

        public Int32 BuyQty
        {
            get { return ArchiveBuyQty; }
            set
            {
                if (ArchiveBuyQty != value)
                {
                    ArchiveBuyQty = value;
                }
            }
        }

        private double ArchiveBuyValue;

        public double BuyValue
        {
            get { return ArchiveBuyValue; }
            set
            {
                if (ArchiveBuyValue != value)
                {
                    ArchiveBuyValue = value;
                }
            }
        }

        private double ArchiveBuyPrice;

        public double BuyPrice
        {
            get { return ArchiveBuyPrice; }
            set
            {
                if (ArchiveBuyPrice != value)
                {
                    ArchiveBuyPrice = value;
                }
            }
        }

        private Int32 ArchiveSellQty;

        public Int32 SellQty
        {
            get { return ArchiveSellQty; }
            set
            {
                if (ArchiveSellQty != value)
                {
                    ArchiveSellQty = value;
                }
            }
        }

        private double ArchiveSellValue;

        public double SellValue
        {
            get { return ArchiveSellValue; }
            set
            {
                if (ArchiveSellValue != value)
                {
                    ArchiveSellValue = value;
                }
            }
        }

        private double ArchiveSellPrice;

        public double SellPrice
        {
            get { return ArchiveSellPrice; }
            set
            {
                if (ArchiveSellPrice != value)
                {
                    ArchiveSellPrice = value;
                }
            }
        }

        /// <summary>
        /// NetQty is signed and is not computed here from BuyQty and SellQty. The caller supplies
        /// it.
        /// </summary>
        private Int32 ArchiveNetQty;

        public Int32 NetQty
        {
            get { return ArchiveNetQty; }
            set
            {
                if (ArchiveNetQty != value)
                {
                    ArchiveNetQty = value;
                }
            }
        }

        private double ArchiveNetValue;

        public double NetValue
        {
            get { return ArchiveNetValue; }
            set
            {
                if (ArchiveNetValue != value)
                {
                    ArchiveNetValue = value;
                }
            }
        }

        private double ArchiveNetPrice;

        public double NetPrice
        {
            get { return ArchiveNetPrice; }
            set
            {
                if (ArchiveNetPrice != value)
                {
                    ArchiveNetPrice = value;
                }
            }
        }

        /// <summary>
        /// The price used for the mark-to-market fields below.
        /// </summary>
        private double ArchiveMarketPrice;

        public double MarketPrice
        {
            get { return ArchiveMarketPrice; }
            set
            {
                if (ArchiveMarketPrice != value)
                {
                    ArchiveMarketPrice = value;
                }
            }
        }

        private double ArchiveMTMVPos;

        public double MTMVPos
        {
            get { return ArchiveMTMVPos; }
            set
            {
                if (ArchiveMTMVPos != value)
                {
                    ArchiveMTMVPos = value;
                }
            }
        }

        /// <summary>
        /// The backing field name is spelled differently from the rest of the class. Serializers
        /// that work on fields see that name.
        /// </summary>
        private double ArchviveMTMPAndL;

        public double MTMPAndL
        {
            get { return ArchviveMTMPAndL; }
            set
            {
                if (ArchviveMTMPAndL != value)
                {
                    ArchviveMTMPAndL = value;
                }
            }
        }

        /// <summary>
        /// Brokerage charged on this position. It is stored as given, with no rate applied here.
        /// </summary>
        private double ArchiveBrokerage;

        public double Brokerage
        {
            get { return ArchiveBrokerage; }
            set
            {
                if (ArchiveBrokerage != value)
                {
                    ArchiveBrokerage = value;
                }
            }
        }
    }
}
