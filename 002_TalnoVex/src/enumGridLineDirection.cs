namespace TalnoVex
{
    /// <summary>
    /// Grid line setting of the grid files (GridRow GridLineDirection="Both"); the app compares
    /// the names, so the spelling matters.
    /// </summary>
    public enum enumGridLineDirection
    {
        Both,
        Horizontal,
        Vertical
    }
}
