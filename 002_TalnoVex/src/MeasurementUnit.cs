/*
 * Units stored as ulong values; GM and QTY share 1, comparing equal.
 */
namespace TalnoVex
{
    public enum MeasurementUnit : ulong
    {
        GM = 1,
        TOLA = 11,
        KG = 1000,
        QTY = 1
    }
}
