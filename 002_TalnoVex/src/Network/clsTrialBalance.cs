namespace TalnoVex.Network
{
    /// <summary>
    /// A client's balance and the margin its positions use.
    /// </summary>
    public class clsTrialBalance
    {
        public double CurrentBalance;
        public double UtilizedMargin;
    }
}
