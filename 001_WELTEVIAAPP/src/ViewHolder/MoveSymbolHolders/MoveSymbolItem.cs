namespace WELTEVIA.APP.ViewHolder.MoveSymbolHolders
{
    /// <summary>
    /// One row of a move symbol/column dialog: the name and whether it is the chosen row.
    /// </summary>
    public class MoveSymbolItem
    {
        public string Symbol { get; set; }
        public bool IsChecked { get; set; }
    }
}
