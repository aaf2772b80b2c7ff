// dotnet run --project example -- payment
// Does what the game does with the payment kit and the account client: an observer object, listeners
// that print each answer, then the store's and the account server's calls, with frames between them.
using System;
using System.Linq;
using brameren.gacct;
using brameren.Payment;
using UnityEngine;

/// <summary>
/// Drives the payment kit and the account client against one listener, calling them in a fixed
/// order and running two engine frames after each call before the next one starts.
/// </summary>
public static class PaymentExample
{
    /// <summary>The account server's URL, a setting (GACCT_URL) that points at this machine.</summary>
    public static readonly string Url = Environment.GetEnvironmentVariable("GACCT_URL") ?? "http://127.0.0.1/gacct";

    /// <summary>
    /// Sent as the token of each account-server call below.
    /// </summary>
    public const string Token = "example-token";

    public static void Run()
    {
        SceneLoader.Build("PaymentObserver", typeof(PaymentObserver));
        var listener = new Listener();
        // One Listener serves both the store's answers and the account server's answers.
        PaymentKit.EventListener = listener;
        Client.Listener = listener;
        PaymentKit.InitAndroid("example-public-key");
        Engine.Run(2);
        // Product details are asked for before the purchase, so that OnUpdateProductDetails can
        // fill listener.products, which the verify calls pass on.
        PaymentKit.RequestProductDetails(new[] { "coin_4800", "coin_500" });
        Engine.Run(2);
        PaymentKit.StartPayment("coin_4800");
        Engine.Run(2);
        PaymentKit.ResumePayment();
        Engine.Run(2);
        Client.SetUserAgent("example");
        // Sends a birth date as year, month and day; the server answers with the age it works out
        // from it.
        Client.SendAge(Url, Token, 2012, 4, 1);
        Engine.Run(2);
        Client.SendChargeLimit(Url, Token, "JPY", new double[] { 120, 4800, 9800 });
        Engine.Run(2);
        // Verifies with no purchase data (IntPtr.Zero), passing whatever products the listener
        // holds at this point.
        Client.SendVerify(Url, Token, IntPtr.Zero, listener.products);
        Engine.Run(2);
    }

    /// <summary>
    /// Prints what the store and the account server answer, wrapping each block in its container
    /// once. A purchase is verified with the server, which grants its coins; then it is finished.
    /// </summary>
    public class Listener : IPaymentListener, IGACCTListener
    {
        /// <summary>
        /// Starts empty rather than null, so a verify sent before any product details arrive still
        /// gets an array.
        /// </summary>
        public Product[] products = new Product[0];

        public void OnSetupSucceeded(string message) { Debug.Log("setup succeeded: " + message); }
        public void OnSetupFailed(string message) { Debug.Log("setup failed: " + message); }
        public void OnQueryInventoryFailed(string message) { Debug.Log("query inventory failed: " + message); }
        public void OnPurchaseFailed(string message) { Debug.Log("purchase failed: " + message); }
        public void OnPurchaseCanceled(string message) { Debug.Log("purchase canceled: " + message); }
        public void OnPurchaseAlreadyOwned(string message) { Debug.Log("purchase already owned: " + message); }
        public void OnPurchaseDeferred(string productId) { Debug.Log("purchase deferred: " + productId); }
        public void OnPurchaseFinished(bool isSuccess) { Debug.Log("purchase finished: " + (isSuccess ? "success" : "failure")); }

        public void OnUpdateProductDetails(IntPtr ptr)
        {
            // Each update replaces the whole list rather than adding to it.
            products = new ProductContainer(ptr).Contents;
            foreach (var p in products)
            {
                Debug.Log("product " + p.id + ": " + p.localizedTitle + ", " + p.localizedDescription + " " + p.localizedPrice + " (" + p.price + " " + p.currency + ")");
            }
        }

        public void OnPurchaseSucceeded(IntPtr ptr)
        {
            // The purchase pointer goes to the server before its contents are printed; the coins
            // granted come back in OnVerifyResponse.
            Client.SendVerify(Url, Token, ptr, products);
            foreach (var p in new PurchaseContainer(ptr).Contents)
            {
                Debug.Log("purchase " + p.orderId + " of " + p.productId + ": " + p.data);
            }
        }

        public void OnAgeResponse(IntPtr ptr)
        {
            var response = new AgeResponse(ptr);
            Debug.Log("age response: " + Text(response.Meta.error) + string.Concat(response.Contents.Select(a => ", age " + a.age)));
        }

        public void OnChargeLimitResponse(IntPtr ptr)
        {
            var response = new ChargeLimitResponse(ptr);
            Debug.Log("charge limit response: " + Text(response.Meta.error) + string.Concat(response.Contents.Select(c => ", " + c.price + (c.active ? " active" : " not active"))));
        }

        public void OnVerifyResponse(IntPtr ptr)
        {
            var response = new VerifyResponse(ptr);
            var m = response.Meta;
            Debug.Log("verify response: " + Text(m.error) + ", paid coins " + m.CurrentPaidCoin + " + " + m.AdditionalPaidCoin + ", free coins " + m.CurrentFreeCoin + " + " + m.AdditionalFreeCoin + string.Concat(response.Contents.Select(p => ", " + p.orderId + " of " + p.productId)));
            // The error flag is read once from the meta, so either every order in the answer is
            // finished or, on an error, none is; with two orders and no error, both are finished.
            for (int i = 0; i < response.Length && !m.error.isError; i++)
            {
                PaymentKit.FinishPaymentTransaction(response[i].orderId);
            }
        }

        /// <summary>
        /// Prefixes "error " only when isError is set, then adds the status code and reasons,
        /// giving one line for the log.
        /// </summary>
        private static string Text(GACCTError error)
        {
            return (error.isError ? "error " : "") + error.statusCode + " " + error.reasons;
        }
    }
}
