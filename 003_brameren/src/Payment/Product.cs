/*
 * Sequential layouts that Allocator reads with Marshal.PtrToStructure for ProductContainer.
 * Product's field order must match the native record, and its strings are read from ANSI char
 * pointers.
 */
using System.Runtime.InteropServices;

namespace brameren.Payment
{
    #region Table Structures

    /// <summary>A product.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct Product
    {
        [MarshalAs(UnmanagedType.LPStr)] public string id;
        [MarshalAs(UnmanagedType.LPStr)] public string localizedTitle;
        [MarshalAs(UnmanagedType.LPStr)] public string localizedDescription;
        [MarshalAs(UnmanagedType.LPStr)] public string localizedPrice;
        [MarshalAs(UnmanagedType.LPStr)] public string currency;
        public double price;
    }
    #endregion

    #region Allocator Structures

    /// <summary>
    /// An empty meta record; Allocator still reads it at the offset the header gives.
    /// </summary>
    public struct MetaProduct
    {
    }
    #endregion
}
