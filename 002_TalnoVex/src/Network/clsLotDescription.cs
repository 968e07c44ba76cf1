using System;

namespace TalnoVex.Network
{
    /// <summary>
    /// Lot and price quotation details for a symbol, from a start date.
    /// </summary>
    public class clsLotDescription
    {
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
        /// Int16 limits the lot size to 32767.
        /// </summary>
        private Int16 ArchiveLotSize;

        public Int16 LotSize
        {
            get { return ArchiveLotSize; }
            set
            {
                if (ArchiveLotSize != value)
                {
                    ArchiveLotSize = value;
                }
            }
        }

        /// <summary>
        /// The unit text goes with LotSize, and PriceQuoUnit goes with PriceQuo.
        /// </summary>
        private string ArchiveLotSizeUnit;

        public string LotSizeUnit
        {
            get { return ArchiveLotSizeUnit; }
            set
            {
                if (ArchiveLotSizeUnit != value)
                {
                    ArchiveLotSizeUnit = value;
                }
            }
        }

        /// <summary>
        /// Int16 limits the price quotation to 32767.
        /// </summary>
        private Int16 ArchivePriceQuo;

        public Int16 PriceQuo
        {
            get { return ArchivePriceQuo; }
            set
            {
                if (ArchivePriceQuo != value)
                {
                    ArchivePriceQuo = value;
                }
            }
        }

        private string ArchivePriceQuoUnit;

        public string PriceQuoUnit
        {
            get { return ArchivePriceQuoUnit; }
            set
            {
                if (ArchivePriceQuoUnit != value)
                {
                    ArchivePriceQuoUnit = value;
                }
            }
        }
    }
}
