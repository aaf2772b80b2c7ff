using System.Runtime.InteropServices;
using brameren.Payment;

namespace brameren.gacct {
    /// <summary>
    /// Static entry to the account server for age, spending limit and receipt checks. Its calls
    /// dereference PaymentObserver.gacct without a check, so they throw a NullReferenceException if
    /// no observer has set it up on iOS or Android.
    /// </summary>
    public static class Client {
        /// <summary>
        /// Receives server responses. It must be set before any request is sent, because the
        /// observer calls it without a null check.
        /// </summary>
        public static IGACCTListener Listener {
            get;
            set;
        }


        /// <summary>Sets the user agent for GACCT server</summary>
        /// <param name="userAgent">The user agent.</param>
        public static void SetUserAgent(string userAgent) {
            PaymentObserver.gacct.SetUserAgent(userAgent);
        }

        /// <summary>Age verification.</summary>
        /// <param name="url">URL of the server.</param>
        /// <param name="token">The token for API.</param>
        /// <param name="year">The year.</param>
        /// <param name="month">The month.</param>
        /// <param name="day">The day.</param>
        public static void SendAge(string url, string token, int year, int month, int day = 1) {
            // The day defaults to 1 so that a caller who has only a year and month can still send
            // a full date.
            PaymentObserver.gacct.SendAge(url, token, year, month, day);
        }

        /// <summary>Charge limit.</summary>
        /// <param name="url">URL of the server.</param>
        /// <param name="token">The token for API.</param>
        /// <param name="currency">The currency code.</param>
        /// <param name="prices">The prices.</param>
        public static void SendChargeLimit(string url, string token, string currency, double[] prices) {
            // The prices go to native code as a raw array plus a count. A null array throws inside
            // the platform class.
            PaymentObserver.gacct.SendChargeLimit(url, token, currency, prices);
        }

        /// <summary>Purchase verification.</summary>
        /// <param name="url">URL of the server.</param>
        /// <param name="token">The token for API.</param>
        /// <param name="ptr">A pointer for purchase array.</param>
        /// <param name="products">The products.</param>
        public static void SendVerify(string url, string token, System.IntPtr ptr, Product[] products) {
            // ptr is a native purchase block that has not been wrapped yet. If a PurchaseContainer
            // has already freed it, the pointer must not be passed here.
            PaymentObserver.gacct.SendVerify(url, token, ptr, products);
        }
    }

    /// <summary>
    /// Wraps the age response block and frees it once it has been read.
    /// </summary>
    public class AgeResponse : Allocator<MetaAge, Age> {
        public AgeResponse(System.IntPtr ptr) : base(ptr) { }
    }
    public class ChargeLimitResponse : Allocator<MetaChargeLimit, ChargeLimit> {
        public ChargeLimitResponse(System.IntPtr ptr) : base(ptr) { }
    }
    /// <summary>
    /// The verify response reuses the Purchase row layout and carries the coin totals in
    /// MetaVerify.
    /// </summary>
    public class VerifyResponse : Allocator<MetaVerify, Purchase> {
        public VerifyResponse(System.IntPtr ptr) : base(ptr) { }
    }
    /// <summary>A gacct_ android.</summary>
    public class GACCT_Android : IGACCT {
        /// <summary>
        /// Uses the same shared library as PaymentKit_Android. The GACCT entry points live
        /// alongside the payment ones.
        /// </summary>
        const string LIBNAME = "PaymentKit";

        [DllImport(LIBNAME, EntryPoint = "GACCT_setUserAgent")]
        static extern void GACCT_setUserAgent(string userAgent);

        [DllImport(LIBNAME, EntryPoint = "GACCT_sendAge")]
        static extern void GACCT_sendAge(string url, string token, int year, int month, int day);

        [DllImport(LIBNAME, EntryPoint = "GACCT_sendChargeLimit")]
        static extern void GACCT_sendChargeLimit(string url, string token, string currency, double[] prices, int count);

        [DllImport(LIBNAME, EntryPoint = "GACCT_sendVerify")]
        static extern void GACCT_sendVerify(string url, string token, System.IntPtr ptr, Product[] products, int productCount);

        /// <summary>Sets the user agent.</summary>
        /// <param name="userAgent">The user agent.</param>
        public void SetUserAgent(string userAgent) {
            GACCT_setUserAgent(userAgent);
        }
        /// <summary>Age.</summary>
        public void SendAge(string url, string token, int year, int month, int day) {
            GACCT_sendAge(url, token, year, month, day);
        }
        /// <summary>Charge limit.</summary>
        public void SendChargeLimit(string url, string token, string currency, double[] prices) {
            // The count comes from the managed array, so it always matches what is marshalled.
            GACCT_sendChargeLimit(url, token, currency, prices, prices.Length);
        }
        /// <summary>Send verify.</summary>
        public void SendVerify(string url, string token, System.IntPtr ptr, Product[] products) {
            // products.Length tells native code how many Product structs follow in the marshalled
            // array.
            GACCT_sendVerify(url, token, ptr, products, products.Length);
        }
    }

    /// <summary>A gacct_ ios.</summary>
    public class GACCT_iOS : IGACCT {
        /// <summary>
        /// iOS links the native code statically, the same as PaymentKit_iOS.
        /// </summary>
        const string LIBNAME = "__Internal";

        [DllImport(LIBNAME, EntryPoint = "GACCT_setUserAgent")]
        static extern void GACCT_setUserAgent(string userAgent);

        [DllImport(LIBNAME, EntryPoint = "GACCT_sendAge")]
        static extern void GACCT_sendAge(string url, string token, int year, int month, int day);

        [DllImport(LIBNAME, EntryPoint = "GACCT_sendChargeLimit")]
        static extern void GACCT_sendChargeLimit(string url, string token, string currency, double[] prices, int count);

        [DllImport(LIBNAME, EntryPoint = "GACCT_sendVerify")]
        static extern void GACCT_sendVerify(string url, string token, System.IntPtr ptr, Product[] products, int productCount);

        /// <summary>Sets the user agent.</summary>
        /// <param name="userAgent">The user agent.</param>
        public void SetUserAgent(string userAgent) {
            GACCT_setUserAgent(userAgent);
        }
        /// <summary>Age.</summary>
        public void SendAge(string url, string token, int year, int month, int day) {
            GACCT_sendAge(url, token, year, month, day);
        }
        /// <summary>Charge limit.</summary>
        public void SendChargeLimit(string url, string token, string currency, double[] prices) {
            GACCT_sendChargeLimit(url, token, currency, prices, prices.Length);
        }
        /// <summary>Send verify.</summary>
        public void SendVerify(string url, string token, System.IntPtr ptr, Product[] products) {
            // The purchase pointer is passed through as is, with no managed copy.
            GACCT_sendVerify(url, token, ptr, products, products.Length);
        }
    }

}
