/*
 * Contract that each platform GACCT bridge implements, plus the meta records that AgeResponse,
 * ChargeLimitResponse and VerifyResponse read before their rows. Every meta record begins with a
 * GACCTError, so field order must match native memory.
 */
using System.Runtime.InteropServices;
using brameren.Payment;

namespace brameren.gacct
{
    /// <summary>Interface for gacct.</summary>
    public interface IGACCT
    {
        /// <summary>Sets the user agent.</summary>
        void SetUserAgent(string userAgent);
        /// <summary>Age.</summary>
        void SendAge(string url, string token, int year, int month, int day);
        /// <summary>Charge limit.</summary>
        void SendChargeLimit(string url, string token, string currency, double [] prices);
        /// <summary>Send verify.</summary>
        void SendVerify(string url, string token, System.IntPtr ptr, Product [] products);
    }

    #region Table Structures
    [StructLayout(LayoutKind.Sequential)]
    public struct GACCTError
    {
        /// <summary>
        /// isError is marshaled as a 4-byte BOOL, and reasons is read from an ANSI char pointer.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)] public bool isError;
        [MarshalAs(UnmanagedType.LPStr)] public string reasons;
        public int statusCode;
    }

    #endregion

    #region Allocator Structure

    /// <summary>A meta verify.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct MetaVerify
    {
        public GACCTError error;
        /// <summary>
        /// The coin counts follow the embedded error block in exactly this order.
        /// </summary>
        public int CurrentFreeCoin;
        public int CurrentPaidCoin;
        public int AdditionalFreeCoin;
        public int AdditionalPaidCoin;
    }

    /// <summary>A meta age.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct MetaAge
    {
        public GACCTError error;
    }
    /// <summary>A meta charge limit.</summary>
    [StructLayout (LayoutKind.Sequential)]
    public struct MetaChargeLimit
    {
        public GACCTError error;
    }
    #endregion
}
