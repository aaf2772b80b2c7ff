/*
 * Exercises the payment kit and the account client through the calls the game makes. Both
 * listeners are set to the example listener, so every answer shows up as a log line or in its
 * product list. Each test first builds the PaymentObserver object, then settles frames after each
 * call so that asynchronous answers arrive before the logs are read. A purchase goes through
 * start, approval, verification by the client, and resume to finish.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using brameren.gacct;
using brameren.Payment;
using UnityEngine;
using Xunit;

/// <summary>
/// The payment kit and the account client as the game calls them, on the native stand-in, with the
/// example's listener (it logs each answer).
/// </summary>
public class PaymentTests : GameTest
{
    /// <summary>
    /// Native entry point that makes the next StartPayment be approved instead of refused.
    /// </summary>
    [DllImport("PaymentKit")]
    private static extern void PaymentKitStandIn_approveNextPayment();

    /// <summary>
    /// Collects product details and logs each answer, for both the kit and the client.
    /// </summary>
    private readonly PaymentExample.Listener listener = new PaymentExample.Listener();

    public PaymentTests()
    {
        SceneLoader.Build("PaymentObserver", typeof(PaymentObserver));
        PaymentKit.EventListener = listener;
        Client.Listener = listener;
        // Verification needs a non-empty user agent; the pending-payment test clears it to get a
        // 400.
        Client.SetUserAgent("tests");
    }

    private static string[] Logs(string start)
    {
        // The log lines with the given prefix, kept in their order.
        return Debug.Logs.Where(line => line.StartsWith(start)).ToArray();
    }

    [Theory]
    [InlineData(true, "Error: PaymentKit: Still not be set up")]
    [InlineData(false, "Error: PaymentKit: Invalid Runtime Player (Expect IPhonePlayer)")]
    public void CallIsRefusedWithItsLogLine(bool beforeAnyObserver, string log)
    {
        if (beforeAnyObserver)
        {
            // Clears the observer's static kit by reflection, so the call finds nothing set up.
            typeof(PaymentObserver).GetProperty("kit").SetValue(null, null);
            PaymentKit.InitAndroid("key");
        }
        else
        {
            // InitIOS is refused outside an iOS player; in neither case is a setup line logged.
            PaymentKit.InitIOS();
        }
        Host.Settle();

        Assert.Equal(new[] { log }, Logs("Error"));
        Assert.Empty(Logs("setup"));
    }

    [Fact]
    public void ProductDetailsComeBackAsTheRowsAskedFor()
    {
        PaymentKit.InitAndroid("key");
        // coin_1 is unknown, so the known ids come back in the order asked and the unknown one is
        // reported on a single query failure line.
        PaymentKit.RequestProductDetails(new[] { "coin_9800", "coin_1", "coin_120" });
        Host.Settle();

        Assert.Equal(new[] { "setup succeeded: store ready" }, Logs("setup"));
        Assert.Equal(new[] { "coin_9800", "coin_120" }, listener.products.Select(p => p.id));
        Assert.Equal(new[] { "9800 Coins", "120 Coins" }, listener.products.Select(p => p.localizedTitle));
        Assert.Equal(new[] { 9800.0, 120.0 }, listener.products.Select(p => p.price));
        Assert.Equal(new[] { "query inventory failed: unknown products: coin_1" }, Logs("query"));
    }

    [Theory]
    [InlineData("coin_120", "purchase canceled: not paid")]
    [InlineData("coin_1", "purchase failed: unknown product")]
    public void PaymentIsRefusedByDefault(string productId, string refusal)
    {
        PaymentKit.StartPayment(productId);
        Host.Settle();
        // Without approval a purchase is refused: a known product is cancelled, an unknown one
        // fails, and each ends with a failure finish.
        PaymentKit.ResumePayment();
        Host.Settle();

        Assert.Equal(new[] { refusal, "purchase finished: failure" }, Logs("purchase"));
    }

    [Fact]
    public void ApprovedPaymentStaysPendingUntilVerifiedAndFinished()
    {
        PaymentKit.RequestProductDetails(new[] { "coin_120" });
        Host.Settle();
        // With an empty user agent, verification answers error 400, so the approved payment stays
        // pending.
        Client.SetUserAgent("");
        PaymentKitStandIn_approveNextPayment();
        PaymentKit.StartPayment("coin_120");
        Host.Settle();
        // The order id is the second word of the order log line.
        var order = Logs("purchase order").Single().Split(' ')[1];

        Assert.Equal(new[] { "purchase " + order + " of coin_120: {\"orderId\":\"" + order + "\",\"productId\":\"coin_120\"}", "purchase finished: success" }, Logs("purchase"));
        Assert.StartsWith("verify response: error 400 no user agent, paid coins ", Logs("verify").Single());
        // The failed verification credits nothing: paid and free coins both gain 0.
        Assert.EndsWith(" + 0, free coins 0 + 0, " + order + " of coin_120", Logs("verify").Single());

        Client.SetUserAgent("tests");
        // With the user agent back, resume delivers the pending order again, and verification
        // credits 120 paid coins.
        PaymentKit.ResumePayment();
        Host.Settle();
        // A second resume finds nothing pending, so the order shows up only twice in all, and the
        // new start, with no approval, is cancelled.
        PaymentKit.ResumePayment();
        PaymentKit.StartPayment("coin_120");
        Host.Settle();

        Assert.Equal(2, Logs("purchase " + order).Length);
        Assert.StartsWith("verify response: 200 OK, paid coins ", Logs("verify")[1]);
        Assert.EndsWith(" + 120, free coins 0 + 0, " + order + " of coin_120", Logs("verify")[1]);
        Assert.Equal("purchase canceled: not paid", Logs("purchase").Last(line => line != "purchase finished: failure"));
    }

    [Fact]
    public void AgeAndChargeLimitAreReadByTheirResponses()
    {
        // A birth date one day short of 16 years ago, so the answer gives age 15.
        var birth = DateTime.Today.AddYears(-16).AddDays(1);
        Client.SendAge(PaymentExample.Url, PaymentExample.Token, birth.Year, birth.Month, birth.Day);
        Host.Settle();
        // Limits of 4800 and 9800 in JPY; the answer marks 4800 active and 9800 not active.
        Client.SendChargeLimit(PaymentExample.Url, PaymentExample.Token, "JPY", new double[] { 4800, 9800 });
        Host.Settle();

        Assert.Equal(new[] { "age response: 200 OK, age 15" }, Logs("age"));
        Assert.Equal(new[] { "charge limit response: 200 OK, 4800 active, 9800 not active" }, Logs("charge"));
    }
}
