/*
 * Callback contract that PaymentObserver's handlers forward to. Messages arrive as strings, while
 * product and purchase results arrive as native pointers parsed from hexadecimal text.
 */
namespace brameren.Payment
{
    /// <summary>Interface for payment listener.</summary>
    public interface IPaymentListener
    {
        void OnSetupSucceeded(string message);
        void OnSetupFailed(string message);
        void OnQueryInventoryFailed(string message);
        /// <summary>
        /// Wrapping this pointer in an Allocator subclass frees the native block, so wrap it only
        /// once.
        /// </summary>
        void OnUpdateProductDetails(System.IntPtr ptr);
        void OnPurchaseFailed(string message);
        void OnPurchaseCanceled(string message);
        void OnPurchaseAlreadyOwned(string message);
        void OnPurchaseSucceeded(System.IntPtr ptr);
        void OnPurchaseDeferred(string productId);
        void OnPurchaseFinished(bool isSuccess);
    }
}
