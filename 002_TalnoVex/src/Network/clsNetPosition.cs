/*
 * Holds one client's position in one symbol. The position has buy, sell and net quantities with
 * their values and prices, a market price, two further doubles and a brokerage amount. Every
 * setter stores its value only when it differs and raises no event, so instances are plain data
 * filled and read by other code. No property is derived here; whoever fills an instance sets each
 * figure itself.
 */
using System;

namespace TalnoVex.Network
{
    public class clsNetPosition
    {
        /// <summary>
        /// Unsigned, so the id ranges from 0 to 4294967295 and cannot be negative.
        /// </summary>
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

        private UInt32 _clientID;

        public UInt32 ClientID
        {
            get { return _clientID; }
            set
            {
                if (_clientID != value)
                {
                    _clientID = value;
                }
            }
        }

        /// <summary>
        /// Quantities are Int32, limited to about ±2.1 billion, while the matching values and
        /// prices are double.
        /// </summary>
        private Int32 _buyQty;

        public Int32 BuyQty
        {
            get { return _buyQty; }
            set
            {
                if (_buyQty != value)
                {
                    _buyQty = value;
                }
            }
        }

        /// <summary>
        /// For doubles the != check treats NaN as always different, so assigning NaN repeatedly
        /// reassigns each time; with no event raised this has no visible effect.
        /// </summary>
        private double _buyValue;

        public double BuyValue
        {
            get { return _buyValue; }
            set
            {
                if (_buyValue != value)
                {
                    _buyValue = value;
                }
            }
        }

        private double _buyPrice;

        public double BuyPrice
        {
            get { return _buyPrice; }
            set
            {
                if (_buyPrice != value)
                {
                    _buyPrice = value;
                }
            }
        }

        private Int32 _sellQty;

        public Int32 SellQty
        {
            get { return _sellQty; }
            set
            {
                if (_sellQty != value)
                {
                    _sellQty = value;
                }
            }
        }

        private double _sellValue;

        public double SellValue
        {
            get { return _sellValue; }
            set
            {
                if (_sellValue != value)
                {
                    _sellValue = value;
                }
            }
        }

        private double _sellPrice;

        public double SellPrice
        {
            get { return _sellPrice; }
            set
            {
                if (_sellPrice != value)
                {
                    _sellPrice = value;
                }
            }
        }

        /// <summary>
        /// Nothing here keeps NetQty, NetValue or NetPrice in step with the buy and sell fields; a
        /// change to BuyQty or SellQty leaves them as they were until set again.
        /// </summary>
        private Int32 _netQty;

        public Int32 NetQty
        {
            get { return _netQty; }
            set
            {
                if (_netQty != value)
                {
                    _netQty = value;
                }
            }
        }

        private double _netValue;

        public double NetValue
        {
            get { return _netValue; }
            set
            {
                if (_netValue != value)
                {
                    _netValue = value;
                }
            }
        }

        private double _netPrice;

        public double NetPrice
        {
            get { return _netPrice; }
            set
            {
                if (_netPrice != value)
                {
                    _netPrice = value;
                }
            }
        }

        /// <summary>
        /// Stored as given; setting it does not recompute MTMVPos or MTMPAndL.
        /// </summary>
        private double _marketPrice;

        public double MarketPrice
        {
            get { return _marketPrice; }
            set
            {
                if (_marketPrice != value)
                {
                    _marketPrice = value;
                }
            }
        }

        /// <summary>
        /// Like MTMPAndL below, this double is assigned directly by callers; the class holds no
        /// formula for it.
        /// </summary>
        private double _MTMVPos;

        public double MTMVPos
        {
            get { return _MTMVPos; }
            set
            {
                if (_MTMVPos != value)
                {
                    _MTMVPos = value;
                }
            }
        }

        private double _MTMPAndL;

        public double MTMPAndL
        {
            get { return _MTMPAndL; }
            set
            {
                if (_MTMPAndL != value)
                {
                    _MTMPAndL = value;
                }
            }
        }

        /// <summary>
        /// Kept as a single double per position, separate from the clsBrokerage settings, which
        /// this class does not reference.
        /// </summary>
        private double _brokerage;

        public double Brokerage
        {
            get { return _brokerage; }
            set
            {
                if (_brokerage != value)
                {
                    _brokerage = value;
                }
            }
        }
    }
}
