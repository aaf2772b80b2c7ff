/*
 * A MonoBehaviour that picks the native payment and GACCT bridges for the current platform and
 * receives their callbacks as string messages. Awake stores one kit and one gacct client in static
 * properties and registers this GameObject's name with the kit; on other platforms both stay null.
 * PaymentKit uses checkState as the gate before every call. Each handler turns its string into a
 * value and forwards it to PaymentKit.EventListener or Client.Listener, which must be set
 * beforehand.
 */
using UnityEngine;
using brameren.gacct;

namespace brameren.Payment
{
    /// <summary>A payment observer.</summary>
    public class PaymentObserver : MonoBehaviour
    {
        /// <summary>Gets or sets the kit.</summary>
        /// <value>The kit.</value>
        public static IPaymentKit kit {
            get;
            private set;
        }
        
        /// <summary>Gets or sets the gacct client.</summary>
        /// <value>The gacct client.</value>
        public static IGACCT gacct {
            get;
            private set;
        }

        private void Awake()
        {
            switch (Application.platform)
            {
                case RuntimePlatform.IPhonePlayer :
                    kit = new PaymentKit_iOS();
                    gacct = new GACCT_iOS();
                    break;

                case RuntimePlatform.Android :
                    kit = new PaymentKit_Android();
                    gacct = new GACCT_Android();
                    break;
            }

            // The kit stores the name registered in Awake, so renaming the GameObject later leaves
            // the kit with the old name.
            if (kit != null)
                kit.SetEventListenerName(gameObject.name);
        }

        /// <summary>Check state.</summary>
        /// <param name="platform">Target platform.</param>
        /// <returns>Returns true if valid state.</returns>
        public static bool checkState(RuntimePlatform? platform = null)
        {
            // kit is still null before Awake runs, and it stays null on platforms other than iOS
            // and Android.
            if (kit == null) {
                Debug.LogError("PaymentKit: Still not be set up");
                return false;
            }

            // With no argument, any platform that created a kit passes. With one, for example
            // Android requested while running on iPhone, the check logs an error and returns
            // false.
            if (platform.HasValue && Application.platform != platform) {
                Debug.LogError("PaymentKit: Invalid Runtime Player (Expect " + platform + ")");
                return false;
            }

            return true;
        }


        /// <summary>Converts a string to an intptr.</summary>
        /// <returns>A pointer to native memory block.</returns>
        public static System.IntPtr getIntPtr(string ptr) {
            // Parses base-16 text, so "1A2B" gives pointer 0x1A2B, which is 6699. Text with digits
            // that are not hexadecimal throws a FormatException.
            return (System.IntPtr)System.Convert.ToInt64(ptr, 16);
        }

        #region Payment Kit Event Listener
        protected void __PaymentKit__OnSetupSucceeded(string message) {
            PaymentKit.EventListener.OnSetupSucceeded(message);
        }

        protected void __PaymentKit__OnSetupFailed(string message) {
            PaymentKit.EventListener.OnSetupFailed(message);
        }

        protected void __PaymentKit__OnQueryInventoryFailed(string message) {
            PaymentKit.EventListener.OnQueryInventoryFailed(message);
        }

        protected void __PaymentKit__OnUpdateProductDetails(string intptr) {
            PaymentKit.EventListener.OnUpdateProductDetails(getIntPtr(intptr));
        }

        protected void __PaymentKit__OnPurchaseFailed(string message) {
            PaymentKit.EventListener.OnPurchaseFailed(message);
        }

        protected void __PaymentKit__OnPurchaseCanceled(string message) {
            PaymentKit.EventListener.OnPurchaseCanceled(message);
        }

        protected void __PaymentKit__OnPurchaseAlreadyOwned(string message) {
            PaymentKit.EventListener.OnPurchaseAlreadyOwned(message);
        }

        protected void __PaymentKit__OnPurchaseDeferred(string productId) {
            PaymentKit.EventListener.OnPurchaseDeferred(productId);
        }

        protected void __PaymentKit__OnPurchaseFinished(string isSuccess) {
            // Only the exact string "success" maps to true. Any other text, including a different
            // letter case, maps to false.
            PaymentKit.EventListener.OnPurchaseFinished(isSuccess == "success");
        }

        protected void __PaymentKit__OnPurchaseSucceeded(string intptr) {
            PaymentKit.EventListener.OnPurchaseSucceeded(getIntPtr(intptr));
        }
        #endregion

        #region GACCT Event Listener
        /// <summary>
        /// These handlers are virtual, unlike the payment ones, so a subclass can override how
        /// GACCT responses are routed.
        /// </summary>
        protected virtual void __GACCT__OnAgeResponse(string message) {
            Client.Listener.OnAgeResponse(getIntPtr(message));
        }

        protected virtual void __GACCT__OnChargeLimitResponse(string message) {
            Client.Listener.OnChargeLimitResponse(getIntPtr(message));
        }

        protected virtual void __GACCT__OnVerifyResponse(string message) {
            Client.Listener.OnVerifyResponse(getIntPtr(message));
        }
        #endregion

    }
}
