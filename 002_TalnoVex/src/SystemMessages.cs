/*
 * Gathers fixed user-facing message texts as public string constants.
 */
namespace TalnoVex
{
    public class SystemMessages
    {
        /// <summary>
        /// C# inlines const strings into each assembly that references them, so editing a text here
        /// only reaches other assemblies after they are recompiled.
        /// </summary>
        public const string INFORMATION_SUCCESSFULLY_SAVED = "Information successfully saved.";
        public const string ERROR_TO_SAVING_DATA = "An error occured to saving data.";
        public const string INFORMATION_UPDATE_SUCCESSFULLY = "Information update successfully.";
        public const string USER_NOT_VALID = "User not valid.";
        public const string SYMBOL_NOT_VALID = "Symbol not valid.";
        public const string INVALID_REGULAR_ORDER_PRICE = "Invalid price for regular order.";
        public const string INVALID_STOPLOSS_ORDER_PRICE = "Invalid price for stop loss order.";
        public const string MARGIN_LIMIT_EXCEED = "Margin limit exceed.";
        public const string MARGIN_DETAIL_NOT_AVAILABLE = "Margin details not available.";
        /// <summary>
        /// These two tell a failed save apart from a failed load while the server connection is
        /// down.
        /// </summary>
        public const string MSG_SERVER_DISCONNECTED_WHILE_SAVE_DATA = "Unable to save data. Server is disconnected.";
        public const string MSG_SERVER_DISCONNECTED_WHILE_GET_DATA = "Unable to get data. Server is disconnected.";        
    }
}
