/*
 * Purchase is the row record read by PurchaseContainer and VerifyResponse. MetaPurchase is the
 * meta record read once before the purchase rows. Field order in both must match native memory.
 */
using System.Runtime.InteropServices;

namespace brameren.Payment
{
    #region Table Structures

    /// <summary>A purchase.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct Purchase
    {
        [MarshalAs(UnmanagedType.LPStr)] public string orderId;
        [MarshalAs(UnmanagedType.LPStr)] public string productId;
        [MarshalAs(UnmanagedType.LPStr)] public string data;

        //android
        [MarshalAs(UnmanagedType.LPStr)] public string androidSignature;
    }

    #endregion

    #region Allocator Structures

    /// <summary>A meta purchase.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct MetaPurchase
    {
        //ios
        [MarshalAs(UnmanagedType.LPStr)] public string iOSStoreReceipt;
        /// <summary>
        /// Marshaled as a 4-byte BOOL, not as a single byte.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool iOSDeprecatedReceipt;
    }
    #endregion
}
