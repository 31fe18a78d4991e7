namespace BFDX.IO
{
    /// <summary>
    /// Packed BCD: each nibble of a byte is one decimal digit, so 0x23 stands for 23.
    /// </summary>
    public static class BcdHelper
    {
        public static int ToInt(byte value)
        {
            return (value >> 4) * 10 + (value & 0x0F);
        }
    }
}
