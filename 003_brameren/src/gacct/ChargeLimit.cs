/*
 * Row layout for ChargeLimitResponse: a price followed by a flag read as a 4-byte BOOL.
 */
using System.Runtime.InteropServices;

namespace brameren.gacct
{
    #region Table Structures
    [StructLayout(LayoutKind.Sequential)]
    public struct ChargeLimit
    {
        public double price;
        [MarshalAs(UnmanagedType.Bool)] public bool active;
    }
    #endregion

    #region Allocator Structure
    #endregion
}
