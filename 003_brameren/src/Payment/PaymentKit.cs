/*
 * Static entry points for payments. Each call first asks PaymentObserver.checkState whether a
 * platform kit exists, then forwards to that kit, which passes its arguments unchanged to native
 * functions through P/Invoke. The Init methods also require a matching platform and cast the kit
 * to its concrete class, because setup takes different arguments on iOS and Android.
 * ProductContainer and PurchaseContainer reuse Allocator to copy native product and purchase
 * tables into managed arrays. PaymentObserver's Awake must run before any call here; otherwise
 * each call logs an error and does nothing.
 */
using System.Runtime.InteropServices;
using UnityEngine;
using brameren.gacct;

namespace brameren.Payment {
    public static class PaymentKit {
        /// <summary>
        /// Must be set before native events arrive, because the PaymentObserver handlers call it
        /// without a null check.
        /// </summary>
        public static IPaymentListener EventListener {
            get;
            set;
        }

        /// <summary>
        /// The platform check makes sure Awake created the kit as PaymentKit_iOS, so the cast
        /// cannot yield null here; on Android this logs an error and skips.
        /// </summary>
        public static void InitIOS() {
            if (PaymentObserver.checkState(RuntimePlatform.IPhonePlayer)) {
                (PaymentObserver.kit as PaymentKit_iOS).Init();
            }
        }

        /// <summary>
        /// Android setup with a public key; it logs an error and skips on any other platform or
        /// before the kit exists.
        /// </summary>
        public static void InitAndroid(string publicKey) {
            if (PaymentObserver.checkState(RuntimePlatform.Android)) {
                (PaymentObserver.kit as PaymentKit_Android).Init(publicKey);
            }
        }

        /// <summary>
        /// Alternative Android setup that passes a resource id instead of a key, under the same
        /// platform gate.
        /// </summary>
        public static void InitAndroidWithResourceId(string resourceId) {
            if (PaymentObserver.checkState(RuntimePlatform.Android)) {
                (PaymentObserver.kit as PaymentKit_Android).InitWithResourceId(resourceId);
            }
        }

        /// <summary>
        /// Needs no platform argument, so it runs on whichever platform created a kit.
        /// </summary>
        public static void RequestProductDetails(string[] productIds) {
            if (PaymentObserver.checkState()) {
                PaymentObserver.kit.RequestProductDetails(productIds);
            }
        }

        public static void ResumePayment() {
            if (PaymentObserver.checkState()) {
                PaymentObserver.kit.ResumePayment();
            }
        }

        public static void StartPayment(string productId) {
            if (PaymentObserver.checkState()) {
                PaymentObserver.kit.StartPayment(productId);
            }
        }

        public static void FinishPaymentTransaction(string orderId) {
            if (PaymentObserver.checkState()) {
                PaymentObserver.kit.FinishedPaymentTransaction(orderId);
            }
        }
    }

    /// <summary>
    /// Copies a native product table into Product rows. Allocator's constructor frees the native
    /// block and its data blocks, so the same pointer must not be wrapped twice.
    /// </summary>
    public class ProductContainer
             : Allocator<MetaProduct, Product> {
        public ProductContainer(System.IntPtr ptr) : base(ptr) { }
    }
    /// <summary>
    /// Same ownership rule as ProductContainer, with a MetaPurchase record read once before the
    /// Purchase rows.
    /// </summary>
    public class PurchaseContainer
             : Allocator<MetaPurchase, Purchase> {
        public PurchaseContainer(System.IntPtr ptr) : base(ptr) { }
    }
    /// <summary>A payment kit_ android.</summary>
    public class PaymentKit_Android : IPaymentKit {
        /// <summary>
        /// Android resolves every extern below by EntryPoint from the native library named
        /// PaymentKit.
        /// </summary>
        const string LIBNAME = "PaymentKit";

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_init")]
        static extern void PaymentKit_init(string publicKey);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_initWithResourceId")]
        static extern void PaymentKit_initWithResourceId(string resourceId);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_setEventListenerName")]
        static extern void PaymentKit_setEventListenerName(string name);

        /// <summary>
        /// The count is passed separately because P/Invoke hands native code a bare array of char
        /// pointers with no length.
        /// </summary>
        [DllImport(LIBNAME, EntryPoint = "PaymentKit_requestProductDetails")]
        static extern void PaymentKit_requestProductDetails(string[] productIds, int length);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_startPayment")]
        static extern void PaymentKit_startPayment(string productId);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_resumePayment")]
        static extern void PaymentKit_resumePayment();

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_finishedPaymentTransaction")]
        static extern void PaymentKit_finishedPaymentTransaction(string orderId);

        /// <summary>Initialises this object.</summary>
        public void Init(string publicKey) {
            PaymentKit_init(publicKey);
        }
        public void InitWithResourceId(string resourceId) {
            PaymentKit_initWithResourceId(resourceId);
        }

        /// <summary>Sets an event listener name.</summary>
        public void SetEventListenerName(string name) {
            PaymentKit_setEventListenerName(name);
        }

        /// <summary>Request product details.</summary>
        public void RequestProductDetails(string[] productIds) {
            // A null array throws when Length is read, before any native call is made.
            PaymentKit_requestProductDetails(productIds, productIds.Length);
        }

        /// <summary>Starts a payment.</summary>
        public void StartPayment(string productId) {
            PaymentKit_startPayment(productId);
        }

        /// <summary>Resume payment.</summary>
        public void ResumePayment() {
            PaymentKit_resumePayment();
        }

        /// <summary>Finished purchased transaction</summary>
        public void FinishedPaymentTransaction(string orderId) {
            PaymentKit_finishedPaymentTransaction(orderId);
        }
    }

    /// <summary>A payment kit_ iOs.</summary>
    public class PaymentKit_iOS : IPaymentKit {
        /// <summary>
        /// On iOS the native code is linked into the app binary, so Unity's __Internal name
        /// resolves these symbols there.
        /// </summary>
        const string LIBNAME = "__Internal";

        /// <summary>
        /// Takes no arguments, unlike the Android key and resource id variants.
        /// </summary>
        [DllImport(LIBNAME, EntryPoint = "PaymentKit_init")]
        static extern void PaymentKit_init();

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_setEventListenerName")]
        static extern void PaymentKit_setEventListenerName(string name);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_requestProductDetails")]
        static extern void PaymentKit_requestProductDetails(string[] productIds, int length);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_startPayment")]
        static extern void PaymentKit_startPayment(string productId);

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_resumePayment")]
        static extern void PaymentKit_resumePayment();

        [DllImport(LIBNAME, EntryPoint = "PaymentKit_finishedPaymentTransaction")]
        static extern void PaymentKit_finishedPaymentTransaction(string orderId);

        /// <summary>Initialises this object.</summary>
        public void Init() {
            PaymentKit_init();
        }

        /// <summary>Sets an event listener name.</summary>
        public void SetEventListenerName(string name) {
            PaymentKit_setEventListenerName(name);
        }

        /// <summary>Request product details.</summary>
        public void RequestProductDetails(string[] productIds) {
            PaymentKit_requestProductDetails(productIds, productIds.Length);
        }

        /// <summary>Starts a payment.</summary>
        public void StartPayment(string productId) {
            PaymentKit_startPayment(productId);
        }

        /// <summary>Resume payment.</summary>
        public void ResumePayment() {
            PaymentKit_resumePayment();
        }

        /// <summary>Finished purchased transaction</summary>
        public void FinishedPaymentTransaction(string orderId) {
            PaymentKit_finishedPaymentTransaction(orderId);
        }
    }
}
