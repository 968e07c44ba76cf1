namespace TalnoVex
{
    /// <summary>
    /// One-character codes pair with the full names in the matching *Full class; keep each pair in
    /// step.
    /// </summary>
    public class OrderTypeShort
    {
        public const char REGULAR = 'R';
        public const char STOPLOSS = 'S';
    }

    public class OrderTypeFull
    {
        public const string REGULAR = "Regular";
        public const string STOPLOSS = "Stop Loss";
    }

    /// <summary>
    /// A letter can mean different things in different classes, e.g. 'S' is Submitted here but Sell
    /// in BuyOrSellTypeShort, so always compare against the right class.
    /// </summary>
    public class OrderStatusShort
    {
        public const char EXECUTED = 'E';
        public const char SUBMITTED = 'S';
        public const char CANCELLED = 'C';
        public const char PENDING = 'P';
        public const char REJECTED = 'R';
        public const char UPDATED = 'U';
        
        // Following statuses are not given by ECN. They indicate transient statuses used by the application.
        public const char UPDATING = 'M';
        /// <summary>
        /// 'K' is used because 'C' is already CANCELLED.
        /// </summary>
        public const char CANCELLING = 'K';

        /* Returned by ECN when an order cannot be modified because
         * it's already executed. */
        public const char NOT_CANCELLED_OR_EDITED = 'N';
    }

    /// <summary>
    /// The display text must stay in step with the OrderStatusShort codes.
    /// </summary>
    public class OrderStatusFull
    {
        public const string REJECTED = "Rejected";
        public const string PENDING = "Pending";
        public const string CANCELLED = "Cancelled";
        public const string CANCELLING = "Cancelling";
        public const string SUBMITTED = "Submitted";
        public const string EXECUTED = "Executed";
        public const string PLACED = "Placed"; 
        public const string UPDATING = "Updating";

        /* Returned by ECN when an order cannot be modified because
         * it's already executed. */
        public const string NOT_CANCELLED_OR_EDITED = "Not cancelled or modified.";
    }

    /// <summary>
    /// Brokerage code letters; MarginTypeShort inherits these same values.
    /// </summary>
    public class BrokerageTypeShort
    {
        public const char LOT = 'L';
        public const char PERCENT = 'P';
        public const char DEFAULT = 'D';
    }

    // This is exists to avoid having to change other places
    public class MarginTypeShort : BrokerageTypeShort
    {
    }

    /// <summary>
    /// Display names for the BrokerageTypeShort codes; MarginTypeFull inherits them.
    /// </summary>
    public class BrokerageTypeFull
    {
        public const string LOT = "Lot";
        public const string PERCENT = "Percent";
        public const string DEFAULT = "Default";
    }

    // This is exists to avoid having to change other places
    public class MarginTypeFull : BrokerageTypeFull
    {
    }

    /// <summary>
    /// 'S' here means Sell; do not mix it with OrderStatusShort.SUBMITTED.
    /// </summary>
    public class BuyOrSellTypeShort
    {
        public const char BUY = 'B';
        public const char SELL = 'S';
    }

    public class BuyOrSellTypeFull
    {
        public const string BUY = "Buy";
        public const string SELL = "Sell";
    }

    /// <summary>
    /// Tells whether a date field holds an expiry date or a value date.
    /// </summary>
    public class ExpireOrValueDateTypeShort
    {
        public const char EXPIREDATE = 'E';
        public const char VALUEDATE = 'V';
    }

    public class ExpireOrValueDateTypeFull
    {
        public const string VALUEDATE = "Value Date";
        public const string EXPIREDATE = "Expire Date";
    }
}
