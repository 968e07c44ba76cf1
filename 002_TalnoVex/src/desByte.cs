/*
 * Wraps one byte array in a settable property, with no other behaviour.
 */
namespace TalnoVex
{
    public class desByte
    {
        public byte[] MyProperty { get; set; }
    }
}
