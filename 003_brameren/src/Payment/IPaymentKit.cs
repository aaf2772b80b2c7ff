namespace brameren.Payment
{
    /// <summary>Interface for payment kit.</summary>
    public interface IPaymentKit
    {
        /// <summary>Sets an event listener name.</summary>
        void SetEventListenerName(string name);

        /// <summary>Request product details.</summary>
        void RequestProductDetails(string[] productIds);

        /// <summary>Starts a payment.</summary>
        void StartPayment(string productId);

        /// <summary>Resume payment.</summary>
        void ResumePayment();

        /// <summary>Finished purchased transaction</summary>
        void FinishedPaymentTransaction(string orderId);
    }
}
