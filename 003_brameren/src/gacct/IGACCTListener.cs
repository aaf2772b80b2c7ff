/*
 * Receives raw native pointers for GACCT responses, each forwarded from PaymentObserver's
 * handlers.
 */
namespace brameren.gacct
{
    /// <summary>Interface for gacct listener.</summary>
    public interface IGACCTListener
    {
        void OnAgeResponse(System.IntPtr ptr);
        void OnChargeLimitResponse(System.IntPtr ptr);
        void OnVerifyResponse(System.IntPtr ptr);
    }
}
