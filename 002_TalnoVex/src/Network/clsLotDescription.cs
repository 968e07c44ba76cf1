/*
 * Describes a symbol's lot from a start date, as a lot size with its unit text and a PriceQuo
 * value with its unit text. The setters store a value only when it differs and raise no events, so
 * the class is plain data.
 */
using System;

namespace TalnoVex.Network
{
    public class clsLotDescription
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

        /// <summary>
        /// Int16 holds only -32768 to 32767, so a wider value has to be cast before assignment, and
        /// an unchecked cast of 40000 wraps to -25536.
        /// </summary>
        private Int16 _lotSize;

        public Int16 LotSize
        {
            get { return _lotSize; }
            set
            {
                if (_lotSize != value)
                {
                    _lotSize = value;
                }
            }
        }

        private string _lotSizeUnit;

        public string LotSizeUnit
        {
            get { return _lotSizeUnit; }
            set
            {
                if (_lotSizeUnit != value)
                {
                    _lotSizeUnit = value;
                }
            }
        }

        /// <summary>
        /// Same Int16 range as LotSize; its unit is kept separately in PriceQuoUnit.
        /// </summary>
        private Int16 _priceQuo;

        public Int16 PriceQuo
        {
            get { return _priceQuo; }
            set
            {
                if (_priceQuo != value)
                {
                    _priceQuo = value;
                }
            }
        }

        private string _priceQuoUnit;

        public string PriceQuoUnit
        {
            get { return _priceQuoUnit; }
            set
            {
                if (_priceQuoUnit != value)
                {
                    _priceQuoUnit = value;
                }
            }
        }
    }
}
